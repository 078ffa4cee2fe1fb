/*
 * Carries the outcome of one business module run to the handlers of its completion event: the
 * configuration, context, engine and executor it ran with, its result code, and its input
 * parameters and result dictionary. Every value is set once through the constructor and exposed
 * through private setters, so handlers can read but not replace what the module passed when
 * raising the event.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using model = cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块执行完成事件的参数类
    /// </summary>
    public class BusinessModuleExecutedEventArgs : EventArgs
    {
        #region 字段或属性

        /// <summary>
        /// 当前配置信息对象
        /// </summary>
        public IConfigUtils CurrentConfig { get; private set; }

        /// <summary>
        /// 当前执行的上下文环境或上下文环境参数
        /// </summary>
        public model.Context CurrentContext { get; private set; }

        /// <summary>
        /// 当前执行者，大多数情况为BusinessBlock对象，但是还支持其他广泛对象
        /// </summary>
        public object CurrentExecutor { get; private set; }

        /// <summary>
        /// 当前业务引擎
        /// </summary>
        public BusinessEngine CurrentEngine { get; private set; }

        /// <summary>
        /// 执行结果
        /// </summary>
        public BusinessModuleExecuteResult Result { get; private set; }

        /// <summary>
        /// 业务模块执行时的参数
        /// </summary>
        public IDictionary<string, object> Parameters { get; private set; }

        /// <summary>
        /// 执行的结果，以Dictionary<string,object>标明动态属性名称的类型
        /// </summary>
        public IDictionary<string, object> Results { get; private set; }

        #endregion

        #region 方法

        /// <summary>
        /// Stores each argument as given, with no null checks, so any of them may reach handlers as
        /// null. The two dictionaries are kept by reference, so a handler that changes one changes
        /// the caller's dictionary too.
        /// </summary>
        public BusinessModuleExecutedEventArgs(
            IConfigUtils currentConfig,
            model.Context currentContext,
            BusinessEngine currentEngine,
            object currentExecutor,
            BusinessModuleExecuteResult result,
            IDictionary<string, object> parameters,
            IDictionary<string, object> results
            )
        {
            CurrentConfig = currentConfig;
            CurrentContext = currentContext;
            CurrentEngine = currentEngine;
            CurrentExecutor = currentExecutor;
            Result = result;
            Parameters = parameters;
            Results = results;
        }

        #endregion
    }
}
