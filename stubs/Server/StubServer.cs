// Back-end stand-in (stubs/Server): stands in for the SOAP service (WSAgent), the MireVo HTTP API
// and the Taobao TOP gateway. One HttpListener, one in-memory Store.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using FennoNex.Common.SOA;
using FennoNex.Common.Util;

namespace StubServer
{
    /// <summary>
    /// 后端服务替身。路径 /mirevo/服务全名 为 MireVo，/router/rest 为 TOP，其余为 SOAP。
    /// 处理方法写在本分部类的其他文件里，带 [Soap]/[MireVo]/[Top] 特性，构造时按特性收集；
    /// 处理方法在 lock (Store) 内逐个执行。
    /// </summary>
    public partial class StubServer : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:18080/";

        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private static readonly XNamespace Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly Dictionary<Type, Dictionary<string, MethodInfo>> handlers = new Dictionary<Type, Dictionary<string, MethodInfo>>
        {
            { typeof(SoapAttribute), new Dictionary<string, MethodInfo>() },
            { typeof(MireVoAttribute), new Dictionary<string, MethodInfo>() },
            { typeof(TopAttribute), new Dictionary<string, MethodInfo>() }
        };

        private HttpListener listener;

        public StubServer()
        {
            Store = new Store();
            SignKey = ConfigurationManager.AppSettings["SIGN_KEY"] ?? "YOUR_SIGN_KEY";
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (HandlerAttribute a in m.GetCustomAttributes(typeof(HandlerAttribute), false))
                {
                    handlers[a.GetType()].Add(a.Name, m);
                }
            }
        }

        /// <summary>内存数据</summary>
        public Store Store { get; private set; }

        /// <summary>SOAP 签名密钥（设置 SIGN_KEY）</summary>
        public string SignKey { get; set; }

        public static void Main(string[] args)
        {
            new StubServer().Start(args.Length > 0 ? args[0] : DefaultPrefix);
            Console.WriteLine("StubServer: " + (args.Length > 0 ? args[0] : DefaultPrefix));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 在指定前缀上开始监听
        /// </summary>
        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// MireVo 签名校验钩子（由 MireVo 一方实现）：置 refusal 为应答XML即拒绝请求
        /// </summary>
        partial void CheckMireVo(string service, IDictionary<string, string> form, ref string refusal);

        /// <summary>
        /// TOP 签名校验钩子（由 TOP 一方实现）：置 refusal 为应答XML即拒绝请求
        /// </summary>
        partial void CheckTop(IDictionary<string, string> form, ref string refusal);

        /// <summary>
        /// multipart/form-data 表单读取钩子（由 TOP 一方实现）：把各字段放入 form
        /// </summary>
        partial void ReadMultipart(HttpListenerRequest request, IDictionary<string, string> form);

        /// <summary>
        /// 图片主机钩子（由 TOP 一方实现）：GET 已上传图片的地址时答其内容并置 served
        /// </summary>
        partial void ServePicture(HttpListenerContext context, ref bool served);

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // 已停止
                }
                ThreadPool.QueueUserWorkItem(Serve, context);
            }
        }

        private void Serve(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            string path = context.Request.Url.AbsolutePath;
            bool served = false;
            ServePicture(context, ref served);
            if (served)
            {
                return;
            }
            int status = 200;
            string answer;
            try
            {
                if (path.StartsWith("/mirevo/"))
                {
                    answer = Form(typeof(MireVoAttribute), path.Substring(path.LastIndexOf('/') + 1), context.Request);
                }
                else if (path == "/router/rest")
                {
                    answer = Form(typeof(TopAttribute), null, context.Request);
                }
                else
                {
                    answer = Soap(context.Request);
                }
            }
            catch (KeyNotFoundException e)
            {
                status = 404;
                answer = e.Message;
            }
            catch (Exception e)
            {
                status = 500;
                answer = e.ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// MireVo 与 TOP：读表单（POST 体与查询串，UTF-8），校验后交给处理方法
        /// </summary>
        private string Form(Type kind, string service, HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = "";
            if ((request.ContentType ?? "").StartsWith("multipart/form-data"))
            {
                ReadMultipart(request, form);
            }
            else
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            foreach (string text in new[] { request.Url.Query.TrimStart('?'), body })
            {
                var values = HttpUtility.ParseQueryString(text, Encoding.UTF8);
                foreach (string key in values.AllKeys.Where(k => k != null))
                {
                    form[key] = values[key];
                }
            }
            string name = service ?? (form.ContainsKey("method") ? form["method"] : "");
            MethodInfo handler;
            if (!handlers[kind].TryGetValue(name, out handler))
            {
                throw new KeyNotFoundException("no handler: " + name);
            }
            lock (Store)
            {
                string refusal = null;
                if (service != null)
                {
                    CheckMireVo(service, form, ref refusal);
                }
                else
                {
                    CheckTop(form, ref refusal);
                }
                return refusal ?? (string)Call(handler, form);
            }
        }

        /// <summary>
        /// SOAP 1.1：取 RequestDeal 的 requestXml，应答 RequestDealResult
        /// </summary>
        private string Soap(HttpListenerRequest request)
        {
            XDocument envelope = XDocument.Load(request.InputStream);
            string requestXml = envelope.Descendants(Tempuri + "requestXml").First().Value;
            return new XElement(Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap11),
                new XElement(Soap11 + "Body",
                    new XElement(Tempuri + "RequestDealResponse",
                        new XElement(Tempuri + "RequestDealResult", Deal(requestXml))))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// 校验签名，按请求类型分派，返回 Response 报文
        /// </summary>
        private string Deal(string requestXml)
        {
            Response response = new Response();
            try
            {
                Request request = (Request)XMLSerializer.DeSerialize(requestXml, typeof(Request));
                MethodInfo handler;
                if (request.Header.Sign != Sign(request.RequestBody))
                {
                    Fail(response, ResultCode.SignError, "签名错误");
                }
                else if (!handlers[typeof(SoapAttribute)].TryGetValue(request.Header.RequestType, out handler))
                {
                    Fail(response, ResultCode.UnknownRequestType, "未知的请求类型:" + request.Header.RequestType);
                }
                else
                {
                    lock (Store)
                    {
                        response.ResponseBody = Call(handler, request.RequestBody);
                    }
                }
            }
            catch (StubFault e)
            {
                Fail(response, ResultCode.Failure, e.Message);
            }
            catch (Exception e)
            {
                Fail(response, ResultCode.ServerError, e.Message);
            }
            return XMLSerializer.Serialize(response, typeof(Response));
        }

        /// <summary>
        /// 与 WSAgent 相同的签名：内容XML去掉三个命名空间声明，加密钥，UTF-8 MD5 小写
        /// </summary>
        private string Sign(object body)
        {
            string xml = XMLSerializer.Serialize(XMLSerializer.DeSerialize(XMLSerializer.Serialize(body), body.GetType()))
                .Replace("xmlns:q1=\"http://www.w3.org/2001/XMLSchema-instance\"", "")
                .Replace("xmlns:q2=\"http://www.w3.org/2001/XMLSchema\"", "")
                .Replace("xmlns=\"http://tempuri.org/\"", "");
            return MD5Util.GetMD5(xml + SignKey, "UTF-8").ToLower();
        }

        private static void Fail(Response response, ResultCode code, string message)
        {
            response.Header.ResultCode = code;
            response.Header.ResultMsg = message;
        }

        private object Call(MethodInfo handler, object argument)
        {
            try
            {
                return handler.Invoke(this, new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
