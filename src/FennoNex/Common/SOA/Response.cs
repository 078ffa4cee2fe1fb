/*
 * A reply envelope mirroring Request: a header with a ResultCode and message, plus an untyped
 * body. The header exists from construction, so a new Response reads as ResultCode.Success, the
 * enum's zero value, until set.
 */
namespace FennoNex.Common.SOA
{
    /// <summary>
    /// 服务应答报文
    /// </summary>
    public class Response
    {
        public Response()
        {
            Header = new ResponseHeader();
        }

        /// <summary>报文头</summary>
        public ResponseHeader Header { get; set; }

        /// <summary>应答内容</summary>
        public object ResponseBody { get; set; }
    }

    /// <summary>
    /// 应答报文头
    /// </summary>
    public class ResponseHeader
    {
        /// <summary>结果代码</summary>
        public ResultCode ResultCode { get; set; }

        /// <summary>结果信息</summary>
        public string ResultMsg { get; set; }
    }
}
