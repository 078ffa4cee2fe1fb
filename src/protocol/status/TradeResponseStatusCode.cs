/*
 * Status codes of the order replies: the shared 1 and 101 to 103, then order-specific errors from
 * 301 to 307.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 订单接口响应状态码
    /// </summary>
    public enum TradeResponseStatusCode
    {
        [MireVoResponseStatusCode(false, 1, "成功")]
        SUCCESS = 1,
        [MireVoResponseStatusCode(true, 101, "签名错误")]
        SIGN_ERROR = 101,
        [MireVoResponseStatusCode(true, 102, "参数错误")]
        PARAMETER_ERROR = 102,
        [MireVoResponseStatusCode(true, 103, "令牌已失效，请重新登录", TokenReset = true)]
        TOKEN_EXPIRED = 103,
        [MireVoResponseStatusCode(true, 301, "订单不存在")]
        ORDER_NOT_EXIST = 301,
        [MireVoResponseStatusCode(true, 302, "订单状态不允许该操作")]
        ORDER_STATUS_ERROR = 302,
        /// <summary>
        /// The user reply enum gives the same pay-password text as 204, so a caller must compare
        /// against the enum of the service it called.
        /// </summary>
        [MireVoResponseStatusCode(true, 303, "支付密码错误")]
        PAYPASS_ERROR = 303,
        [MireVoResponseStatusCode(true, 304, "余额不足")]
        BALANCE_NOT_ENOUGH = 304,
        /// <summary>
        /// The goods reply enum gives this same text as 401.
        /// </summary>
        [MireVoResponseStatusCode(true, 305, "商品不存在")]
        WARES_NOT_EXIST = 305,
        [MireVoResponseStatusCode(true, 306, "库存不足")]
        STOCK_NOT_ENOUGH = 306,
        [MireVoResponseStatusCode(true, 307, "优惠券无效")]
        COUPON_INVALID = 307
    }
}
