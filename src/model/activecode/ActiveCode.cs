/*
 * Models one activation code record as string fields filled from a response or from XML, with
 * typed views built on top of them. CodeType, CodeStatus and ActiveDate parse their string fields
 * on every read and write text back when set. CodeTypeInfo and CodeStatusInfo use reflection to
 * fetch the attribute attached to the matching enum member. ConvertQueryResponse builds an
 * instance from a key-value map through these typed setters. The string fields therefore end up
 * holding numeric enum values and a formatted date.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Xml.Serialization;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码
    /// </summary>
    [XmlRoot("activelist")]  
    [Serializable]
    public class ActiveCode
    {
        #region 属性

        /// <summary>
        /// 激活码
        /// </summary>
        [MireVoResponseField("activecode", typeof(string), false, false, "", false, false, false)]
        public string CodeString { get; set; }

        /// <summary>
        /// 激活类型字符串
        /// </summary>
        [MireVoResponseField("codetype", typeof(string), false, false, "", false, false, false)]
        public string CodeTypeString { get; set; }

        /// <summary>
        /// 激活类型
        /// </summary>
        [XmlIgnore]
        public ActiveCodeType CodeType
        {
            get
            {
                ActiveCodeType type = ActiveCodeType.UNKNOWN;

                // Matching is exact: only "1" and "2" are recognised and nothing is trimmed, so "
                // 1" or null reads as UNKNOWN.
                switch (this.CodeTypeString)
                {
                    case "1":
                        type = ActiveCodeType.SALE;
                        break;
                    case "2":
                        type = ActiveCodeType.SUPPLIY;
                        break;
                }

                return type;
            }
            // Stores the enum's numeric value as text, and the getter reads it back only when that
            // text is "1" or "2".
            set { this.CodeTypeString = ((int)value).ToString(); }
        }

        /// <summary>
        /// 激活码状态字符串
        /// </summary>
        [MireVoResponseField("codestatus", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string CodeStatusString { get; set; }

        /// <summary>
        /// 激活码状态
        /// </summary>
        [XmlIgnore]
        public ActiveCodeStatus CodeStatus
        {
            get
            {
                ActiveCodeStatus status = ActiveCodeStatus.UNKNOWN;

                // Surrounding whitespace is ignored, so " 1 " reads as USED. A missing status
                // reads as UNKNOWN.
                switch ((this.CodeStatusString ?? "").Trim())
                {
                    case "0":
                        status = ActiveCodeStatus.FRESH;
                        break;
                    case "1":
                        status = ActiveCodeStatus.USED;
                        break;
                }

                return status;
            }
            // Stores the numeric value as text, which the getter maps back only for "0" and "1".
            set { this.CodeStatusString = ((int)value).ToString(); }
        }

        /// <summary>
        /// 使用者用户名
        /// </summary>
        [MireVoResponseField("usemember", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string ActiveUser { get; set; }

        /// <summary>
        /// 激活时间字符串
        /// </summary>
        [MireVoResponseField("usetime", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string ActiveDateString { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        [XmlIgnore]
        public DateTime ActiveDate
        {
            get
            {
                // Null, empty or unparsable text gives DateTime.MinValue instead of an exception.
                // Parsing follows the current culture.
                return DateTime.TryParse(this.ActiveDateString, out DateTime result) ? result : DateTime.MinValue;
            }
            // This format drops fractional seconds, so a value read back after a set can differ by
            // less than one second.
            set { this.ActiveDateString = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// 激活码类型信息
        /// </summary>
        [XmlIgnore]
        public ActiveCodeTypeAttribute CodeTypeInfo
        {
            get
            {
                // Searches the enum type's public fields for the member equal to CodeType and
                // returns the first ActiveCodeTypeAttribute found on it. The result is null when
                // that member carries no such attribute.
                Type type = this.CodeType.GetType();

                FieldInfo[] members = type.GetFields();

                foreach (FieldInfo field in members)
                {
                    // Each iteration reads CodeType again, which parses CodeTypeString anew.
                    if (field.GetValue(this.CodeType).Equals(this.CodeType))
                    {
                        object[] atts = Attribute.GetCustomAttributes(field);

                        foreach (object att in atts)
                        {
                            if (att is ActiveCodeTypeAttribute)
                                return att as ActiveCodeTypeAttribute;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 激活码状态信息
        /// </summary>
        [XmlIgnore]
        public ActiveCodeStatusAttribute CodeStatusInfo
        {
            get
            {
                // Works like CodeTypeInfo, but for CodeStatus and ActiveCodeStatusAttribute.
                Type type = this.CodeStatus.GetType();

                FieldInfo[] members = type.GetFields();

                foreach (FieldInfo field in members)
                {
                    if (field.GetValue(this.CodeStatus).Equals(this.CodeStatus))
                    {
                        object[] atts = Attribute.GetCustomAttributes(field);

                        foreach (object att in atts)
                        {
                            if (att is ActiveCodeStatusAttribute)
                                return att as ActiveCodeStatusAttribute;
                        }
                    }
                }

                return null;
            }
        }


        #endregion

        /// <summary>
        /// 将验证码查询响映射到激活码
        /// </summary>
        /// <param name="queryResponse"></param>
        /// <returns></returns>
        public static ActiveCode ConvertQueryResponse(IDictionary<string, object> queryResponse)
        {
            // Missing keys fall back to empty text, UNKNOWN or DateTime.MinValue. activecode and
            // usemember are read with as, so a value that is not a string becomes null. The casts
            // for codetype, codestatus and usetime throw InvalidCastException when the stored
            // object cannot be unboxed to the target type, such as a string under usetime.
            return new ActiveCode()
            {
                CodeString = queryResponse.GetValueOrDefault("activecode", String.Empty) as string,
                CodeType = (ActiveCodeType) queryResponse.GetValueOrDefault("codetype", ActiveCodeType.UNKNOWN),
                CodeStatus = (ActiveCodeStatus) queryResponse.GetValueOrDefault("codestatus", ActiveCodeStatus.UNKNOWN),
                ActiveUser = queryResponse.GetValueOrDefault("usemember", String.Empty) as string,
                ActiveDate = (DateTime)queryResponse.GetValueOrDefault("usetime", DateTime.MinValue)
            };

        }
    }
}
