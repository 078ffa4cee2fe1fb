/*
 * Status codes of the software replies, sharing 1 and 101 to 103 with the other reply enums.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 软件接口响应状态码
    /// </summary>
    public enum SoftResponseStatusCode
    {
        [MireVoResponseStatusCode(false, 1, "成功")]
        SUCCESS = 1,
        [MireVoResponseStatusCode(true, 101, "签名错误")]
        SIGN_ERROR = 101,
        [MireVoResponseStatusCode(true, 102, "参数错误")]
        PARAMETER_ERROR = 102,
        [MireVoResponseStatusCode(true, 103, "令牌已失效，请重新登录", TokenReset = true)]
        TOKEN_EXPIRED = 103,
        /// <summary>
        /// 501 is flagged true like the errors, though its text says the agreement is already
        /// signed.
        /// </summary>
        [MireVoResponseStatusCode(true, 501, "已签署软件分销协议")]
        ALREADY_SIGNED = 501
    }
}
