using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 更改密码请求协议
    /// </summary>
    [MireVoRequest("cn.fennonex.api.updatepwd", "用户更改密码")]
    public class UpdatePwdRequest : MireVoRequest<UpdatePwdResponse , UserResponseStatusCode >
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32)]
        public string Token { get; set; }
        /// <summary>
        /// 修改密码类型
        /// </summary>
        [MireVoRequestParameter("mtype", typeof(int?), 1, 1)]
        public int? MType { get; set; }
        /// <summary>
        /// 旧交易密码
        /// </summary>
        [MireVoRequestParameter("oldpass", typeof(string), 6, 20, IsMD5 = true)]
        public string Oldpass { get; set; }
        /// <summary>
        /// 新交易密码
        /// </summary>
        [MireVoRequestParameter("newpass", typeof(string), 6, 20, IsMD5 = true)]
        public string Newpass { get; set; }
    }
}
