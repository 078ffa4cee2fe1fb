using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 单笔退款发表留言请求
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔退款发表留言", "publishmsg")]
    public class TraderefundPublishLeaveMessageRequest : MireVoRequest<TraderefundResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 服务商在接接呗的唯一标识
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }

        /// <summary>
        /// 通信密钥
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }

        /// <summary>
        /// 退款单的交易流水号
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid { get; set; }

        /// <summary>
        /// 留言类型
        /// 
        /// 可取值（0：仅咨询、1：协商一致退款、2：拒绝此次退款、3：协商退款）
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Type { get; set; }
        
        /// <summary>
        /// 留言描述
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200, "", "{0}", false, "", "", false, false, "")]
        public string Explain { get; set; }
    }
}
