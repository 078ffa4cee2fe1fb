/*
 * Models the XML "fundinfo" reply to a pay-in request, carrying a callback URL and reporting the
 * inherited Status as a funds status code.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    /// <summary>
    /// 充值入账返回
    /// </summary>
    [Serializable]
    [XmlRoot("fundinfo")]
    public class PayInResponse : MireVoResponse<FundsResponseStatusCode>
    {
        /// <summary>
        /// 回调通知URL
        /// </summary>
        [MireVoResponseField("returl", typeof(string))]
        public string Returl
        {
            get;
            set;
        }

        /// <summary>
        /// 返回状态码值
        /// </summary>
        /// <returns></returns>
        public override FundsResponseStatusCode GetStatusCode()
        {
            // An explicit enum cast does not check its value, so a Status with no named
            // FundsResponseStatusCode member still returns without error.
            return (FundsResponseStatusCode)Status;
        }
    }
}
