/*
 * Holds one trade record's receiver, buyer, seller, goods, shipping and timing data as plain
 * settable properties, with no validation. A few members are derived: Address joins the receiver's
 * location parts, and each DateTime property is stored only in a matching string property, which
 * it parses on read and writes on set. One constructor fills just the receiver fields and the
 * buyer memo, and a parameterless one leaves every member at its default.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    public class TOPSimpleTradeItem
    {
        public string Consignee { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Zip { get; set; }
        public string Telphone { get; set; }
        public string ShortAddress { get; set; }

        /// <summary>
        /// Joins four parts with single spaces; Zip and Consignee are left out. A null part adds
        /// nothing but keeps its spaces, so Province "A", City null, District "C" and ShortAddress
        /// "D" give "A  C D".
        /// </summary>
        public string Address
        {
            get
            {
                return Province + @" " + City + @" " + District + @" " + ShortAddress;
            }
        }

        public string BuyerMemo { get; set; }

        public string Status { get; set; }
        public string OrderId { get; set; }

        public string Num_iid { get; set; }

        public string Outer_iid { get; set; }

        public string OrderStatusName { get; set; }

        public string BuyerWangWang { get; set; }

        public string BuyerQQ { get; set; }

        public string SellerQQ { get; set; }

        public string SellerWangWang { get; set; }

        public decimal TotalPrice { get; set; }

        public string Seller { get; set; }

        public string Scontact { get; set; }

        public string SellerTrueName { get; set; }

        public string SellerTelPhone { get; set; }

        public string WaresTitle { get; set; }

        public string WaresImageUrl { get; set; }

        public string Waresid { get; set; }

        public decimal Inprice { get; set; }

        public int Num { get; set; }

        public string PostWayString { get; set; }

        public int PostType { get; set; }

        public decimal PostFee { get; set; }

        public string Buyer { get; set; }

        public string Bcontact { get; set; }

        public string BuyerTrueName { get; set; }

        public string BuyerTelPhone { get; set; }

        public int SkuId { get; set; }

        public string AddTimeString { get; set; }

        /// <summary>
        /// The getter parses AddTimeString with DateTime.TryParse under the current culture and
        /// returns DateTime.MinValue for null, empty or unparseable text. The setter keeps only
        /// whole seconds, so a value of 12:00:00.750 reads back as 12:00:00.
        /// </summary>
        public DateTime AddTime
        {
            get
            {
                DateTime time;
                if (DateTime.TryParse(AddTimeString, out time))
                {
                    return time;
                }
                return DateTime.MinValue;
            }
            set { AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string DgTimeString { get; set; }

        /// <summary>
        /// Uses the same string-backed parse and format as AddTime, over DgTimeString.
        /// </summary>
        public DateTime DgTime
        {
            get
            {
                DateTime time;
                if (DateTime.TryParse(DgTimeString, out time))
                {
                    return time;
                }
                return DateTime.MinValue;
            }
            set { DgTimeString = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string TradeTimeString { get; set; }

        /// <summary>
        /// Uses the same string-backed parse and format as AddTime, over TradeTimeString.
        /// </summary>
        public DateTime TradeTime
        {
            get
            {
                DateTime time;
                if (DateTime.TryParse(TradeTimeString, out time))
                {
                    return time;
                }
                return DateTime.MinValue;
            }
            set { TradeTimeString = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string PostCompany { get; set; }

        public string PostId { get; set; }

        public string ConsigneeAddr { get; set; }

        public string Tid { get; set; }

        public int Rfstatus { get; set; }

        public string Remark { get; set; }

        public string Propnames { get; set; }

        public string BackgroundColor { get; set; }

        public string Visibilityorder { get; set; }

        public string Visibilitysend { get; set; }

        /// <summary>
        /// Parameter names differ from the properties they fill: receiverState sets Province,
        /// receiverAddress sets ShortAddress and receiverMobile sets Telphone. All other members
        /// stay null or zero.
        /// </summary>
        public TOPSimpleTradeItem(string receiverName, string receiverState, string receiverCity, string receiverDistrict, string receiverZip, string receiverAddress, string buyerMemo, string receiverMobile)
        {
            this.Consignee = receiverName;
            this.Province = receiverState;
            this.City = receiverCity;
            this.District = receiverDistrict;
            this.Zip = receiverZip;
            this.ShortAddress = receiverAddress;
            this.BuyerMemo = buyerMemo;
            this.Telphone = receiverMobile;
        }

        /// <summary>
        /// With nothing set, each DateTime getter returns DateTime.MinValue and Address returns
        /// three spaces.
        /// </summary>
        public TOPSimpleTradeItem()
        {
        }
    }
}
