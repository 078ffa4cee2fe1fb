using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 单笔订单拒绝退款
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefuse", "单笔订单拒绝退款", "publishmsg")]
    public class TraderefusePublishLeaveMessageRequest : MireVoRequest<TraderefuseResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户合作者身份ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId { get; set; }

        /// <summary>
        /// 动态令牌
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32)]
        public string Token { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1)]
        public int? Type { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32)]
        public string Orderid { get; set; }

        /// <summary>
        /// 买家提交内容
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200)]
        public string Explain { get; set; }
    }
}
