namespace cn.fennonex.desktop.fenxiao.service.utils.config
{
    /// <summary>
    /// 调用方提供的配置：服务地址与签名密钥
    /// </summary>
    public interface IConfigUtils
    {
        /// <summary>
        /// 服务根地址
        /// </summary>
        string BASEURL { get; }

        /// <summary>
        /// 服务名对应的地址
        /// </summary>
        string SERVICEURL(string serviceName);

        /// <summary>
        /// 签名密钥
        /// </summary>
        string GETKEY { get; }
    }
}
