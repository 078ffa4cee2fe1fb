/*
 * Base for XML API replies. A derived class turns the integer Status into an enum value through
 * GetStatusCode, and StatusInformation finds the MireVoResponseStatusCodeAttribute on the enum
 * member with that value. Fields collects every property marked as a response field or list field
 * into a key/value dictionary, first letting the subclass adjust values through InitSpecialFields.
 * MireVoXmlParser, as used by MireVoRequest.Execute, produces these objects from the reply text.
 * TraderefuseResponse is a trade reply read from an orderinfo root element.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// FennoNex API响应基类
    /// </summary>
    /// <typeparam name="T">对应该响应的状态码枚举类</typeparam>
    [Serializable]
    [XmlRoot("userinfo")]
    public abstract class MireVoResponse<T>
    {
        /// <summary>
        /// 该API响应的状态码
        /// 本属性不进行XML序列化，而是通过对应的继承子类来实现其具体的XML序列化
        /// </summary>
        public abstract T GetStatusCode();

        /// <summary>
        /// API响应状态
        /// 通过接口返回之后该属性将被转换成StatusCode指向的对象,使用属性StatusInformation访问
        /// </summary>
        [MireVoResponseField("status", typeof(int), false, false, "", false, false, false)]
        public int Status { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Response status information
        /// </summary>
        [XmlIgnore]
        public MireVoResponseStatusCodeAttribute StatusInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GetStatusCode is called once here to learn the enum type, and again for each
                // field compared below.
                T statuscode = GetStatusCode();
                Type type = statuscode.GetType();
                foreach (FieldInfo field in type.GetFields())
                {
                    // Each public field of the enum type is compared with the current code. If a
                    // matching member has no status attribute, the loop moves on to the next
                    // field.
                    if (field.GetValue(statuscode).Equals(GetStatusCode()))
                    {
                        foreach (Attribute attribute in Attribute.GetCustomAttributes(field))
                        {
                            if (attribute is MireVoResponseStatusCodeAttribute)
                            {
                                return attribute as MireVoResponseStatusCodeAttribute;
                            }
                        }
                    }
                }
                // Null is returned for a Status with no attributed enum member, for example a
                // number the enum does not define.
                return null;

            }
        }

        /// <summary>
        /// 该响应所包含的所有字段
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Object> Fields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new dictionary is built on every read, and InitSpecialFields runs every time.
                // An override that subtracts 5 from a value therefore subtracts 10 after two
                // reads.
                Dictionary<String, Object> fields = new Dictionary<string, Object>();

                //执行每个响应的初始化操作
                InitSpecialFields();

                Type type = this.GetType();
                foreach (PropertyInfo property in type.GetProperties())
                {
                    //检查当前属性是否为一个JpayResponseField
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(property))
                    {
                        // Every attribute of a property is examined. Two entries with the same
                        // FieldKey make Add throw ArgumentException.
                        if (attribute is MireVoResponseFieldAttribute)
                        {
                            //如果是包含API响应值的属性，则将获取其返回结果
                            MireVoResponseFieldAttribute FennoNexResponseField = attribute as MireVoResponseFieldAttribute;
                            Object value = property.GetValue(this, null);

                            //如果属性指定了跳过输出，则直接跳过
                            if (!FennoNexResponseField.SkipOutput)
                            {
                                if (value == null)
                                {
                                    if (FennoNexResponseField.AllowNull)
                                    {
                                        fields.Add(FennoNexResponseField.FieldKey, null);
                                    }
                                    else
                                    {
                                        throw new NullReferenceException(string.Format("响应\"{0}\"中属性\"{1}\"的值不允许为空", type.FullName, FennoNexResponseField.FieldKey));
                                    }
                                }
                                else if (FennoNexResponseField.FieldType.Equals(typeof(string)))
                                {
                                    String strVal = value as String;

                                    #region 响应数据正则验证

                                    // The regex is matched against the raw text before URL
                                    // decoding.
                                    if (FennoNexResponseField.NeedRegExp && !Regex.IsMatch(strVal, FennoNexResponseField.FieldRegExp))
                                    {
                                        throw new Exception(string.Format("响应\"{0}\"中属性\"{1}\"的值必须满足下列正则表达式:\r\n{2}", type.FullName, FennoNexResponseField.FieldKey, FennoNexResponseField.FieldRegExp));
                                    }

                                    #endregion

                                    #region 响应数据UrlDecode处理

                                    if (FennoNexResponseField.NeedUrlDecode)
                                    {
                                        strVal = HttpUtility.UrlDecode(strVal);
                                        // The decoded text is written back into the property, so a
                                        // second read of Fields decodes it again: "%2541" becomes
                                        // "%41" on the first read and "A" on the second.
                                        property.SetValue(this, strVal, null);
                                    }

                                    #endregion

                                    fields.Add(FennoNexResponseField.FieldKey, strVal);

                                }
                                else
                                {
                                    // Values of other types are stored unchanged, with no regex
                                    // check or decoding.
                                    fields.Add(FennoNexResponseField.FieldKey, value);
                                }
                            }
                        }
                        else if (attribute is MireVoResponseListFieldAttribute)
                        {
                            // List fields only go through the skip and null rules; no regex check
                            // or decoding is applied to them.
                            MireVoResponseListFieldAttribute FennoNexResponseListField = attribute as MireVoResponseListFieldAttribute;
                            Object value = property.GetValue(this, null);

                            if (!FennoNexResponseListField.SkipOutput)
                            {
                                if (value == null)
                                {
                                    if (FennoNexResponseListField.AllowNull)
                                    {
                                        fields.Add(FennoNexResponseListField.FieldKey, null);
                                    }
                                    else
                                    {
                                        throw new NullReferenceException(string.Format("响应\"{0}\"中属性\"{1}\"的值不允许为空", type.FullName, FennoNexResponseListField.FieldKey));
                                    }
                                }
                                else
                                {
                                    fields.Add(FennoNexResponseListField.FieldKey, value);
                                }
                            }
                        }
                    }
                }
                return fields;
            }
        }

        /// <summary>
        /// 初始化某些特定属性
        /// 该方法在Fields属性读取的时候被首先调用
        /// 你可以通过继承该方法改变某些属性的值，方便Fields属性批量输出属性
        /// 如:
        /// public override void InitSpecialFields()
        /// {
        ///     this.BalanceNum -= 5;
        ///     this.LastAccessTime = DateTime.Now;
        /// }
        /// 那么当Balance和LastAccessTime属性包含对应的属性标记时，最终的BalanceNum属性值
        /// 将为原来的值减5，LastAccessTime属性将为当前时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void InitSpecialFields()
        {
        }
    }
}

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// XmlRoot here names orderinfo, which replaces the userinfo root declared on the base class
    /// for this type.
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TraderefuseResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 通过响应状态码读取的请求验证结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override TradeResponseStatusCode GetStatusCode()
        {
            // Casting an int to an enum succeeds even when no member has that value. In that case
            // StatusInformation returns null.
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
