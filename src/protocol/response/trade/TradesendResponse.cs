/*
 * Binds an XML document with root element orderinfo to a trade response that adds a tb_status
 * integer and a reason string.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TradesendResponse : MireVoResponse<TradeResponseStatusCode>
    {
        [MireVoResponseField("tb_status", typeof(int), false, false, "", false, false, false)]
        public int Tb_status { get; set; }
        /// <summary>
        /// Of the two fields declared here, only Reason sets NeedUrlDecode.
        /// </summary>
        [MireVoResponseField("reason", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Reason { get; set; }

        /// <summary>
        /// The cast does not check that Status names a defined TradeResponseStatusCode member.
        /// </summary>
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
