/*
 * Response carrying a user's coupon list, read from an XML root named userinfo. CouponList holds
 * coupon items. The total_results value is stored as text in TotalResultsString, and TotalResults
 * turns it into an integer. InitSpecialFields then prepares every coupon by calling its
 * InitFields.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 获取用户优惠券的响应
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "userinfo")]
    public class GetCouponResponse : MireVoResponse<UserResponseStatusCode>
    {
        private ObservableCollection<CouponItem> _CouponList;
        private string _TotalResultsString;

        [XmlArrayItem(ElementName = "coupon", Type = typeof(CouponItem))]
        [MireVoResponseListField("couponlist")]
        public ObservableCollection<CouponItem> CouponList
        {
            get { return _CouponList; }
            set { _CouponList = value; }
        }

        
        /// <summary>
        /// Stores total_results as received; null is allowed, so the count can be absent.
        /// </summary>
        [MireVoResponseField("total_results", typeof(string), SkipOutput = true, AllowNull = true)]
        public string TotalResultsString
        {
            get { return _TotalResultsString; }
            set { _TotalResultsString = value; }
        }

        [XmlIgnore]//Xml序列化时，将不会序列化该属性。
        [MireVoResponseField("total_results", typeof(Int32))]
        public Int32 TotalResults
        {
            get
            {
                Int32 result;
                // A failed parse returns 0. For example, "12" gives 12, while "n/a" or null gives
                // 0; assigning 12 writes back the text "12".
                if (!Int32.TryParse(TotalResultsString, out result))
                {
                    return 0;
                }
                return result;
            }
            set { TotalResultsString = value.ToString(); }
        }

        public override UserResponseStatusCode GetStatusCode()
        {
            // The numeric Status is cast straight to the user status code type.
            return (UserResponseStatusCode)Status;
        }

        // 初始化由请求响应类定制的附属属性
        public override void InitSpecialFields()
        {
            // The loop needs CouponList to be non-null; an unfilled list throws here before any
            // item is prepared.
            foreach (CouponItem item in this.CouponList)
            {
                item.InitFields();
            }
        }

    }
}
