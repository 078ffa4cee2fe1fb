/*
 * Request type for shipping a single order ("cn.fennonex.api.tradesend"), answered by
 * TradesendResponse with TradeResponseStatusCode. On each property, the MireVoRequestParameter
 * attribute gives the wire key, the type and the allowed length range.
 */
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    [MireVoRequest("cn.fennonex.api.tradesend",
        "单笔订单发货",
        "")]
    public class TradesendRequest : MireVoRequest<TradesendResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId
        {
            // Sent as "userid" with length 1 to 7. By the attribute constructor's defaults, null
            // is not allowed and the value is not URL-encoded.
            get;
            set;
        }

        /// <summary>
        /// 会话秘钥
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32)]
        public string Token
        {
            get;
            set;
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 5, 32)]
        public string Orderid
        {
            get;
            set;
        }

        ///<summary>
        /// 运单号
        ///</summary>
        [MireVoRequestParameter("out_sid", typeof(string), 1, 30)]
        public string Outsid
        {
            get;
            set;
        }

        /// <summary>
        /// 物流公司编码
        /// </summary>
        [MireVoRequestParameter("company_code", typeof(string), 1, 10, NeedUrlEncode = true)]
        public string CompanyCode
        {
            // Sent as "company_code" with length 1 to 10. It is the only property here that sets
            // NeedUrlEncode.
            get;
            set;
        }

    }
}
