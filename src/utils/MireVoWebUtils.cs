/*
 * Wraps HttpWebRequest for GET calls and signed POST calls, and returns the replies as text. DoGet
 * and DoPost add the parameters encoded by BuildQuery, create the request through GetWebRequest,
 * and choose a decoding from the reply's charset. They then hand the reply to GetResponseAsString,
 * which unzips gzip bodies and closes the reply. DoPost first calls GetSignParas, which adds an
 * MD5 sign computed over the sorted parameters followed by the key. The Timeout value, 100 seconds
 * unless changed, is copied into each request built afterwards. Static helpers parse query
 * strings, URL-encode single values and pass fallback URLs to TopUtils.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Top.Api;
using Top.Api.Util;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    public sealed class MireVoWebUtils
    {
        private int _timeout;

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public MireVoWebUtils()
        {
            // The value is in milliseconds, as HttpWebRequest.Timeout expects. GetWebRequest
            // copies it into each new request, so a later change does not reach requests already
            // built.
            _timeout = 100000; // 默认超时：100秒
        }

        #region 远程访问，辅助方法

        /// <summary>
        /// 生成Get请求字符串
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <param name="parameters">请求参数字典</param>
        /// <returns></returns>
        public string BuildGetUrl(string url, IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                // 已经存在参数，可以直接添加新参数，以&开头
                url += url.Contains("?") ? "&" : "?";
                url += BuildQuery(parameters);
            }
            return url;
        }

        /// <summary>
        /// 生成UrlEncode之后的Form Data
        /// </summary>
        /// <param name="parameters">请求参数字典</param>
        /// <returns></returns>
        public static string BuildQuery(IDictionary<String, String> parameters)
        {
            StringBuilder postData = new StringBuilder();
            IEnumerator<KeyValuePair<String, String>> i = parameters.GetEnumerator();
            Boolean hasParam = false;
            while (i.MoveNext())
            {
                // A pair with an empty key or empty value is dropped entirely, so {a: "1", b: ""}
                // yields a=1. Only values are escaped; keys are appended as given.
                if (string.IsNullOrEmpty(i.Current.Key) || string.IsNullOrEmpty(i.Current.Value))
                    continue;
                // hasParam places '&' only between kept pairs, never before the first one, even
                // when earlier pairs were skipped.
                if (hasParam)
                {
                    postData.Append("&");
                }
                hasParam = true;
                postData.Append(i.Current.Key);
                postData.Append("=");
                // Uri.EscapeDataString turns "a b&c" into a%20b%26c, so spaces become %20 rather
                // than '+'.
                postData.Append(Uri.EscapeDataString(i.Current.Value));
            }
            return postData.ToString();
        }
        #endregion

        #region 远程访问，核心方法

        /// <summary>
        /// 执行HTTP GET请求。
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="parameters">请求参数</param>
        /// <returns>HTTP响应</returns>
        public string DoGet(string url, IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                // 已经存在参数，可以直接添加新参数，以&开头
                url += url.Contains("?") ? "&" : "?";
                url += BuildQuery(parameters);
            }

            HttpWebRequest req = GetWebRequest(url, Constants.METHOD_GET);
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            // GetResponse throws a WebException for an error status or a timeout, before any
            // decoding is chosen.
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            // The response text is decoded with the charset the server declares. A charset that
            // GetEncoding does not know closes the response before the exception leaves.
            Encoding encoding;
            try
            {
                encoding = Encoding.GetEncoding(rsp.CharacterSet);
            }
            catch
            {
                rsp.Close();
                throw;
            }
            // GetResponseAsString takes over rsp and closes it, whether reading succeeds or fails.
            return GetResponseAsString(rsp, encoding);
        }

        /// <summary>
        /// 执行HTTP POST请求。
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="parameters">请求参数</param>
        /// <returns>HTTP响应</returns>
        public string DoPost(string url, Dictionary<string, string> parameters, string key)
        {
            //生成验签
            IDictionary<string, string> signParas = GetSignParas(parameters, key);
            // signParas is a copy of the caller's dictionary with "sign" added, so the caller's
            // dictionary can be posted again.
            HttpWebRequest req = GetWebRequest(url, Constants.METHOD_POST);
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            // 把参数值转为UTF-8格式
            byte[] data = Encoding.UTF8.GetBytes(BuildQuery(signParas));
            // The body is written and its stream closed before GetResponse is called for the
            // reply.
            Stream reqStream = req.GetRequestStream();
            reqStream.Write(data, 0, data.Length);
            reqStream.Close();

            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            // A reply with no charset stops here, before GetEncoding, and the response is closed
            // first. The message shows the URL and the body without sign.
            Encoding encoding;
            try
            {
                if (string.IsNullOrEmpty(rsp.CharacterSet))
                {
                    throw new InvalidDataException(string.Format("rsp.CharacterSet为空。url={0},body={1}", url, BuildQuery(parameters)));
                }
                encoding = Encoding.GetEncoding(rsp.CharacterSet);
            }
            catch
            {
                rsp.Close();
                throw;
            }
            return GetResponseAsString(rsp, encoding);
        }
        #endregion

        /// <summary>
        /// 将HTTP响应的流按照指定字符编码转换成字符串，并且按需进行解压缩。
        /// </summary>
        /// <param name="rsp">Web响应</param>
        /// <param name="encoding">字符编码</param>
        /// <returns>字符串</returns>
        public string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            // Both start as null so the finally block closes only what was actually opened before
            // a failure.
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                //按需进行解压缩
                if (rsp.Headers.AllKeys.Contains(Constants.CONTENT_ENCODING) && rsp.Headers[Constants.CONTENT_ENCODING].ToLower() == Constants.CONTENT_ENCODING_GZIP)
                {
                    // This GZipStream owns the inner stream, so closing it later also closes the
                    // response stream.
                    stream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress);
                }

                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
                // Closing reader, stream and reply in turn does no harm when one was already
                // closed through another. rsp is closed even if reading threw.
                if (rsp != null) rsp.Close();
            }
        }

        /// <summary>
        /// 创建WebRequest对象。
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <param name="method">请求方法</param>
        /// <returns>WebRequest对象</returns>
        public HttpWebRequest GetWebRequest(string url, string method)
        {
            #region 创建Web访问对象
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            #endregion

            // With Expect100Continue off, a POST body is sent along with the headers instead of
            // after a 100 Continue reply. The setting lives on the ServicePoint that requests to
            // the same host share.
            req.ServicePoint.Expect100Continue = false;

            // 必须设置Method属性，否则会被认为是GET请求
            req.Method = method;

            req.KeepAlive = true;
            req.UserAgent = "Mozilla/4.0(compatible;MSIE 6.0;Windows NT 5.1;"
                                 + "Maxthon 2.0)";
            // Asks the server for the same encoding that GetResponseAsString decompresses.
            req.Headers.Add(Constants.ACCEPT_ENCODING, Constants.CONTENT_ENCODING_GZIP);

            req.Timeout = _timeout;
            return req;
        }

        /// <summary>
        /// 从URL全内容（包含域名+路径+?+查询字符串+#+锚点）中获取参数值键值对。
        /// </summary>
        /// <param name="uri">URL全内容</param>
        /// <returns>参数值键值对</returns>
        public static Dictionary<string, string> GetQueryParametersFromUri(Uri uri)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // Only the query string is read, so the first key does not carry the address before
            // '?'. Values are kept as they appear in the URI, without URL decoding.
            Regex re = new Regex(@"([^?=&]+)=([^&]*)");
            // uri.Query begins with '?', which the pattern keeps out of keys. For "?a=1&b&c=", the
            // pattern gives a→1 and c→empty, and b is skipped. A repeated key such as "?a=1&a=2"
            // makes Add throw ArgumentException.
            MatchCollection mc = re.Matches(uri.Query);
            foreach (Match m in mc)
            {
                parameters.Add(m.Groups[1].Value, m.Groups[2].Value);
            }
            return parameters;
        }

        /// <summary>
        /// 验证请求响应是否遭到篡改。
        ///淘宝分配给应用的AppSecret。
        /// </summary>
        /// <param name="uri">Fallback URL</param>
        /// <returns>验证结果</returns>
        public static Boolean ValidateFallbackUrl(Uri uri)
        {
            // Passes the full absolute URI, query included, to TopUtils.VerifyTopResponse and
            // returns its result.
            return TopUtils.VerifyTopResponse(uri.AbsoluteUri, "YOUR_APP_SECRET");
        }

        /// <summary>
        /// 对响应签名验证通过的请求URL进行解析，获得原始请求参数。
        /// </summary>
        /// <param name="url">Fallback URL</param>
        /// <returns>原始请求参数Map</returns>
        public static Dictionary<string, string> DecodeTopParameters(Uri url)
        {
            // The query must contain the key Constants.TOP_PARAM, or the indexer throws
            // KeyNotFoundException. The as cast yields null if the decoder returns a different
            // dictionary type.
            return TopUtils.DecodeTopParams(
                GetQueryParametersFromUri(url)[Constants.TOP_PARAM],
                Encoding.UTF8) as Dictionary<string, string>;
        }

        /// <summary>
        /// 对参数值进行Url编码
        /// </summary>
        /// <param name="originalParam">原参数值</param>
        /// <returns>Url编码之后的字符串</returns>
        public static string EncodeParameter(string originalParam)
        {
            // HttpUtility.UrlEncode writes spaces as '+', unlike the %20 that BuildQuery produces.
            return HttpUtility.UrlEncode(originalParam);
        }

        #region 签名相关方法

        /// <summary>
        /// Sorts the keys and skips null or empty values and the keys sign and signtype. It joins
        /// the rest as k=v with '&amp;', appends the key directly, hashes the text as UTF-8 and
        /// lower-cases the result. For {b: "2", a: "1", sign: "x"} and key K, the hashed text is
        /// a=1&amp;b=2K. Values are hashed unescaped, while BuildQuery escapes them in the body.
        /// </summary>
        private IDictionary<string, string> GetSignParas(Dictionary<string, string> paras, string key)
        {
            StringBuilder sb = new StringBuilder();
            ArrayList akeys = new ArrayList(paras.Keys);
            // ArrayList.Sort uses the default comparer, so keys follow the current culture's
            // string order rather than ordinal order.
            akeys.Sort();

            foreach (string k in akeys)
            {
                string v = paras[k];
                if (v != null && "".CompareTo(v) != 0
                    && "sign".CompareTo(k) != 0
                    && "signtype".CompareTo(k) != 0
                    )
                {
                    sb.Append(k + "=" + v + "&");
                }
            }
            // Removes the trailing '&'. When no pair is kept, the hashed text is the key alone.
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }


            sb.Append(key);
            string sign = GetMD5(sb.ToString(), "UTF-8").ToLower();
            // If paras already holds a sign key, the Add below throws ArgumentException.
            Dictionary<string, string> signParas = new Dictionary<string, string>(paras);
            signParas.Add("sign", sign);
            return signParas;
        }

        /// <summary>
        /// MD5 摘要算法(支持中文,与UTF-8编码无关)
        /// </summary>
        /// <param name="encypStr">输入文本</param>
        /// <param name="charset">输入文本编码方式(UTF-8,GBK,GB2312)</param>
        /// <returns>摘要文本</returns>
        public static string GetMD5(string encypStr, string charset)
        {
            string retStr;
            System.Security.Cryptography.MD5CryptoServiceProvider m5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            //创建md5对象
            byte[] inputBye;

            //使用指定编码方式把字符串转化为字节数组，失败时使用GB2312．
            try
            {
                inputBye = Encoding.GetEncoding(charset).GetBytes(encypStr);
            }
            catch (Exception)
            {
                inputBye = Encoding.GetEncoding("GB2312").GetBytes(encypStr);
            }
            byte[] outputBye = m5.ComputeHash(inputBye);

            // BitConverter yields text like 0A-1B-…. Dropping the dashes and upper-casing gives 32
            // hex digits, which GetSignParas then lower-cases.
            retStr = System.BitConverter.ToString(outputBye);
            retStr = retStr.Replace("-", "").ToUpper();
            return retStr;
        }
        #endregion
    }
}
