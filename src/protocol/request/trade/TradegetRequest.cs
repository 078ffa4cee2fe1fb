/*
 * Declares the parameters of the single-order detail call, each property mapped by its attribute
 * to a wire name such as userid or token. The base class's type arguments pair this request with
 * TradegetResponse and the trade status code set. Only orderid and tid are marked AllowNull, so
 * either may be left unset.
 */
using System;

using md5 = FennoNex.Common.Util.MD5Util;
using FennoNex.Common.FennoNexException;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;


namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 查看单笔订单详情
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradeget", "查看单笔订单详情", "")]
    public class TradegetRequest : MireVoRequest<TradegetResponse, status.TradeResponseStatusCode>
    {
        /// <summary>
        /// 返回用户的UserId
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7, "", "{0}", false, "", "")]
        public String UserId
        { get; set; }


        /// <summary>
        /// 批一次性登录临时令牌，在"教贝"登录接口上动态获得，实现一次性操作用户验证。
        /// </summary>
        [MireVoRequestParameter("token", typeof(String), 16, 32, "", "{0}", false, "", "")]
        public String Token
        { get; set; }

        /// <summary>
        /// 我方的订单编号（orderid或tid二选一,优先orderid）
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(String), 1, 32, "", "{0}", false, "", "",AllowNull=true)]
        public String Orderid
        { get; set; }

        /// <summary>
        /// 第三方交易成功的编号（orderid或tid二选一,优先orderid）
        /// </summary>
        [MireVoRequestParameter("tid", typeof(String), 1, 32, "", "{0}", false, "", "",AllowNull=true)]
        public String Tid
        { get; set; }

        /// <summary>
        /// Leaves every property null; callers fill UserId, Token and one order key before use.
        /// </summary>
        public TradegetRequest()
        {
        }

    }
}
