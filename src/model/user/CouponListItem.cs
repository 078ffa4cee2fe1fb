/*
 * Holds one coupon entry mapped from the response's "cplist" elements. The numeric coupon type is
 * exposed as the CouponListType enum. CouponInfo uses reflection to find that enum member's
 * CouponListTypeAttribute. AddTime parses the stored time string into a DateTime and formats it
 * back into that string.
 */
using System;

using System.Xml.Serialization;
using System.Xml;

using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 优惠券项数据实体
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "cplist")]
    public class CouponListItem : IMireVoResponseListFieldItem
    {
        #region 业务数据项
        /// <summary>
        /// 优惠券ID
        /// </summary>
        [XmlElement("cid", Type = typeof(string))]
        public string Cid { get; set; }
        /// <summary>
        /// 优惠券类型
        /// </summary>
        [XmlElement("type", Type = typeof(int))]
        public int CouponTypeInt { get; set; }
        /// <summary>
        /// 优惠券类型
        /// </summary>
        [XmlIgnore]
        public CouponListType CouponType
        {
            get
            {
                // The cast does not check the range, so an int that matches no member still gives
                // an enum value. CouponInfo then returns null for it.
                return (CouponListType)this.CouponTypeInt;
            }
        }
        /// <summary>
        /// 经销代理商
        /// </summary>
        [MireVoResponseField("agent", typeof(string))]
        public string Agent { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        [MireVoResponseField("username", typeof(string), NeedUrlDecode = true)]
        public string UserName { get; set; }
        /// <summary>
        /// 优惠券类型信息
        /// </summary>
        [XmlIgnore]
        public CouponListTypeAttribute CouponInfo
        {
            get
            {
                // GetType on the enum value gives the enum type, whose public fields include one
                // static field for each member.
                Type currType = this.CouponType.GetType();
                // 获取枚举字段
                System.Reflection.FieldInfo[] collection = currType.GetFields();
                // 遍历枚举字段集合
                foreach (System.Reflection.FieldInfo current in collection)
                {
                    // A member matches when its value equals the current type. If two members
                    // share a value, the first one in GetFields order is tried first.
                    if (current.GetValue(this.CouponType).Equals(this.CouponType))
                    {
                        // 遍历当前枚举字段属性集合
                        foreach (var currentAttribute in 
                            Attribute.GetCustomAttributes(current))
                        {
                            // 如果是指定优惠券类型属性
                            if (currentAttribute is CouponListTypeAttribute)
                            {
                                // Only the first CouponListTypeAttribute on the matching member is
                                // returned.
                                return (currentAttribute as CouponListTypeAttribute);
                            }
                        }
                    }
                }
                // This is reached when no member has the value or the matching members carry no
                // such attribute.
                return null;
            }
        }
        /// <summary>
        /// 返佣金额
        /// </summary>
        [XmlElement("repay", Type = typeof(double))]
        public double Repay { get; set; }
        /// <summary>
        /// 领用时间 
        /// </summary>
        [XmlElement("addtime", Type = typeof(string))]
        public string AddTimeString { get; set; }
        /// <summary>
        /// 领用时间 
        /// </summary>
        [XmlIgnore]
        public DateTime AddTime
        {
            get 
            {
                DateTime result;
                // A null, empty or unparsable string gives DateTime.MinValue instead of throwing.
                // Parsing follows the current culture.
                if (!DateTime.TryParse(this.AddTimeString , out result))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return result;
                }
            }
            set 
            {
                // The value is stored to whole seconds, so fractional seconds are lost when it is
                // read back.
                this.AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 返佣钱包金额
        /// </summary>
        [XmlElement("rtcash", Type = typeof(double))]
        public double Rtcash { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MireVoResponseField("remark", typeof(string), NeedUrlDecode = true)]
        public string Remark { get; set; }
        #endregion
    }
}
