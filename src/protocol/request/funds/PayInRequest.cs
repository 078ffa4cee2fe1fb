using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    /// <summary>
    /// 表示支付宝为平台储值请求
    /// </summary>
    [MireVoRequest("cn.fennonex.api.payin", "用支付宝为平台储值", "")]
    public class PayInRequest : MireVoRequest<PayInResponse, FundsResponseStatusCode>
    {
        /// <summary>
        /// 获取或设置用户ID
        /// </summary>
        [
        MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")
        ]
        public string UserId { get; set; }

        /// <summary>
        /// 获取或设置用户验证标识
        /// </summary>
        [
        MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")
        ]
        public string Token { get; set; }

        /// <summary>
        /// 获取或设置充值金额
        /// </summary>
        [
        MireVoRequestParameter("amount", typeof(double?), 1, 7, "", "{0}")
        ]
        public double? Amount { get; set; }

        /// <summary>
        /// 获取或设置充值类别
        /// </summary>
        [
        MireVoRequestParameter("paytype", typeof(int), 1, 1, "", "{0}")
        ]
        public int PayType { get; set; }

        /// <summary>
        /// 获取或设置银行代码
        /// </summary>
        [
        MireVoRequestParameter("bankcode", typeof(string), 3, 5, "", "{0}", AllowNull = true)
        ]
        public string BankCode { get; set; }
    }
}
