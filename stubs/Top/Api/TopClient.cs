// Stand-in for the Taobao TOP SDK (Top.Api), written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Top.Api.Util;

namespace Top.Api
{
    /// <summary>
    /// TOP客户端
    /// </summary>
    public interface ITopClient
    {
        /// <summary>
        /// 以用户会话执行请求
        /// </summary>
        T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse;
    }

    /// <summary>
    /// TOP请求
    /// </summary>
    public interface ITopRequest<T> where T : TopResponse
    {
        string GetApiName();
        IDictionary<string, string> GetParameters();
        void Validate();
    }

    /// <summary>
    /// 带文件参数的TOP请求
    /// </summary>
    public interface ITopUploadRequest<T> : ITopRequest<T> where T : TopResponse
    {
        IDictionary<string, FileItem> GetFileParameters();
    }

    /// <summary>
    /// TOP响应；错误答复 error_response 的 code/msg/sub_code/sub_msg 读入错误字段
    /// </summary>
    public abstract class TopResponse
    {
        [XmlElement("code")]
        public string ErrCode { get; set; }

        [XmlElement("msg")]
        public string ErrMsg { get; set; }

        [XmlElement("sub_code")]
        public string SubErrCode { get; set; }

        [XmlElement("sub_msg")]
        public string SubErrMsg { get; set; }

        /// <summary>
        /// 有错误码即为出错
        /// </summary>
        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrCode); }
        }
    }

    /// <summary>
    /// 签名并POST请求到网关，把XML答复解析为响应类
    /// </summary>
    public class DefaultTopClient : ITopClient
    {
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
        {
            try
            {
                request.Validate();
            }
            catch (ArgumentException e)
            {
                // 缺少必填参数不发请求，作为错误40答复
                T error = Activator.CreateInstance<T>();
                // The real client catches the SDK's own TopException from Validate and copies that
                // exception's code into the answer. This stub catches ArgumentException and always
                // sets 40, the real SDK's code for a missing argument.
                error.ErrCode = "40";
                error.ErrMsg = e.Message;
                return error;
            }
            TopDictionary parameters = new TopDictionary();
            parameters.Add("method", request.GetApiName());
            parameters.Add("app_key", appKey);
            parameters.Add("session", session);
            parameters.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            parameters.Add("v", "2.0");
            parameters.Add("format", "xml");
            parameters.Add("sign_method", "md5");
            parameters.AddAll(request.GetParameters());
            parameters.Add("sign", TopUtils.SignTopRequest(parameters, appSecret));
            ITopUploadRequest<T> upload = request as ITopUploadRequest<T>;
            string body = Post(parameters, upload == null ? null : upload.GetFileParameters());
            using (XmlReader reader = XmlReader.Create(new StringReader(body)))
            {
                // 根元素是 xxx_response 或 error_response
                reader.MoveToContent();
                // The raw reply text is dropped. The real SDK keeps it in the response's Body
                // property, which this stub's TopResponse does not have.
                return (T)GetSerializer(typeof(T), reader.LocalName).Deserialize(reader);
            }
        }

        private static XmlSerializer GetSerializer(Type type, string root)
        {
            string key = type.FullName + "/" + root;
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, new XmlRootAttribute(root));
                    serializers.Add(key, serializer);
                }
                return serializer;
            }
        }

        /// <summary>
        /// 无文件时表单编码，有文件时 multipart/form-data
        /// </summary>
        private string Post(IDictionary<string, string> parameters, IDictionary<string, FileItem> files)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(serverUrl);
            req.Method = "POST";
            MemoryStream data = new MemoryStream();
            if (files == null || files.Count == 0)
            {
                req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                StringBuilder query = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in parameters)
                {
                    query.Append(query.Length == 0 ? "" : "&").Append(kv.Key).Append('=').Append(Uri.EscapeDataString(kv.Value));
                }
                Write(data, query.ToString());
            }
            else
            {
                string boundary = DateTime.Now.Ticks.ToString("x");
                req.ContentType = "multipart/form-data;charset=utf-8;boundary=" + boundary;
                foreach (KeyValuePair<string, string> kv in parameters)
                {
                    WritePart(data, boundary, kv.Key, null, Encoding.UTF8.GetBytes(kv.Value));
                }
                foreach (KeyValuePair<string, FileItem> kv in files)
                {
                    WritePart(data, boundary, kv.Key, kv.Value.FileName, kv.Value.Content);
                }
                Write(data, "--" + boundary + "--\r\n");
            }
            using (Stream stream = req.GetRequestStream())
            {
                data.WriteTo(stream);
            }
            using (WebResponse rsp = req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static void WritePart(Stream stream, string boundary, string name, string fileName, byte[] content)
        {
            Write(stream, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\""
                + (fileName == null ? "" : "; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream") + "\r\n\r\n");
            stream.Write(content, 0, content.Length);
            Write(stream, "\r\n");
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
