/*
 * Request that activates a user on the jytuseractive API with a login name and password; the
 * attributes mark the name for URL encoding and the password with IsMD5.
 */
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
    /// <summary>
    /// 用户激活捷易通控件 	
    /// </summary>
    [MireVoRequest(@"cn.fennonex.api.jytuseractive", @"捷易通用户激活", @"")]
    public class JYTUserActiveRequest : MireVoRequest<cn.fennonex.desktop.fenxiao.service.protocol.response.user.JYTUserActiveResponse, UserResponseStatusCode>
    {
        #region 字段或属性

        private string userName;
        /// <summary>
        /// Stores the password exactly as assigned; nothing in this class transforms it.
        /// </summary>
        private string passWord;

        /// <summary>
        /// 捷易通用户登录账号
        /// </summary>
        [MireVoRequestParameter(@"username", typeof(string),2,20,FormatString=@"{0}",NeedUrlEncode=true)]
        public string UserName { get { return this.userName; } set { this.userName = value; } }

        /// <summary>
        /// 捷易通用户登录密码
        /// </summary>
        [MireVoRequestParameter(@"paypass", typeof(string), 6, 16, FormatString = @"{0}", IsMD5 = true)]
        public string PassWord { get { return this.passWord; } set { this.passWord = value; } }
        #endregion

    }
}
