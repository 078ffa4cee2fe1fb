/*
 * Response types for user calls, both read from an XML root named "userinfo". UserLogonResponse
 * ties each property to a response field key through MireVoResponseField. JYTUserActiveResponse
 * declares no fields of its own beyond its status.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Xml.Serialization;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    [Serializable]
    [XmlRoot("userinfo")]
    public class UserLogonResponse : MireVoResponse<UserResponseStatusCode>
    {
        [MireVoResponseField("userid", typeof(string))]
        public string UserId
        {
            get;
            set;
        }

        /// <summary>
        /// 用户级别
        /// </summary>
        [MireVoResponseField("userlevel", typeof(int))]
        public int UserLevel
        {
            get;
            set;
        }

        [MireVoResponseField("token", typeof(string))]
        public string Token
        {
            get;
            set;
        }
        /// <summary>
        /// 版本信息
        /// </summary>
        [MireVoResponseField("version", typeof(string), AllowNull = true)]
        public string Version
        {
            // AllowNull = true marks "version" and "download" as optional, unlike "userid",
            // "userlevel" and "token".
            get;
            set;
        }
        /// <summary>
        /// 下载链接
        /// </summary>
        [MireVoResponseField("download", typeof(string), AllowNull = true)]
        public string DownloadURL
        {
            get;
            set;
        }

        /// <summary>
        /// Exposes the inherited Status as a UserResponseStatusCode through a direct cast.
        /// JYTUserActiveResponse does the same.
        /// </summary>
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)Status;
        }
    }

    [Serializable]
    [XmlRoot("userinfo")]
    public class JYTUserActiveResponse : MireVoResponse<UserResponseStatusCode>
    {
        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)Status;
        }
    }
}
