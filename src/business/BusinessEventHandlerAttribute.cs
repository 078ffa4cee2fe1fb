using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 标记一个业务事件处理方法：监听哪个组块的哪个模块的哪种事件
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class BusinessEventHandlerAttribute : Attribute
    {
        /// <summary>
        /// 组块名称
        /// </summary>
        public string Block { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 事件参数类型，决定监听的事件
        /// </summary>
        public Type EventArgsType { get; set; }
    }
}
