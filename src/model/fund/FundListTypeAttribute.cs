/*
 * Attribute that can be placed once on a field to attach an integer type code and a description to
 * a fund list type. The constructor copies both values into settable properties.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金列表类型及解释
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class FundListTypeAttribute : System.Attribute
    {
        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 类型代码
        /// </summary>
        public int TypeCode { get; set; }

        ///<summary>
        ///构造函数
        ///</summary>
        public FundListTypeAttribute(int typeCode, string description)
        {
            // Neither value is checked, so any int code and a null or empty description are stored
            // as given.
            this.TypeCode = typeCode;
            this.Description = description;
        }
    }
}
