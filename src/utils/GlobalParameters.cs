/*
 * Holds app-wide constants for Taobao access: app credentials and URLs, some of them built from
 * values in GlobalConfigProvider when the class is first used.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    /// <summary>
    /// 用于存储一些系统的全局变量，系统中哪里需要都可以通过GlobalParameters.xxx去访问。
    /// </summary>
    public static class GlobalParameters
    {
        /// <summary>
        /// 淘宝app的secret
        /// </summary>
        public const string MIREVO_TAOBAO_APPSECRET = "YOUR_TAOBAO_APP_SECRET";

        /// <summary>
        /// 淘宝APPKEY
        /// </summary>
        public const string MIREVO_TAOBAO_APPKEY = "YOUR_TAOBAO_APP_KEY";

        /// <summary>
        /// 通过淘宝active的app获取sessionkey
        /// </summary>
        public readonly static string TAOBAO_GETSESSION_URL = String.Format("https://{0}.galvarel.com/taobao_open/top/getAuthToken.do", GlobalConfigProvider.MIREVO_CONFIG_TAOBAO_IP);

        /// <summary>
        /// The host part is taken from the same configured value as the session URL above.
        /// </summary>
        public readonly static string TAOBAO_FALLBACK_URL_HEAD = String.Format(@"https://{0}.galvarel.com:442/taobao-fwgw-fenxiao", GlobalConfigProvider.MIREVO_CONFIG_TAOBAO_IP);

        /// <summary>
        /// Uses the API URL from configuration when it is non-null; otherwise falls back to
        /// Taobao's fixed REST gateway address.
        /// </summary>
        public readonly static string TAOBAO_API_URL = GlobalConfigProvider.MIREVO_CONFIG_TAOBAO_API_URL ?? String.Format("https://gw.api.taobao.com/router/rest");
    }
}
