/*
 * Response for setting up a cooperation trade under the "tradeinfo" root, with a typed status
 * code.
 */
using System;
using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 建立合作交易响应结果协议
    /// </summary>
    [Serializable]
    [XmlRoot("tradeinfo")]
    public class TradeagreeResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns>状态码</returns>
        public override TradeResponseStatusCode GetStatusCode()
        {
            // Casts the base Status to TradeResponseStatusCode, with no range check.
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
