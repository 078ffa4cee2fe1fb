using System;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// Allowed once per property. ApplyParam gives the key used when the request is built and
    /// checked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoRequestParameterAttribute : System.Attribute
    {
        /// <summary>
        /// 请求参数名称
        /// </summary>
        public string ParamKey { get; set; }
        /// <summary>
        /// 同 ParamKey
        /// </summary>
        public string Name { get { return ParamKey; } set { ParamKey = value; } }
        /// <summary>
        /// 同 ParamKey
        /// </summary>
        public string ParamName { get { return ParamKey; } set { ParamKey = value; } }
        /// <summary>
        /// 请求参数描述
        /// </summary>
        public string ParamDesc { get; set; }

        /// <summary>
        /// Lists the max length before the min, the reverse of the constructor order. ParamType
        /// must be non-null, or FullName throws.
        /// </summary>
        public string Description
        {
            get
            {
                return string.Format("ParamKey = {0},ParamAlias={1},ParamDesc = {2},ParamType={3},ParamMaxLength={4},ParamMinLength={5},IsMD5={6},ParamRegExp={7},ParamRegDesc={8},ParamFormat={9}",
                    this.ParamKey, ParamAlias, ParamDesc, ParamType.FullName, ParamMaxLength, ParamMinLength, IsMD5,
                    ParamRegExp, ParamRegDesc, ParamFormat);
            }
            set { ParamDesc = value; }
        }
        /// <summary>
        /// 请求参数类型
        /// </summary>
        public Type ParamType { get; set; }
        /// <summary>
        /// 同 ParamType
        /// </summary>
        public Type Type { get { return ParamType; } set { ParamType = value; } }
        /// <summary>
        /// 同 ParamType
        /// </summary>
        public Type dbType { get { return ParamType; } set { ParamType = value; } }
        /// <summary>
        /// 请求参数最大长度
        /// </summary>
        public int ParamMaxLength { get; set; }
        /// <summary>
        /// 同 ParamMaxLength
        /// </summary>
        public int MaxLength { get { return ParamMaxLength; } set { ParamMaxLength = value; } }
        /// <summary>
        /// 请求参数最小长度
        /// </summary>
        public int ParamMinLength { get; set; }
        /// <summary>
        /// 同 ParamMinLength
        /// </summary>
        public int MinLength { get { return ParamMinLength; } set { ParamMinLength = value; } }
        /// <summary>
        /// 请求参数格式定义
        /// </summary>
        public string ParamFormat { get; set; }
        /// <summary>
        /// 同 ParamFormat
        /// </summary>
        public string String { get { return ParamFormat; } set { ParamFormat = value; } }
        /// <summary>
        /// 同 ParamFormat
        /// </summary>
        public string FormatString { get { return ParamFormat; } set { ParamFormat = value; } }
        /// <summary>
        /// 同 ParamFormat
        /// </summary>
        public string PageFormat { get { return ParamFormat; } set { ParamFormat = value; } }

        /// <summary>
        /// 请求参数格式
        /// </summary>
        public string ParamRegExp { get; set; }
        /// <summary>
        /// 格式解释
        /// </summary>
        public string ParamRegDesc { get; set; }
        /// <summary>
        /// 格式标识
        /// </summary>
        public bool NeedRegExp { get { return !string.IsNullOrEmpty(this.ParamRegExp); } }
        /// <summary>
        /// 允许为空
        /// </summary>
        public bool AllowNull { get; set; }
        /// <summary>
        /// 必填（即不允许为空）
        /// </summary>
        public bool Required { get { return !AllowNull; } set { AllowNull = !value; } }
        /// <summary>
        /// 是否要MD5加密
        /// </summary>
        public bool IsMD5 { get; set; }
        /// <summary>
        /// 需要URL参数编码
        /// </summary>
        public bool NeedUrlEncode { get; set; }
        /// <summary>
        /// 使用别名做为key值
        /// </summary>
        public bool AliasApply { get { return !string.IsNullOrEmpty(this.ParamAlias); } }
        /// <summary>
        /// 请求参数别名
        /// </summary>
        public string ParamAlias { get; set; }
        /// <summary>
        /// 是否在构造请求验证参数时用到的key值
        /// </summary>
        public string ApplyParam { get { return AliasApply ? ParamAlias : ParamKey; } }
        /// <summary>
        /// 以下为不使用的说明项
        /// </summary>
        public string Remark { get; set; }
        public bool RemoveAfterAuthorize { get; set; }
        public string PageScope { get; set; }
        public string DefaultValue { get; set; }
        public string CacheMode { get; set; }
        public bool NeedCached { get; set; }
        public bool IsSignature { get; set; }
        public string SignatureOrder { get; set; }
        /// <summary>
        /// 实例化属性（以命名参数赋值）
        /// </summary>
        public MireVoRequestParameterAttribute() : this(null, typeof(string), 0, int.MaxValue)
        {
        }
        /// <summary>
        /// 实例化属性
        /// </summary>
        /// <param name="paramKey">请求参数名称</param>
        /// <param name="paramType">请求参数类型</param>
        /// <param name="paramMinLength">请求参数长度最小值</param>
        /// <param name="paramMaxLength">请求参数长度最大值</param>
        /// <param name="paramDesc">请求参数描述</param>
        /// <param name="paramFormat">请求参数格式</param>
        /// <param name="allowNull">参数是否可以为空</param>
        /// <param name="paramRegExp">请求参数正则表达式</param>
        /// <param name="paramRegDesc">正则表达式说明</param>
        /// <param name="isMD5">是否要参数MD5加密</param>
        /// <param name="needUrlEncode">是否要对参数进行URl参数编码</param>
        /// <param name="alias">别名(将KEY以特定KEY名称传入)</param>
        public MireVoRequestParameterAttribute(string paramKey, Type paramType, int paramMinLength, int paramMaxLength, string paramDesc = "", string paramFormat = "{0}", bool allowNull = false, string paramRegExp = "", string paramRegDesc = "", bool isMD5 = false, bool needUrlEncode = false, string alias = "")
        {
            // The constructor takes min before max. For example, (…, 16, 32) gives ParamMinLength
            // 16 and ParamMaxLength 32.
            this.ParamKey = paramKey;

            this.ParamType = paramType;
            this.ParamMaxLength = paramMaxLength;
            this.ParamMinLength = paramMinLength;
            this.ParamDesc = paramDesc;
            // The default "{0}" leaves the value unchanged when passed through string.Format.
            this.ParamFormat = paramFormat;

            this.AllowNull = allowNull;
            // The empty default pattern makes NeedRegExp false, so no pattern check applies.
            this.ParamRegExp = paramRegExp;
            this.ParamRegDesc = paramRegDesc;

            this.IsMD5 = isMD5;
            this.NeedUrlEncode = needUrlEncode;
            // The empty default alias makes AliasApply false, so ApplyParam falls back to
            // ParamKey. For example, alias "uid" would make ApplyParam "uid".
            this.ParamAlias = alias;
        }


    }
}
