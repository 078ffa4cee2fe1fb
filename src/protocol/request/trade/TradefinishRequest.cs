using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 单笔订单确认收货
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradefinish", "单笔订单确认收货")]
    public class TradefinishRequest : MireVoRequest<TradefinishResponse, TradeResponseStatusCode>
    {
        #region 请求参数

        /// <summary>
        /// 用户id
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, IsMD5 = false)]
        public string UserId { get; set; }
        /// <summary>
        /// 登录成功后系统会返回token
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, IsMD5 = false)]
        public string Token { get; set; }
        /// <summary>
        /// 订单id。单笔交易的订单编号
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, IsMD5 = false)]
        public string Orderid { get; set; }
        /// <summary>
        /// 支付密码。如果设置过手势密码那么可以用手势密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, IsMD5 = true)]
        public string Paypass { get; set; }

        #endregion
    }
}
