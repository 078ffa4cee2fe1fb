using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 查询订单是否下单和商品是否匹配
    /// </summary>
    [MireVoRequest("cn.fennonex.api.itemquerybyid", "查询订单是否下单和商品是否匹配")]
    public class ItemQueryByidRequest : MireVoRequest<ItemQueryByidResponse, TradeResponseStatusCode>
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
        /// 交易id，交易id和第三方交易编号至少填一个;多个交易id用逗号分割(最多50个订单号)
        /// </summary>
        [MireVoRequestParameter("tids", typeof(string), 0, 2000, AllowNull = true, IsMD5 = false)]
        public string Tid { get; set; }

        /// <summary>
        /// 第三方交易编号，交易id和第三方交易编号至少填一个;多个用逗号分割
        /// </summary>
        [MireVoRequestParameter("outer_ids", typeof(string), 0, 2000, AllowNull = true, IsMD5 = false)]
        public string Out_id { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        [MireVoRequestParameter("num_iids", typeof(string), 0, 2000, IsMD5 = false)]
        public string Num_iid { get; set; }

        #endregion
    }
}
