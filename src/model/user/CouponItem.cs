/*
 * Maps one coupon element of a response to an object, keeping the codes and strings as received
 * and deriving readable views from them. Type and Status turn the integer codes TypeInt and
 * CstatusInt into Chinese labels, with a fallback label for codes they do not list. Invalidtime is
 * a typed view over InvalidtimeString: reading parses the stored text and writing formats a
 * DateTime back into it, so both properties share one backing value. Several text fields carry
 * NeedUrlDecode in their field attributes.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 优惠券的Response Item
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "coupon")]
    public class CouponItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 优惠券类型编码
        /// </summary>
        [XmlElement("type", Type = typeof(int))]
        public int TypeInt { get; set; }

        /// <summary>
        /// 优惠券类型名称
        /// </summary>
        [XmlIgnore]
        public string Type
        {
            get
            {
                string result = String.Empty;
                // Codes outside 1 to 4 land in default. A missing type element leaves TypeInt at
                // its int default of 0, which also reads as unknown.
                switch (this.TypeInt)
                {
                    case 1:
                        result = "抵用券";
                        break;
                    case 2:
                        result = "优惠券";
                        break;
                    case 3:
                        result = "自定义类型优惠";
                        break;
                    case 4:
                        result = "折扣优惠券";
                        break;
                    // Every branch assigns result, so the empty starting value is never returned.
                    default:
                        result = "未知类型";
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// 赠送的优惠券码，创建优惠券返回值，创建优惠券时不选择赠送手机则不返回该参数。
        /// </summary>
        [MireVoResponseField("couponcode", typeof(string), false, false, "", false, false, false)]
        public string Couponcode { get; set; }

        /// <summary>
        /// 赠送人的手机号，创建优惠券返回值，创建优惠券时不选择赠送手机则不返回该参数。URLEncode编码。
        /// </summary>
        [MireVoResponseField("couponuser", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Couponuser { get; set; }

        /// <summary>
        /// 优惠券的提供说明，URLEncode编码。
        /// </summary>
        [MireVoResponseField("provider", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Provider { get; set; }

        /// <summary>
        /// 优惠券的金额，单位为元。类型为抵用券时必须要填写，类型为折扣优惠券时表示折扣，其他优惠券优惠券可以不填。
        /// </summary>
        [MireVoResponseField("amount", typeof(string), false, false, "", false, false, false)]
        public string Amount { get; set; }
        
        /// <summary>
        /// 优惠券状态编码
        /// </summary>
        [XmlElement("cstatus", Type = typeof(int))]
        public int CstatusInt { get; set; }

        /// <summary>
        /// 优惠券状态
        /// </summary>
        public string Status
        {
            get
            {
                string result = "";
                // Code 0 is a listed state here, so a missing cstatus element leaves CstatusInt at
                // 0 and reads as unused, not as unknown.
                switch (this.CstatusInt)
                {
                    case 0:
                        result = "未使用";
                        break;
                    case 1:
                        result = "已经使用";
                        break;
                    case 2:
                        result = "已经失效";
                        break;
                    default:
                        result = "未知";
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// 优惠券的使用条件
        /// </summary>
        [MireVoResponseField("condition", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Condition { get; set; }

        /// <summary>
        /// 优惠券的失效时间
        /// </summary>
        [MireVoResponseField("invalidtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string InvalidtimeString { get; set; }
        /// <summary>
        /// 优惠券的失效时间，编码成 yyyy/MM/dd HH:mm:ss 格式
        /// </summary>

        [XmlIgnore]
        [MireVoResponseField("invalidtime", typeof(DateTime), false, false, "", false, false, false)]
        public DateTime Invalidtime
        {
            get
            {
                DateTime result;
                // Parsing follows the current culture. Null, empty or unreadable text makes
                // TryParse fail.
                if (!DateTime.TryParse(this.InvalidtimeString, out result))
                {
                    // DateTime.MinValue marks a missing or unreadable time, so callers compare
                    // against it rather than catching an exception.
                    return DateTime.MinValue;
                }

                return result;
            }
            set
            {
                // Only whole seconds are written, so a value read back through the getter has lost
                // any fraction of a second. The '/' in the pattern is the culture's date
                // separator.
                this.InvalidtimeString = value.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }
    }
}
