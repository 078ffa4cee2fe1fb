/*
 * Reads two appSettings values on each access, without caching; a missing key yields null.
 */
using System.Configuration;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    /// <summary>
    /// 从应用程序配置（appSettings）读取的全局设置
    /// </summary>
    public static class GlobalConfigProvider
    {
        /// <summary>
        /// 淘宝授权服务器的主机名
        /// </summary>
        public static string MIREVO_CONFIG_TAOBAO_IP
        {
            get { return ConfigurationManager.AppSettings["MIREVO_CONFIG_TAOBAO_IP"]; }
        }

        /// <summary>
        /// 淘宝TOP网关地址（appSettings 的 TAOBAO_API_URL）
        /// </summary>
        public static string MIREVO_CONFIG_TAOBAO_API_URL
        {
            // The key read here is TAOBAO_API_URL, not the property's own name as in the host-name
            // property above.
            get { return ConfigurationManager.AppSettings["TAOBAO_API_URL"]; }
        }
    }
}
