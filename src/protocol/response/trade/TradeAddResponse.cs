/*
 * Parses the reply to an order-add call, rooted at the XML element orderinfo. Its amount field is
 * URL-decoded and may be absent. GetStatusCode casts the inherited Status to
 * TradeResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TradeAddResponse : MireVoResponse<TradeResponseStatusCode>
    {
        private string _Amount;

        [MireVoResponseField(Name = "amount", dbType = typeof(String), NeedUrlDecode = true, AllowNull = true)]
        public string Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
