/*
 * Reply to the query of whether orders were placed and their goods matched. XmlSerializer reads it
 * from an orderinfo root and takes each orderlist array item as a Tid_numidEntities.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 查询订单是否下单和商品是否匹配应答
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class ItemQueryByidResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 订单列表
        /// </summary>
        [MireVoResponseListField("orderlists", false, false)]
        [XmlArrayItem("orderlist", typeof(Tid_numidEntities))]
        public ObservableCollection<Tid_numidEntities> OrderList { get; set; }

        public override TradeResponseStatusCode GetStatusCode()
        {
            // Status is stored as a number, and this cast only relabels it. A code that has no
            // member in TradeResponseStatusCode passes through as an unnamed value without error.
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
