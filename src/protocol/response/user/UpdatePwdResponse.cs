/*
 * Binds a userinfo root element to a response that declares no fields of its own and reports the
 * inherited Status cast to UserResponseStatusCode, unchecked.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 更新账户信息
    /// </summary>
    [Serializable]
    [XmlRoot("userinfo")]
    public class UpdatePwdResponse : MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }
    }
}
