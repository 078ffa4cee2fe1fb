/*
 * Carries a refund reply rooted at orderinfo with no fields of its own; GetStatusCode simply casts
 * the inherited Status to TradeResponseStatusCode.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    ///<summary>
    ///退款响应
    ///</summary>
    [Serializable, XmlRoot("orderinfo")]
    public class TraderefundResponse : MireVoResponse<TradeResponseStatusCode>
    {
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)Status;
        }
    }
}
