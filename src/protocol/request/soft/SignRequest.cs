/*
 * Describes the cn.fennonex.api.sign call that signs the software distribution agreement. It has
 * two string parameters, userid and token, each declared through MireVoRequestParameter, and the
 * reply is read as SignResponse with SoftResponseStatusCode as its status type.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
    ///<summary>
    ///签署软件分销协议
    ///</summary>
    [MireVoRequest("cn.fennonex.api.sign", "签署软件分销协议", "")]
    public class SignRequest : MireVoRequest<SignResponse, SoftResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get;
            set;
        }

        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get;
            set;
        }
    }
}
