/*
 * Response for user registration under the "userinfo" root. It adds nothing beyond the typed
 * status code.
 */
using System;
using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 注册用户响应结果协议
    /// </summary>
    [Serializable]
    [XmlRoot("userinfo")]
    public class RegistUserResponse : MireVoResponse<UserResponseStatusCode>
    {
        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns>状态码</returns>
        public override UserResponseStatusCode GetStatusCode()
        {
            // Casts the base Status to UserResponseStatusCode, with no range check on the value.
            return (UserResponseStatusCode)this.Status;
        }
    }
}
