/*
 * A string-to-string dictionary that turns typed values into text and silently drops entries whose
 * key or value is null or empty. The object overload of Add picks a text form by the value's
 * runtime type and passes it to the string overload, which applies the filter; AddAll routes every
 * entry of another dictionary through that same filter.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;

namespace Top.Api {
    /// <summary>
    /// 这是Top SDK对字典类的封装。
    /// </summary>    
    public class TopDictionary : Dictionary<string, string> {

        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TopDictionary() {  }

        /// <summary>
        /// Entries given here are copied by the base constructor, so they bypass the null and empty
        /// check that Add applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TopDictionary(IDictionary<string, string> dictionary) : base(dictionary) {  }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(string key, object value) {
            string valueStr;
            if(value == null){
                valueStr = null;
            }
            else if (value is string) {
                valueStr = (string)value;
            } else if (value is DateTime?) {
                // Dates use a 24-hour clock with no time zone and no fractional seconds.
                valueStr = (value as DateTime?).Value.ToString(DATE_TIME_FORMAT);
            } else if (value is int?) {
                valueStr = (value as int?).Value.ToString();
            } else if (value is long?) {
                valueStr = (value as long?).Value.ToString();
            } else if (value is double?) {
                valueStr = (value as double?).Value.ToString();
            } else if (value is bool?) {
                // bool.ToString gives True or False; lowering it gives true or false.
                valueStr = (value as bool?).Value.ToString().ToLower();
            } else {
                valueStr = value.ToString();
            }
            Add(key, valueStr);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(string key, string value) {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)) {
                // A key that is already present makes Dictionary.Add throw ArgumentException
                // instead of overwriting the value.
                base.Add(key, value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAll(IDictionary<string, string> dict) {
            if (dict != null && dict.Count > 0) {
                foreach (KeyValuePair<string, string> kv in dict) {
                    Add(kv.Key, kv.Value);
                }
            }
        }
    }
}
