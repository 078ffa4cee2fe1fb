/*
 * Describes the refund-list response rooted at orderinfo, where the orderlists element holds
 * orderlist entries read into TraderfItem objects. GetStatusCode casts the inherited Status to
 * TradeResponseStatusCode. InitSpecialFields lets each item set up its derived fields after
 * loading.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 订单退款列表应答
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TraderflistResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 订单退款列表
        /// </summary>
        [MireVoResponseListField("orderlists", false, false)]
        [XmlArrayItem("orderlist", typeof(TraderfItem))]
        public ObservableCollection<TraderfItem> TraderfList { get; set; }

        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }

        public override void InitSpecialFields()
        {
            // Expects TraderfList to be filled before this runs. Items are initialized in list
            // order.
            foreach (var item in this.TraderfList)
            {
                item.InitFields();
            }
        }
    }

}
