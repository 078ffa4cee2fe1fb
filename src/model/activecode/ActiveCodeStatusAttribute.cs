using System;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码状态属性类
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeStatusAttribute : Attribute
    {
        /// <summary>
        /// 获取激活码状态描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 获取激活码状态代码
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// 实例化一个ActiveCodeStatusAttribute类的新实例
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="description"></param>
        public ActiveCodeStatusAttribute(int statusCode, string description)
        {
            // StatusCode is the numeric status for the enum field this marks. AllowMultiple is
            // false, so a field carries at most one status code.
            this.StatusCode = statusCode;
            this.Description = description;
        }
    }
}
