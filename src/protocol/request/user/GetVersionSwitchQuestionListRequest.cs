/*
 * Request for the version switch question list. Its service method name comes from its
 * MireVoRequestAttribute, and its reply is typed as GetVersionSwitchQuestionListResponse with
 * UserResponseStatusCode. It carries only a user id and a token.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user {
    [MireVoRequestAttribute(Method = "cn.fennonex.api.getversionswitchquestionlist",
        Description = "登录版本切换问题", CachePolicy = "")]
    public class GetVersionSwitchQuestionListRequest : MireVoRequest<GetVersionSwitchQuestionListResponse, UserResponseStatusCode> {

        /// <summary>
        /// Declared as parameter userid, 1 to 7 characters, without URL encoding or signing.
        /// </summary>
        private String userId;
        /// <summary>
        /// 用户ID
        /// </summary>
        [MireVoRequestParameter(ParamName = "userid", ParamType = typeof(string), MinLength = 1, MaxLength = 7,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "")]
        public String UserId {
            get { return userId; }
            set { userId = value; }
        }


        /// <summary>
        /// Declared as parameter token, 16 to 32 characters; like userid, it is neither cached nor
        /// part of a signature.
        /// </summary>
        private String token;
        /// <summary>
        /// 字符串识别信息,令牌号
        /// </summary>
        [MireVoRequestParameter(ParamName = "token", ParamType = typeof(string), MinLength = 16, MaxLength = 32,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "")]
        public String Token {
            get { return token; }
            set { token = value; }
        }
    }
}
