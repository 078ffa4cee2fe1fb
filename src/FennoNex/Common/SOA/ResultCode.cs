namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 结果代码
    /// </summary>
    public enum ResultCode
    {
        /// <summary>成功</summary>
        Success = 0,
        /// <summary>业务规则不满足</summary>
        Failure = 1,
        /// <summary>签名错误</summary>
        SignError = 2,
        /// <summary>未知的请求类型</summary>
        UnknownRequestType = 3,
        /// <summary>服务端异常</summary>
        ServerError = 4
    }
}
