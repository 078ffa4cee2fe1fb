/*
 * Extension helpers: two GetValueOrDefault lookups that return a caller-supplied default instead
 * of throwing for a missing key or an out-of-range index, and InitFields. InitFields uses
 * reflection to walk the public properties of a response list item. It URL-decodes string
 * properties whose field attribute asks for it and writes the decoded text back, and it recurses
 * into nested item collections marked as list fields. Properties marked SkipOutput or holding null
 * are left alone.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Runtime.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Web;

namespace cn.fennonex {
    public static class GlobalExtension {

        /// <summary>
        /// 不带索引异常检查的方式获取，如果对象不存在，返回 defValue
        /// </summary>
        /// <typeparam name="TKey">关键字类型</typeparam>
        /// <param name="dictionary">字典对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defValue) {
            TValue ret = defValue;
            // A key whose stored value is null returns that null, not defValue.
            if (dictionary.ContainsKey(key)) {
                ret = dictionary[key];
            }
            return ret;
        }

        /// <summary>
        /// 不带索引异常检查的方式获取，如果对象不存在，返回 defValue
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetValueOrDefault<T>(this IEnumerable<T> source, int index, T defValue) {
            // Count() and ElementAt() may each enumerate the source. For a three-element list,
            // index 2 returns the third item, while 3 or -1 returns defValue.
            if (index >= 0 && source.Count() > index) {
                return source.ElementAt(index);
            }
            return defValue;
        }

        /// <summary>
        /// 初始化字段
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitFields(this IMireVoResponseListFieldItem listItem) {
           
            Type t = listItem.GetType();
            foreach (PropertyInfo pinfo in t.GetProperties()) {
                //处理Attribute
                foreach (var attribute in Attribute.GetCustomAttributes(pinfo)) {
                    if (attribute is MireVoResponseFieldAttribute) {
                        var jbResAttribute = attribute as MireVoResponseFieldAttribute;
                        var value = pinfo.GetValue(listItem, null);
                        // continue moves to the next attribute of the same property, not to the
                        // next property.
                        if (jbResAttribute.SkipOutput) continue;
                        if (value == null) continue;
                        //处理String类型处理Url解码
                        if (jbResAttribute.FieldType.Equals(typeof(string))) {
                            string s = value as string;
                            if (jbResAttribute.NeedUrlDecode) {
                                s = HttpUtility.UrlDecode(s);
                                // The decoded text is written back, so a second InitFields pass
                                // decodes again: %2541 becomes %41, then A.
                                pinfo.SetValue(listItem, s, null);
                            }
                        }
                    } else if (attribute is MireVoResponseListFieldAttribute) {
                        var jbResAttribute = attribute as MireVoResponseListFieldAttribute;
                        var value = pinfo.GetValue(listItem, null);
                        if (jbResAttribute.SkipOutput) continue;
                        if (value == null) continue;
                        // Generic type tests are invariant, so an ObservableCollection of a
                        // concrete item type does not match and its items are not visited. A null
                        // element makes the recursive call throw at GetType.
                        if (value is ObservableCollection<IMireVoResponseListFieldItem>) {
                            foreach (var item in value as ObservableCollection<IMireVoResponseListFieldItem>) {
                                //递归调用
                                InitFields(item);
                            }

                        }
                    }
                }
            }
        }
    }
}
