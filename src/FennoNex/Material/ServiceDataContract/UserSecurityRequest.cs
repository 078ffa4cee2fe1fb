namespace FennoNex.Material.ServiceDataContract
{
    /// <summary>
    /// 需要用户身份的请求的基类
    /// </summary>
    public class UserSecurityRequest
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        public string Token { get; set; }
    }
}
