using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 用户登录请求
    /// </summary>
    [MireVoRequest("cn.fennonex.api.userlogon", "用户登录", "")]
    public class UserLogonRequest : MireVoRequest<UserLogonResponse, UserResponseStatusCode>
    {
        /// <summary>
        /// 用户登录名,字符型,用户登录名长度2至20
        /// </summary>
        [MireVoRequestParameter("username", typeof(string), 2, 20, NeedUrlEncode = true)]
        public string UserName { get; set; }

        /// <summary>
        /// 用户登陆密码
        /// </summary>
        [MireVoRequestParameter("password", typeof(string), 6, 16, AllowNull = true, IsMD5 = true)]
        public string PassWord { get; set; }

        /// <summary>
        /// 用户登陆密码的md5
        /// </summary>
        [MireVoRequestParameter("password", typeof(string), 16, 16, AllowNull = true, IsMD5 = false, ParamAlias = "passwordmd5")]
        public string PassWordMD5 { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [MireVoRequestParameter("version", typeof(string), 2, 8)]
        public string Version { get; set; }
    }
}
