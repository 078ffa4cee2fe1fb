/*
 * Describes the funds response whose root element is fundinfo, and adds a returl string to the
 * shared response fields.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    /// <summary>
    /// RTP网关直接产生交易应答
    /// </summary>
    [Serializable]
    [XmlRoot("fundinfo")]
    public class NetdirectResponse : MireVoResponse<FundsResponseStatusCode>
    {
        /// <summary>
        /// 返回json回调URL
        /// </summary>
        [MireVoResponseField("returl", typeof(string), false, false, "", false, false, false)]
        public string Returl { get; set; }

        public override FundsResponseStatusCode GetStatusCode()
        {
            // Casts the inherited Status to the funds-specific status code enum.
            return (FundsResponseStatusCode)this.Status;
        }
    }
}
