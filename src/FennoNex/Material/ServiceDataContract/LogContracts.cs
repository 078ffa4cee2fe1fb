namespace FennoNex.Material.ServiceDataContract
{
    /// <summary>写追踪日志请求</summary>
    public class TraceLogRequest
    {
        /// <summary>业务类型</summary>
        public string BizType { get; set; }

        /// <summary>操作类型</summary>
        public string OpType { get; set; }

        /// <summary>操作描述</summary>
        public string OpDesc { get; set; }

        /// <summary>操作详细</summary>
        public string OpDetail { get; set; }

        /// <summary>操作人账户</summary>
        public string OperatorName { get; set; }
    }

    /// <summary>写错误日志请求</summary>
    public class ErrorLogRequest
    {
        /// <summary>错误信息</summary>
        public string Message { get; set; }

        /// <summary>异常信息</summary>
        public string ExMessage { get; set; }

        /// <summary>异常堆栈</summary>
        public string ExStackTrace { get; set; }
    }
}
