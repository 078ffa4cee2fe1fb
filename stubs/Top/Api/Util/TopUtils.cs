// Stand-in for the Taobao TOP SDK (Top.Api.Util), written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Top.Api.Util
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constants
    {
        public const string METHOD_GET = "GET";
        public const string METHOD_POST = "POST";
        public const string ACCEPT_ENCODING = "Accept-Encoding";
        public const string CONTENT_ENCODING = "Content-Encoding";
        public const string CONTENT_ENCODING_GZIP = "gzip";

        /// <summary>
        /// 回调URL中携带原始参数（Base64）的键
        /// </summary>
        public const string TOP_PARAM = "top_parameters";
    }

    /// <summary>
    /// 请求参数校验
    /// </summary>
    public static class RequestValidator
    {
        /// <summary>
        /// null 或空串时抛出 ArgumentException
        /// </summary>
        public static void ValidateRequired(string name, object value)
        {
            if (value == null || "".Equals(value))
            {
                // The real SDK throws its TopException with code 40 here. This stub throws
                // ArgumentException, which only DefaultTopClient.Execute turns back into an error
                // answer; any other caller gets the exception itself.
                throw new ArgumentException("client-error:Missing required arguments:" + name);
            }
        }
    }

    /// <summary>
    /// 上传的文件
    /// </summary>
    public class FileItem
    {
        public FileItem(string fileName, byte[] content)
        {
            FileName = fileName;
            Content = content;
        }

        public string FileName { get; private set; }

        public byte[] Content { get; private set; }
    }

    /// <summary>
    /// TOP签名与回调参数工具
    /// </summary>
    public static class TopUtils
    {
        /// <summary>
        /// 验证回调URL：top_sign 等于 Base64(MD5(top_appkey + top_parameters + top_session + appSecret))
        /// </summary>
        public static bool VerifyTopResponse(string callbackUrl, string appSecret)
        {
            int start = callbackUrl.IndexOf('?');
            IDictionary<string, string> query = ParseQuery(start < 0 ? "" : callbackUrl.Substring(start + 1).Split('#')[0]);
            string sign;
            if (!query.TryGetValue("top_sign", out sign))
            {
                return false;
            }
            string text = Get(query, "top_appkey") + Get(query, Constants.TOP_PARAM) + Get(query, "top_session") + appSecret;
            return Convert.ToBase64String(Md5(text)) == sign;
        }

        /// <summary>
        /// 解出 top_parameters（可仍为URL编码）：Base64 按 encoding 解码后的 k=v&amp;k=v
        /// </summary>
        public static IDictionary<string, string> DecodeTopParams(string topParams, Encoding encoding)
        {
            return ParseQuery(encoding.GetString(Convert.FromBase64String(Uri.UnescapeDataString(topParams))));
        }

        /// <summary>
        /// MD5(secret + 按键名排序的非空 键值 串接 + secret)，大写十六进制
        /// </summary>
        internal static string SignTopRequest(IDictionary<string, string> parameters, string secret)
        {
            StringBuilder text = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> kv in new SortedDictionary<string, string>(parameters, StringComparer.Ordinal))
            {
                if (!string.IsNullOrEmpty(kv.Value))
                {
                    text.Append(kv.Key).Append(kv.Value);
                }
            }
            text.Append(secret);
            return BitConverter.ToString(Md5(text.ToString())).Replace("-", "");
        }

        private static byte[] Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }

        private static string Get(IDictionary<string, string> query, string key)
        {
            string value;
            return query.TryGetValue(key, out value) ? value : "";
        }

        private static IDictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in query.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                {
                    result[pair.Substring(0, i)] = Uri.UnescapeDataString(pair.Substring(i + 1));
                }
            }
            return result;
        }
    }
}
