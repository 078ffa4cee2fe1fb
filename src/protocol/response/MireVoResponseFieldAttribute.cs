using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 响应字段标记，FieldKey 即XML元素名
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseFieldAttribute : XmlElementAttribute
    {
        /// <summary>
        /// 字段键值（XML元素名）
        /// </summary>
        public string FieldKey
        {
            get { return base.ElementName; }
            set { base.ElementName = value; }
        }

        /// <summary>
        /// 同 FieldKey
        /// </summary>
        public string FieldName { get { return FieldKey; } set { FieldKey = value; } }

        /// <summary>
        /// 同 FieldKey
        /// </summary>
        public string Name { get { return FieldKey; } set { FieldKey = value; } }

        /// <summary>
        /// 字段类型（不是XML类型）
        /// </summary>
        public Type FieldType { get; set; }

        /// <summary>
        /// 同 FieldType
        /// </summary>
        public Type FieldFormatType { get { return FieldType; } set { FieldType = value; } }

        /// <summary>
        /// 同 FieldType
        /// </summary>
        public Type dbType { get { return FieldType; } set { FieldType = value; } }

        /// <summary>
        /// 是否允许为null
        /// </summary>
        public bool AllowNull
        {
            get { return base.IsNullable; }
            set { base.IsNullable = value; }
        }

        /// <summary>
        /// 是否做正则验证
        /// </summary>
        public bool NeedRegExp { get; set; }

        /// <summary>
        /// 正则表达式
        /// </summary>
        public string FieldRegExp { get; set; }

        /// <summary>
        /// 是否UrlDecode
        /// </summary>
        public bool NeedUrlDecode { get; set; }

        /// <summary>
        /// 是否不输出到Fields
        /// </summary>
        public bool SkipOutput { get; set; }

        /// <summary>
        /// 默认值（仅作说明）
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MireVoResponseFieldAttribute()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldKey">字段键值</param>
        /// <param name="fieldType">字段类型</param>
        /// <param name="allowNull">允许为null</param>
        /// <param name="needRegExp">是否正则验证</param>
        /// <param name="fieldRegExp">正则表达式</param>
        /// <param name="needUrlDecode">是否UrlDecode</param>
        /// <param name="skipOutput">是否跳过输出</param>
        /// <param name="reserved">保留</param>
        public MireVoResponseFieldAttribute(string fieldKey, Type fieldType, bool allowNull = false, bool needRegExp = false, string fieldRegExp = "", bool needUrlDecode = false, bool skipOutput = false, bool reserved = false)
        {
            this.FieldKey = fieldKey;
            this.FieldType = fieldType;
            this.AllowNull = allowNull;
            this.NeedRegExp = needRegExp;
            this.FieldRegExp = fieldRegExp;
            this.NeedUrlDecode = needUrlDecode;
            this.SkipOutput = skipOutput;
        }
    }
}
