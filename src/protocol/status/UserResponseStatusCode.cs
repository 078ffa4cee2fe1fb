/*
 * Status codes of the user replies: the shared 1 and 101 to 103, then account errors from 201 to
 * 204.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.status
{
    /// <summary>
    /// 用户接口响应状态码
    /// </summary>
    public enum UserResponseStatusCode
    {
        [MireVoResponseStatusCode(false, 1, "成功")]
        SUCCESS = 1,
        [MireVoResponseStatusCode(true, 101, "签名错误")]
        SIGN_ERROR = 101,
        [MireVoResponseStatusCode(true, 102, "参数错误")]
        PARAMETER_ERROR = 102,
        /// <summary>
        /// As in the other reply enums, only 103 sets TokenReset, and its text asks the user to log
        /// in again.
        /// </summary>
        [MireVoResponseStatusCode(true, 103, "令牌已失效，请重新登录", TokenReset = true)]
        TOKEN_EXPIRED = 103,
        [MireVoResponseStatusCode(true, 201, "用户不存在")]
        USER_NOT_EXIST = 201,
        [MireVoResponseStatusCode(true, 202, "密码错误")]
        PASSWORD_ERROR = 202,
        [MireVoResponseStatusCode(true, 203, "用户名已存在")]
        USER_EXISTS = 203,
        [MireVoResponseStatusCode(true, 204, "支付密码错误")]
        PAYPASS_ERROR = 204
    }
}
