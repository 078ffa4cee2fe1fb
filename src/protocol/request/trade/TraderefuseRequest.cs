/*
 * Declares the request for refusing a refund on one order, answered by a TraderefuseResponse with
 * a TradeResponseStatusCode status. It carries the same userid, token, orderid and paypass
 * parameters as the agree request. It adds a nullable integer type limited to one character and an
 * explanation of 1 to 200 characters. None of its parameters is marked AllowNull.
 */
using System;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
	/// <summary>
	/// APIName: cn.fennonex.api.traderefuse
	/// Description: 单笔订单拒绝退款
	/// </summary>
	[MireVoRequestAttribute(ApiName = "cn.fennonex.api.traderefuse",
							Description = "单笔订单拒绝退款",
							Notes = "")]
	public class TraderefuseRequest : MireVoRequest<TraderefuseResponse, TradeResponseStatusCode>
	{
		private string _UserId;
		private string _Token;
		/// <summary>
		/// Being Nullable, an unset type stays null rather than defaulting to 0. With MaxLength 1,
		/// a single-digit value such as 2 fits, while 10 would not.
		/// </summary>
		private Nullable<Int32> _Type;
		private string _Orderid;
		/// <summary>
		/// Paypass takes 6 to 16 characters and is flagged IsMD5, as in the agree request.
		/// </summary>
		private string _Paypass;
		/// <summary>
		/// Holds the refusal reason text. Its attribute allows 1 to 200 characters, the widest
		/// range among these parameters.
		/// </summary>
		private string _Explain;

		/// <summary>
		/// 参数UserId
		/// </summary>
		[MireVoRequestParameter(Name = "userid", dbType = typeof(string), MinLength = 1, MaxLength = 7, Description = "商户ID", String = "{0}")]
		public string UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		/// <summary>
		/// 参数Token
		/// </summary>
		[MireVoRequestParameter(Name = "token", dbType = typeof(string), MinLength = 16, MaxLength = 32, Description = "用户令牌", String = "{0}")]
		public string Token
		{
			get { return _Token; }
			set { _Token = value; }
		}

		/// <summary>
		/// 参数Type
		/// </summary>
		[MireVoRequestParameter(Name = "type", dbType = typeof(Nullable<Int32>), MinLength = 1, MaxLength = 1, Description = "退款类型", String = "{0}")]
		public Nullable<Int32> Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		/// <summary>
		/// 参数Orderid
		/// </summary>
		[MireVoRequestParameter(Name = "orderid", dbType = typeof(string), MinLength = 1, MaxLength = 32, Description = "订单流水号", String = "{0}")]
		public string Orderid
		{
			get { return _Orderid; }
			set { _Orderid = value; }
		}

		/// <summary>
		/// 参数Paypass
		/// </summary>
		[MireVoRequestParameter(Name = "paypass", dbType = typeof(string), MinLength = 6, MaxLength = 16, IsMD5 = true, Description = "支付密码", String = "{0}")]
		public string Paypass
		{
			get { return _Paypass; }
			set { _Paypass = value; }
		}

		/// <summary>
		/// 参数Explain
		/// </summary>
		[MireVoRequestParameter(Name = "explain", dbType = typeof(string), MinLength = 1, MaxLength = 200, Description = "退款原因", String = "{0}")]
		public string Explain
		{
			get { return _Explain; }
			set { _Explain = value; }
		}
	}
}
