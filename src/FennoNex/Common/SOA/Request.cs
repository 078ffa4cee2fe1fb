/*
 * A request envelope: a header with user ID, request type and signature, plus an untyped body. The
 * constructor creates the header, so callers can set header fields on a new Request without a null
 * check.
 */
namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 服务请求报文
    /// </summary>
    public class Request
    {
        public Request()
        {
            Header = new RequestHeader();
        }

        /// <summary>报文头</summary>
        public RequestHeader Header { get; set; }

        /// <summary>请求内容</summary>
        public object RequestBody { get; set; }
    }

    /// <summary>
    /// 请求报文头
    /// </summary>
    public class RequestHeader
    {
        /// <summary>用户ID</summary>
        public string UserID { get; set; }

        /// <summary>请求类型</summary>
        public string RequestType { get; set; }

        /// <summary>签名</summary>
        public string Sign { get; set; }
    }
}
