/*
 * Carries the inputs of one business-module run as event data: the configuration, the context, the
 * engine, the executing object and the parameter dictionary.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务执行事件参数。
    /// </summary>
    public class BusinessModuleExecuteEventArgs : EventArgs
    {
        /// <summary>
        /// 配置管理器。
        /// </summary>
        public utils.config.IConfigUtils CurrentConfig { get; private set; }
        /// <summary>
        /// 当前上下文。
        /// </summary>
        public model.Context CurrentContext { get; private set; }
        /// <summary>
        /// 当前引擎
        /// </summary>
        public BusinessEngine CurrentEngine { get; private set; }
        /// <summary>
        /// 当前执行者和所在处理程序。
        /// </summary>
        public object CurrentExecutor { get; private set; }
        /// <summary>
        /// 当前参数。
        /// </summary>
        public IDictionary<string, object> Parameters { get; private set; }
        /// <summary>
        /// 构造方法.
        /// </summary>
        /// <param name="currentContext">当前上下文.</param>
        /// <param name="currentEngine">本次执行使用的业务引擎</param>
        public BusinessModuleExecuteEventArgs( utils.config.IConfigUtils currentConfig, model.Context currentContext, BusinessEngine currentEngine, object currentExecutor, IDictionary<string, object> parameters)
        {
            // All five values are stored as given, with no null checks, and the private setters
            // leave them fixed once the constructor returns; the dictionary reference itself is
            // kept, so later changes to that dictionary show through Parameters.
            CurrentConfig = currentConfig;
            CurrentContext = currentContext;
            CurrentEngine = currentEngine;
            Parameters = parameters;
            CurrentExecutor = currentExecutor;
        }
    }
}
