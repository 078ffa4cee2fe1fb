/*
 * Attribute placed on a field to describe one status code from the remote service: whether it is
 * an error, its numeric code and text, and whether it calls for a token reset.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol
{
    /// <summary>
    /// 捷贝NIC返回状态码特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MireVoResponseStatusCodeAttribute:Attribute
    {
        #region 字段或属性

        public bool IsError{get;set;}

        public string Description { get; set; }

        public int StatusCode { get; set; }

        public bool TokenReset { get; set; }

        #endregion

        #region 方法

        public MireVoResponseStatusCodeAttribute(bool isError,int statusCode, string description):base()
        {
            this.IsError = isError;
            this.StatusCode = statusCode;
            this.Description = description;
            // The constructor takes no argument for TokenReset, so it starts false and can only be
            // turned on as a named property.
            this.TokenReset = false;
        }

        #endregion
    }
}
