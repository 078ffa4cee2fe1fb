/*
 * Response for an order search. It carries a list of TradeItem entries and a total record count,
 * both read from "total_results". InitSpecialFields runs each item's own field setup.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 查询订单响应结果协议
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TradesearchResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 订单项集合
        /// </summary>
        [MireVoResponseListField("orderlists")]
        [XmlArrayItem("orderlist", typeof(TradeItem))]
        public ObservableCollection<TradeItem> TradeList { get; set; }
        /// <summary>
        /// 总记录数
        /// </summary>
        [MireVoResponseField("total_results", typeof(string), SkipOutput = true, AllowNull = true)]
        public string TotalResultsString { get; set; }
        /// <summary>
        /// 总记录数
        /// </summary>
        [MireVoResponseField("total_results", typeof(int))]
        [XmlIgnore]
        public int TotalResults
        {
            // The raw string and this int property both map "total_results". Only the string field
            // is marked SkipOutput and AllowNull.
            get 
            {
                int result;
                // A null or non-numeric string makes the total read as 0.
                if (int.TryParse(this.TotalResultsString, out result))
                {
                    return result;
                }
                else
                {
                    return 0;
                }
            }
            set 
            {
                // The setter writes back into the string field, so the two properties stay in
                // sync.
                this.TotalResultsString = value.ToString();
            }
        }

        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns>状态码</returns>
        public override TradeResponseStatusCode GetStatusCode()
        {
            // Casts the base Status to TradeResponseStatusCode, with no range check.
            return (TradeResponseStatusCode)this.Status;
        }

        public override void InitSpecialFields()
        {
            // Calls InitFields on every item in list order. A null TradeList makes this loop throw
            // NullReferenceException.
            foreach (TradeItem item in this.TradeList)
            {
                item.InitFields();
            }
        }
    }
}
