/*
 * String keys and one message shared by business modules: a request key, response and result keys,
 * status keys, and the text used when a module gets an invalid context. Several classes give the
 * same string under different names, so, for example, BusinessModuleParameter.RESULT,
 * BusinessModuleTransParameters.ExecuteResult and ModuleResultInfo.RESULT all reach the same
 * dictionary entry.
 */
namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 模块参数与结果的键
    /// </summary>
    public static class BusinessModuleParameterConstants
    {
        /// <summary>
        /// Key the user modules read their request from in CurrentParameters; on an error status
        /// the login module adds the two status keys below to its result fields.
        /// </summary>
        public const string REQUEST_MODEL = "Request";
        public const string STATUS_CODE = "StatusCode";
        public const string STATUS_DESCRIPTION = "StatusDescription";
    }

    /// <summary>
    /// 模块结果的键
    /// </summary>
    public static class BusinessModuleParameter
    {
        public const string RESULT = "Result";
        public const string RESULT_TYPE = "ResultType";
        public const string RESULT_CODE = "ResultCode";
    }

    /// <summary>
    /// 模块结果的键
    /// </summary>
    public static class BusinessModuleTransParameters
    {
        public const string ExceptionMessage = "ErrorMessage";
        public const string ExecuteResult = "Result";
    }

    /// <summary>
    /// 商品模块参数与结果的键
    /// </summary>
    public static class ShopTransParameters
    {
        /// <summary>
        /// These equal ParameterKeys.REQUEST and RESPONSE, so any of these names reaches the same
        /// entry.
        /// </summary>
        public const string QueryWaresByIdRequest = "Request";
        public const string QueryWaresByIdResponse = "Response";
        public const string QueryWaresFullInfoListRequest = "Request";
        public const string QueryWaresFullInfoListResponse = "Response";
        public const string GetSuppliersWareListRequest = "Request";
        public const string GetSuppliersWareListResponse = "Response";
    }

    /// <summary>
    /// 模块参数与结果的键
    /// </summary>
    public static class ParameterKeys
    {
        public const string REQUEST = "Request";
        public const string RESPONSE = "Response";
    }

    /// <summary>
    /// 模块的键与消息
    /// </summary>
    public static class Keys
    {
        public static class ModuleKeys
        {
            /// <summary>
            /// Same wording the user modules throw as InvalidOperationException when context is
            /// null or of another type.
            /// </summary>
            public const string RegistUserInvalidContext = "参数context为空引用或context不为BusinessModuleExecuteContext类型";
        }

        public static class ParameterKeys
        {
            public const string Request = "Request";
            public const string Response = "Response";
        }
    }
}
