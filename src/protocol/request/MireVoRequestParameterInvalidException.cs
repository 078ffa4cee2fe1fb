using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// 表示洁贝下单参数无效
    /// </summary>
    public class MireVoRequestParameterInvalidException : Exception
    {
        /// <summary>
        /// 获取请求信息
        /// </summary>
        public object Request { get; private set; }

        /// <summary>
        /// 获取请求类信息
        /// </summary>
        public MireVoRequestAttribute RequestInfomation { get; private set; }

        /// <summary>
        /// 获取参数信息
        /// </summary>
        public MireVoRequestParameterAttribute ParameterInformation { get; private set; }

        /// <summary>
        /// 获取描述信息
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 获取参数数据信息
        /// </summary>
        public object Parameter { get; private set; }

        /// <summary>
        /// 实例化一个JieBeiRequestParameterInvalidException类的新实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="parameter"></param>
        /// <param name="requestInformation"></param>
        /// <param name="parameterInformation"></param>
        /// <param name="description"></param>
        /// <param name="innerException"></param>
        public MireVoRequestParameterInvalidException(object request, object parameter, MireVoRequestAttribute requestInformation, MireVoRequestParameterAttribute parameterInformation, string description = "", Exception innerException = null)
            : base(description, innerException)
        {
            // Description repeats the text passed to the base as Message. Handlers can read it
            // without relying on Message. It is an empty string when the caller gives none.
            this.Request = request;
            this.Parameter = parameter;
            // BusinessPart.OnException reads RequestInfomation.ServiceName and
            // ParameterInformation.ApplyParam, so both should be non-null when this exception
            // reaches a business part.
            this.RequestInfomation = requestInformation;
            this.ParameterInformation = parameterInformation;
            this.Description = description;
        }
    }
}
