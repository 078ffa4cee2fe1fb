/*
 * Describes the request for the cn.fennonex.api.notice call that views announcements; it sends a
 * user id and token as POST fields, and its reply is typed as NoticeResponse with
 * SoftResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.soft
{
	/// <summary>
	/// 查看公告信息
	/// </summary>
	[MireVoRequest("cn.fennonex.api.notice", "查看公告信息", "")]
	public  class NoticeRequest : MireVoRequest<NoticeResponse, SoftResponseStatusCode>
	{
		public NoticeRequest()
		{
			
		}

		#region  HTTP POST属性
		/// <summary>
		/// The declared length range is 1 to 7 for userid, and 16 to 32 for token.
		/// </summary>
		[MireVoRequestParameter("userid", typeof(string), 1, 7, "")]
		public  string UserId
		{
            get;
            set;
		}
		[MireVoRequestParameter("token", typeof(string), 16, 32, "")]
		public  string Token
		{
            get;
            set;
		}

		#endregion

	}
}
