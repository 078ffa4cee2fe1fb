/*
 * Bundles what a business module needs for one run: configuration, context, engine, parameters,
 * executor, and block and module names. Modules receive it boxed as object and unbox it after a
 * type check.
 */
#region Using References

using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// As a struct it is copied on every assignment, and the internal setters leave filling it to
    /// code in this assembly.
    /// </summary>
    public struct BusinessModuleExecuteContext
    {
        #region Properties

        public IConfigUtils CurrentConfig { get; internal set; }

        public Context CurrentContext { get; internal set; }

        public BusinessEngine CurrentEngine { get; internal set; }

        public IDictionary<String, Object> CurrentParameters { get; internal set; }

        public Object CurrentExecutor { get; internal set; }

        public String Block { get; internal set; }

        public string Module { get; internal set; }

        #endregion
    }
}
