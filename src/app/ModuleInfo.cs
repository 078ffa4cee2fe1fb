/*
 * Key names for module input and output: the request going in, and the response, error message and
 * result values coming back.
 */
namespace cn.fennonex.desktop.fenxiao.service.app
{
    /// <summary>
    /// 模块参数的键
    /// </summary>
    public static class ModuleParamInfo
    {
        public const string PARAMETER_REQUEST = "Request";
    }

    /// <summary>
    /// 模块结果的键
    /// </summary>
    public static class ModuleResultInfo
    {
        public const string RESULT_RESPONSE = "Response";
        public const string RESULT_ERROR_MESSAGE = "ErrorMessage";
        public const string RESULT = "Result";
    }
}
