/*
 * Gives business components two events, one for unhandled exceptions and one for log entries, plus
 * protected helpers that build the event arguments and raise them. The helper that takes an
 * Exception formats a message and resolves the executor. It then hands off to the overload that
 * takes event arguments, which is virtual so subclasses can act before the event is raised.
 * Exceptions thrown by subscribers of either event are caught and discarded, so reporting never
 * throws back into the caller.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 定义业务组件
    /// </summary>
    public abstract class BusinessPart
    {
        /// <summary>
        /// 发生未处理异常事件
        /// </summary>
        public event EventHandler<BusinessExceptionEventArgs> ExceptionEvent;

        /// <summary>
        /// 在发生未处理异常时调用反馈异常信息
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="desc"></param>
        /// <param name="executor"></param>
        protected virtual void OnException(Exception ex, string desc, object executor)
        {
            // For an invalid request parameter the passed desc is ignored, and the message is
            // rebuilt from the request's service name, the parameter's ApplyParam and the
            // exception's own description.
            if (ex is protocol.request.MireVoRequestParameterInvalidException)
            {
                protocol.request.MireVoRequestParameterInvalidException parameterException = ex as protocol.request.MireVoRequestParameterInvalidException;
                // When executor is a BusinessModuleExecuteContext, its CurrentExecutor is reported
                // instead of the context itself.
                this.OnException(new BusinessExceptionEventArgs(ex, string.Format("使用请求类[{0}]创建请求时，参数[{1}]值无效：{2}", parameterException.RequestInfomation.ServiceName, parameterException.ParameterInformation.ApplyParam, parameterException.Description),(executor is business.module.BusinessModuleExecuteContext ? ((business.module.BusinessModuleExecuteContext)executor).CurrentExecutor : executor)));
            }
            else
            {
                this.OnException(new BusinessExceptionEventArgs(ex, desc, executor is business.module.BusinessModuleExecuteContext ? ((business.module.BusinessModuleExecuteContext)executor).CurrentExecutor : executor));
            }
        }

        /// <summary>
        /// 在发生未处理异常时调用反馈异常信息
        /// </summary>
        /// <param name="eventArgs">默认异常信息</param>
        protected virtual void OnException(BusinessExceptionEventArgs eventArgs)
        {
            // With no subscribers the event arguments are built but dropped.
            if (this.ExceptionEvent != null)
            {
                try
                {
                    this.ExceptionEvent(this, eventArgs);                    
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 发生业务日志记录事件
        /// </summary>
        public event EventHandler<BusinessLoggingEventArgs> LoggingEvent;

        /// <summary>
        /// 记录业务日志
        /// </summary>
        /// <param name="tag">事件标识</param>
        /// <param name="content">记录内容</param>
        /// <param name="date">记录时间</param>
        protected virtual void OnLogging(string tag, string content, DateTime date)
        {
            // The constructor takes date before content, the reverse of this method's parameter
            // order.
            this.OnLogging(new BusinessLoggingEventArgs(tag, date, content));
        }

        /// <summary>
        /// 记录业务日志
        /// </summary>
        /// <param name="eventArgs">默认日志信息</param>
        protected virtual void OnLogging(BusinessLoggingEventArgs eventArgs)
        {
            if (this.LoggingEvent != null)
            {
                try
                {
                    this.LoggingEvent(this, eventArgs);
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
