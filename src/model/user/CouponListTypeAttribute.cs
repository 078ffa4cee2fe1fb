using System;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 卡券获取方式属性类
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CouponListTypeAttribute : Attribute
    {
        /// <summary>
        /// 获取卡券获取方式描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 获取卡券获取方式代码
        /// </summary>
        public int TypeCode { get; set; }

        /// <summary>
        /// 实例化一个CouponListTypeAttribute类的新实例
        /// </summary>
        /// <param name="typeCode"></param>
        /// <param name="description"></param>
        public CouponListTypeAttribute(int typeCode, string description)
        {
            // TypeCode is the numeric code for the enum field this marks. AllowMultiple is false,
            // so a field carries at most one code.
            this.TypeCode = typeCode;
            this.Description = description;
        }
    }
}
