/*
 * Declares the request for agreeing to a refund on one order, answered by a TradeagreeResponse
 * with a TradeResponseStatusCode status. Besides userid and token, it carries orderid, limited to
 * 1 to 32 characters, and paypass, limited to 6 to 16 characters and marked IsMD5 in its parameter
 * attribute.
 */
using System;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
	/// <summary>
	/// APIName: cn.fennonex.api.tradagree
	/// Description: 单笔订单同意退款
	/// </summary>
	[MireVoRequestAttribute(ApiName = "cn.fennonex.api.tradagree",
							Description = "单笔订单同意退款",
							Notes = "")]
	public class TradeagreeRequest : MireVoRequest<TradeagreeResponse, TradeResponseStatusCode>
	{
		private string _UserId;
		private string _Token;
		private string _Orderid;
		/// <summary>
		/// Holds the payment password exactly as the caller set it. The IsMD5 flag is on the
		/// Paypass property's attribute, not on this field, and its handling is left to the code
		/// that reads that attribute.
		/// </summary>
		private string _Paypass;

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
	}
}
