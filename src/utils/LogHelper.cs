/*
 * Sends trace and error log entries to the server. Each method packs its arguments into a
 * TraceLogRequest or ErrorLogRequest and passes it to WSAgent.Invoke under the matching request
 * type name.
 */
using System;
using System.Security.Cryptography;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    /// <summary>
    /// 写日志类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 调用服务端执行写追踪日志
        /// </summary>
        /// <param name="bizType">业务类型</param>
        /// <param name="opType">操作类型</param>
        /// <param name="opDesc">操作描述</param>
        /// <param name="opDetail">操作详细</param>
        /// <param name="operatorName">操作人账户</param>
        public static void WriteTraceLog(String bizType, String opType, String opDesc, String opDetail, String operatorName)
        {
            var param = new TraceLogRequest() { BizType = bizType, OpType = opType, OpDesc = opDesc, OpDetail = opDetail, OperatorName = operatorName };
            // The reply is not used, and no exception is caught here, so a failed call surfaces in
            // the caller.
            var resp = WSAgent.Invoke(RequestType.TraceLog.Name, param);
        }

        /// <summary>
        /// 调用服务端执行写错误日志
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="exMessage">异常信息</param>
        /// <param name="exStackTrace">异常堆栈</param>
        public static void WriteErrorLog(String message, String exMessage, String exStackTrace)
        {
            var param = new ErrorLogRequest() { Message = message, ExMessage = exMessage, ExStackTrace = exStackTrace };
            // As with the trace call, the result is ignored and exceptions propagate to the
            // caller.
            var resp = WSAgent.Invoke(RequestType.ErrorLog.Name, param);
        }
    }
}
