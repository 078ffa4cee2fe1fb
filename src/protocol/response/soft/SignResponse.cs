/*
 * Response for the sign request under the "softinfo" root, adding only a typed status code.
 */
using System;
using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    /// <summary>
    /// Sign响应结果协议
    /// </summary>
    [Serializable]
    [XmlRoot("softinfo")]
    public class SignResponse : MireVoResponse<SoftResponseStatusCode>
    {
        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns>状态码</returns>
        public override SoftResponseStatusCode GetStatusCode()
        {
            // Casts the base Status to SoftResponseStatusCode, with no range check.
            return (SoftResponseStatusCode)this.Status;
        }
    }
}
