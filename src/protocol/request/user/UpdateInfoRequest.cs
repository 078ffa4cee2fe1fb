/*
 * Request for changing user information, typed to reply with UpdateInfoResponse and
 * UserResponseStatusCode. User id and token identify the caller, and the other properties carry
 * the pay password, mobile number, email, ID card number and company name. Each property's
 * MireVoRequestParameter attribute declares its parameter name and length bounds, plus any extra
 * handling such as MD5 marking, a pattern or permission to be null. No parameter is cached or
 * signed.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user {
    [MireVoRequestAttribute(Method = "cn.fennonex.api.updateinfo",
        Description = "修改用户信息接口", CachePolicy = "")]
    public class UpdateInfoRequest : MireVoRequest<UpdateInfoResponse, UserResponseStatusCode> {
        /// <summary>
        /// Declared as userid, 1 to 7 characters, with no URL encoding.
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
        /// Declared as token, 16 to 32 characters, with no URL encoding.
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

        /// <summary>
        /// Declared as paypwd, 6 to 16 characters; it is the only parameter in this request with
        /// IsMD5 set.
        /// </summary>
        private String paypwd;
        /// <summary>
        /// 支付密码
        /// </summary>
        [MireVoRequestParameter(ParamName = "paypwd", ParamType = typeof(string), MinLength = 6, MaxLength = 16,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "", IsMD5 = true)]
        public String Paypwd {
            get { return paypwd; }
            set { paypwd = value; }
        }

        /// <summary>
        /// Declared as mobile with exactly 11 characters, since MinLength and MaxLength are both
        /// 11, plus a pattern of eleven digits.
        /// </summary>
        private String mobile;
        /// <summary>
        /// 使用的手机号
        /// </summary>
        [MireVoRequestParameter(ParamName = "mobile", ParamType = typeof(string), MinLength = 11, MaxLength = 11,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "", ParamRegExp = @"\d{11}")]
        public String Mobile {
            get { return mobile; }
            set { mobile = value; }
        }

        /// <summary>
        /// Declared as email, 9 to 40 characters, with no pattern attached.
        /// </summary>
        private String email;
        /// <summary>
        /// 电子邮箱
        /// </summary>
        [MireVoRequestParameter(ParamName = "email", ParamType = typeof(string), MinLength = 9, MaxLength = 40,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "")]
        public String Email {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Declared as idcard with exactly 18 characters and a ParamDesc label.
        /// </summary>
        private String idcard;
        /// <summary>
        /// 身份证号
        /// </summary>
        [MireVoRequestParameter(ParamName = "idcard", ParamType = typeof(string), MinLength = 18, MaxLength = 18,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "", ParamDesc = "身份证号")]
        public String Idcard {
            get { return idcard; }
            set { idcard = value; }
        }

        /// <summary>
        /// Declared as company, 1 to 30 characters; AllowNull is set only on this parameter, so it
        /// alone is declared as allowed to be null.
        /// </summary>
        private String company;
        /// <summary>
        /// 公司名字
        /// </summary>
        [MireVoRequestParameter(ParamName = "company", ParamType = typeof(string), MinLength = 1, MaxLength = 30,
            PageScope = "", PageFormat = "{0}", NeedUrlEncode = false, DefaultValue = "",
            CacheMode = "", NeedCached = false, IsSignature = false,
             SignatureOrder = "", AllowNull = true, ParamDesc = "公司名称")]
        public String Company {
            get { return company; }
            set { company = value; }
        }
    }
}
