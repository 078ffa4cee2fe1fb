/*
 * Response of the check for unpaid orders, read from an orderinfo XML root, carrying the order
 * amount and mapping the base status to a trade status code.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 未支付订单判断响应类
    /// </summary>
    [Serializable]
    [XmlRoot(@"orderinfo")]
    public class TradefinishResponse:MireVoResponse<TradeResponseStatusCode>
    {

        private string amount;
        /// <summary>
        /// 订单金额
        /// </summary>
         [MireVoResponseField(@"amount", typeof(string), AllowNull = true, NeedUrlDecode = true)] 
        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns>状态码</returns>
        public override TradeResponseStatusCode GetStatusCode()
        {
            // This is a plain enum cast, so a Status value with no matching
            // TradeResponseStatusCode member still converts without error.
            return (TradeResponseStatusCode)this.Status; 
        }
    }
}
