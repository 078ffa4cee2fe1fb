/*
 * Declares the parameters of a refund-with-return-cargo request, sent as the returncargo action of
 * the traderefund API. It yields a TraderefundResponse with TradeResponseStatusCode statuses. Each
 * property is a plain pass-through whose attribute gives its wire name, type and settings. Only
 * company_code, out_sid and addr are marked AllowNull.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
	[MireVoRequest("cn.fennonex.api.traderefund", "单笔退款退货操作", "returncargo")]
	public class TraderefundReturnCargoRequest : MireVoRequest<TraderefundResponse, TradeResponseStatusCode>
	{
		private string _UserId;

		private string _Token;

		private string _Orderid;

		private string _Paypass;

		private int? _Type;

		private string _CompanyCode;

		private string _OutId;

		private string _Addr;

		[MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
		public string UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				_UserId = value;
			}
		}

		[MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
		public string Token
		{
			get
			{
				return _Token;
			}
			set
			{
				_Token = value;
			}
		}

		[MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
		public string Orderid
		{
			get
			{
				return _Orderid;
			}
			set
			{
				_Orderid = value;
			}
		}

		/// <summary>
		/// The password parameter is flagged IsMD5; the property itself stores whatever value is
		/// assigned.
		/// </summary>
		[MireVoRequestParameter("paypass", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
		public string Paypass
		{
			get
			{
				return _Paypass;
			}
			set
			{
				_Paypass = value;
			}
		}

		/// <summary>
		/// Type is nullable, so an unset value can be told apart from 0.
		/// </summary>
		[MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
		public int? Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
			}
		}

		/// <summary>
		/// This parameter and the two below set AllowNull = true; the other parameters leave it
		/// unset.
		/// </summary>
		[MireVoRequestParameter("company_code", typeof(string), 1, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
		public string CompanyCode
		{
			get
			{
				return _CompanyCode;
			}
			set
			{
				_CompanyCode = value;
			}
		}

		[MireVoRequestParameter("out_sid", typeof(string), 1, 30, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
		public string OutId
		{
			get
			{
				return _OutId;
			}
			set
			{
				_OutId = value;
			}
		}

		[MireVoRequestParameter("addr", typeof(string), 1, 50, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
		public string Addr
		{
			get
			{
				return _Addr;
			}
			set
			{
				_Addr = value;
			}
		}
	}
}
