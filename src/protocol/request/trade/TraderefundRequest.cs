/*
 * Declares the parameters for agreeing to a refund on one order, each mapped by attribute to a
 * wire name from userid to addr. It shares the base class, status code set and userid/token
 * declarations with the order detail request, but orderid here is not marked AllowNull. Paypass is
 * the only parameter marked IsMD5. The refund codes and the amount are nullable value types whose
 * attributes do not set AllowNull, while the logistics fields and addr do.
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
    /// 单笔订单同意退款
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔订单同意退款", "")]
    public class TraderefundRequest : MireVoRequest<TraderefundResponse, status.TradeResponseStatusCode>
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
        /// 我方的订单编号
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(String), 1, 32, "", "{0}", false, "", "")]
        public String Orderid
        { get; set; }

        /// <summary>
        /// 订单支付用户的密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(String), 6, 16, "", "{0}", false, "", "", IsMD5=true)]
        public String Paypass
        { get; set; }


        //退款类型
        [MireVoRequestParameter("type", typeof(System.Nullable<int>), 1, 1, "", "{0}", false, "", "")]
        public System.Nullable<int> Type
        { get; set; }

        //退款交易状态
        [MireVoRequestParameter("recstate", typeof(System.Nullable<int>), 1, 1, "", "{0}", false, "", "")]
        public System.Nullable<int> Recstate
        { get; set; }

        //退款收货状态
        [MireVoRequestParameter("retstate", typeof(System.Nullable<int>), 1, 1, "", "{0}", false, "", "")]
        public System.Nullable<int> Retstate
        { get; set; }

        //退款原因
        [MireVoRequestParameter("reason", typeof(System.Nullable<int>), 1, 1, "", "{0}", false, "", "")]
        public System.Nullable<int> Reason
        { get; set; }

        //退款金额
        [MireVoRequestParameter("amount", typeof(System.Nullable<double>), 1, 10, "", "{0}", false, "", "")]
        public System.Nullable<double> Amount
        { get; set; }

        //操作说明
        [MireVoRequestParameter("explain", typeof(String), 1, 200, "", "{0}", false, "", "")]
        public String Explain
        { get; set; }

        /// <summary>
        /// 物流公司代码
        /// </summary>
        [MireVoRequestParameter("company_code", typeof(String), 1, 10, "", "{0}", false, "", "",AllowNull = true)]
        public String CompanyCode
        { get;set; }

        /// <summary>
        /// 物流快递号(运单号)
        /// </summary>
        [MireVoRequestParameter("out_sid", typeof(String), 1, 30, "", "{0}", false, "", "", AllowNull = true)]
        public String OutId
        { get; set; }

        /// <summary>
        /// Addr carries the same AllowNull marking as company_code and out_sid, so all three may be
        /// left null together.
        /// </summary>
        [MireVoRequestParameter("addr", typeof(String), 1, 50, "", "{0}", false, "", "", AllowNull = true)]
        public String Addr
        { get; set; }

        /// <summary>
        /// Leaves all properties unset; callers assign them before the request is used.
        /// </summary>
        public TraderefundRequest()
        {
        }

    }
}
