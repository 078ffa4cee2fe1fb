// Back-end stand-in (stubs/Server): the TraceLog and ErrorLog requests, kept by the server.
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract;

namespace StubServer
{
    public partial class Store
    {
        /// <summary>收到的追踪日志</summary>
        public readonly List<TraceLogRequest> TraceLogs = new List<TraceLogRequest>();

        /// <summary>收到的错误日志</summary>
        public readonly List<ErrorLogRequest> ErrorLogs = new List<ErrorLogRequest>();
    }

    public partial class StubServer
    {
        [Soap("TraceLog")]
        private object TraceLog(object body)
        {
            Store.TraceLogs.Add((TraceLogRequest)body);
            return null;
        }

        [Soap("ErrorLog")]
        private object ErrorLog(object body)
        {
            Store.ErrorLogs.Add((ErrorLogRequest)body);
            return null;
        }
    }
}
