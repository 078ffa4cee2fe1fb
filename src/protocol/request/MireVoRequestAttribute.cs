using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// Request的标记类
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MireVoRequestAttribute : Attribute
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="serviceName">请求接口名称</param>
        /// <param name="serviceDescription">请求接口描述</param>
        /// <param name="innerModule">请求接口内部模块</param>
        public MireVoRequestAttribute(string serviceName, string serviceDescription, string innerModule = "")
        {
            this.ServiceName = serviceName;
            this.ServiceDescription = serviceDescription;
            // An empty module, which is the default, makes FullName equal to ServiceName.
            this.InnerModule = innerModule;
        }

        /// <summary>
        /// 构造（以命名参数赋值）
        /// </summary>
        public MireVoRequestAttribute() : this(null, null)
        {
        }

        /// <summary>
        /// 请求接口名称
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// 同 ServiceName
        /// </summary>
        public string ApiName { get { return ServiceName; } set { ServiceName = value; } }

        /// <summary>
        /// 同 ServiceName
        /// </summary>
        public string Method { get { return ServiceName; } set { ServiceName = value; } }

        /// <summary>
        /// 请求接口内部模块
        /// </summary>
        public string InnerModule { get; set; }

        /// <summary>
        /// 请求接口全名（如果不为空），格式为 ServiceName.InnerModule
        /// </summary>
        public string FullName
        {
            get
            {
                // Null and empty both fall back to ServiceName with no separator. With
                // "cn.fennonex.api.traderefund" and "publishmsg" the result is
                // "cn.fennonex.api.traderefund.publishmsg".
                if (!String.IsNullOrEmpty(this.InnerModule))
                {
                    return String.Format("{0}.{1}", this.ServiceName, this.InnerModule);
                }

                return this.ServiceName;
            }
        }

        /// <summary>
        /// 请求接口描述
        /// </summary>
        public string ServiceDescription { get; set; }

        /// <summary>
        /// 同 ServiceDescription
        /// </summary>
        public string Description { get { return ServiceDescription; } set { ServiceDescription = value; } }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 同 Remark
        /// </summary>
        public string Notes { get { return Remark; } set { Remark = value; } }

        /// <summary>
        /// 缓存策略（不使用）
        /// </summary>
        public string CachePolicy { get; set; }
    }
}
