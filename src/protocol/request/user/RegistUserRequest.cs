/*
 * Describes the registration request sent to cn.fennonex.api.registuser, and pairs it with
 * RegistUserResponse and UserResponseStatusCode. Each property is a POST field. Its attribute
 * gives the field's wire name, type, length bounds and description. Some fields also carry
 * URL-encoding, IsMD5 or regular-expression settings for the request machinery to act on.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.user
{
	/// <summary>
	/// 注册新用户
	/// </summary>
	[MireVoRequest("cn.fennonex.api.registuser", "注册新用户", "")]
	public  class RegistUserRequest : MireVoRequest<RegistUserResponse, UserResponseStatusCode>
	{
		public RegistUserRequest()
		{
			
		}

		#region  HTTP POST属性
								        /// <summary>
        /// 用户名,长度2到20
         /// </summary>
		[MireVoRequestParameter("username", typeof(string), 2, 20, "用户名,长度2到20", NeedUrlEncode=true)]
		public  string UserName
		{
            get;
            set;
		}
								        /// <summary>
        /// 登录密码,长度6到16
         /// </summary>
		[MireVoRequestParameter("password", typeof(string), 6, 16, "登录密码,长度6到16",IsMD5=true)]
		public  string PassWord
		{
            get;
            set;
		}
								        /// <summary>
        /// 真实姓名,长度2到8
         /// </summary>
		[MireVoRequestParameter("truename", typeof(string), 2, 8, "真实姓名,长度2到8", NeedUrlEncode=true)]
		public  string TrueName
		{
            get;
            set;
		}
								        /// <summary>
        /// 身份证号,长度18
         /// </summary>
		[MireVoRequestParameter("idcard", typeof(string), 18, 18, "身份证号,长度18",ParamRegExp="^\\d{17}[\\d|x|X]$")]
		public  string IdCard
		{
            get;
            set;
		}
								        /// <summary>
        /// 手机号,长度11
         /// </summary>
		[MireVoRequestParameter("mobile", typeof(string), 11, 11, "手机号,长度11")]
		public  string Mobile
		{
            get;
            set;
		}
								        /// <summary>
        /// 邮箱,长度9到40,只接受@qq.com,@vip.qq.com,@163.com,@126.com,@yeah.net,@sina.com,@sohu.com,@yahoo.com.cn,@yahoo.cn,@139.com,@hotmail.com,@msn.com,@live.cn,@21cn.com,@gmail.com,@tom.com,@foxmail.com
         /// </summary>
		[MireVoRequestParameter("email", typeof(string), 9, 40, "邮箱,长度9到40,只接受@qq.com,@vip.qq.com,@163.com,@126.com,@yeah.net,@sina.com,@sohu.com,@yahoo.com.cn,@yahoo.cn,@139.com,@hotmail.com,@msn.com,@live.cn,@21cn.com,@gmail.com,@tom.com,@foxmail.com", ParamRegExp="^[^@]+@(?:qq.com|vip.qq.com|163.com|126.com|yeah.net|sina.com|sohu.com|yahoo.com.cn|yahoo.cn|139.com|hotmail.com|msn.com|live.cn|21cn.com|gmail.com|tom.com|foxmail.com)$")]
		public  string Email
		{
            get;
            set;
		}
								        /// <summary>
        /// 支付密码,长度6到16
         /// </summary>
		[MireVoRequestParameter("paypass", typeof(string), 6, 16, "支付密码,长度6到16",IsMD5=true)]
		public  string PayPass
		{
            get;
            set;
		}

		#endregion

	}
}
