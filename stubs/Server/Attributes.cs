// Back-end stand-in (stubs/Server): the handler attributes and the rule-failure exception.
using System;

namespace StubServer
{
    /// <summary>
    /// 处理方法特性的基类，Name 为所处理的请求名
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public abstract class HandlerAttribute : Attribute
    {
        protected HandlerAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// SOAP 请求类型（RequestType.X.Name）的处理方法：object X(object requestBody)，返回应答内容
    /// </summary>
    public class SoapAttribute : HandlerAttribute
    {
        public SoapAttribute(string requestType) : base(requestType) { }
    }

    /// <summary>
    /// MireVo 服务（全名，如 cn.fennonex.api.userlogon）的处理方法：string X(IDictionary&lt;string, string&gt; form)，返回应答XML
    /// </summary>
    public class MireVoAttribute : HandlerAttribute
    {
        public MireVoAttribute(string service) : base(service) { }
    }

    /// <summary>
    /// TOP 方法（如 taobao.trades.sold.get）的处理方法：string X(IDictionary&lt;string, string&gt; form)，返回应答XML
    /// </summary>
    public class TopAttribute : HandlerAttribute
    {
        public TopAttribute(string method) : base(method) { }
    }

    /// <summary>
    /// 业务规则不满足：SOAP 应答为 ResultCode.Failure，ResultMsg 为异常消息
    /// </summary>
    public class StubFault : Exception
    {
        public StubFault(string message) : base(message) { }
    }
}
