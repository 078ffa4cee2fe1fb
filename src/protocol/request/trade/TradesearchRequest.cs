using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 查询当前用户的所有订单
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradesearch", "查询当前用户的所有订单", "")]
    public class TradesearchRequest : MireVoRequest<TradesearchResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户合作者身份ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId { get; set; }

        /// <summary>
        /// 動態令牌
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32)]
        public string Token { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [MireVoRequestParameter("status", typeof(int?), 1, 1)]
        public int? Status { get; set; }

        /// <summary>
        /// 买家会员账户，可为空
        /// </summary>
        [MireVoRequestParameter("buyer", typeof(string), 0, 30, AllowNull = true, NeedUrlEncode=true)]
        public string Buyer { get; set; }

        /// <summary>
        /// 卖家会员账户，可为空
        /// </summary>
        [MireVoRequestParameter("seller", typeof(string), 0, 30, AllowNull = true)]
        public string Seller { get; set; }

        /// <summary>
        /// 订单查询起始时间
        /// </summary>
        [MireVoRequestParameter("starttime", typeof(DateTime?), 16, 20, ParamFormat = "{0:G}")]
        public DateTime Starttime { get; set; }

        /// <summary>
        /// 订单查询结束时间
        /// </summary>
        [MireVoRequestParameter("endtime", typeof(DateTime?), 16, 20, ParamFormat = "{0:G}")]
        public DateTime Endtime { get; set; }

        /// <summary>
        /// 当前结果列表的页码
        /// </summary>
        [MireVoRequestParameter("page_no", typeof(int?), 1, 10)]
        public int? PageNo { get; set; }

        /// <summary>
        /// 订单id
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 0, 70, AllowNull = true)]
        public string OrderId { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        [MireVoRequestParameter("waresid", typeof(string), 0, 70, AllowNull = true)]
        public string Waresid { get; set; }

        /// <summary>
        /// 买家手机号
        /// </summary>
        [MireVoRequestParameter("mobile", typeof(string), 0, 70, AllowNull = true)]
        public string Mobile { get; set; }
    }
}
