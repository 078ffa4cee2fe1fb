/*
 * Maps the XML reply to a user-information update, rooted at the element userinfo, onto four
 * string properties: mobile, email, idcard and company. Only the mobile field is marked for a
 * regular-expression check, with the pattern \d{11}, eleven digits. The status code is read from
 * the base class's Status.
 */
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 借贝反馈：修改用户信息。
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("userinfo")]
    public class UpdateInfoResponse : MireVoResponse<UserResponseStatusCode>
    {
        /// <summary>
        /// 手机号。
        /// </summary>
        [MireVoResponseField("mobile", typeof(string), false, false, NeedRegExp = true, FieldRegExp = @"\d{11}")]
        public string Mobile { get; set; }

        /// <summary>
        /// 邮箱地址。
        /// </summary>
        [MireVoResponseField("email", typeof(string), false, false)]
        public string Email { get; set; }

        /// <summary>
        /// 身份证号。
        /// </summary>
        [MireVoResponseField("idcard", typeof(string), false, false)]
        public string Idcard { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [MireVoResponseField("company", typeof(string), false, false)]
        public string Company { get; set; }

        /// <summary>
        /// 返回用户信息反馈码。
        /// </summary>
        /// <returns>返回用户信息反馈码。</returns>
        public override UserResponseStatusCode GetStatusCode()
        {
            // Status is turned into UserResponseStatusCode by an explicit cast.
            return (UserResponseStatusCode)this.Status;
        }
    }
}
