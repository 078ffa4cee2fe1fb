/*
 * Describes the cn.fennonex.api.traderflist call that lists refund records. It sends three string
 * parameters, userid, token and orderid, declared with MireVoRequestParameter, and the reply is
 * read as TraderflistResponse with TradeResponseStatusCode as its status type.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    ///<summary>
    ///查看退款信息列表
    ///</summary>
    [MireVoRequest("cn.fennonex.api.traderflist", "查看退款信息列表", "")]
    public class TraderflistRequest : MireVoRequest<response.trade.TraderflistResponse, TradeResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get;
            set;
        }

        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get;
            set;
        }

        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get;
            set;
        }
    }
}
