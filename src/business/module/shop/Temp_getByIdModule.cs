/*
 * Fetches one freight template by its ID for a logged-on user. Execute validates the context,
 * calls OnExecute, then copies the session's user name and token into the caller's request. It
 * sends the request through WSAgent and hands the typed response to OnExecuted under the response
 * key. Any failure inside the try is reported through OnException instead of OnExecuted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

using cn.fennonex.desktop.fenxiao.service.app;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;

using FennoNex.Material.ServiceDataContract.Template;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;

using cn.fennonex.desktop.fenxiao.service.model.shop;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 根据模版ID查询运费模版业务模块
    /// </summary>
    [BusinessModule(Name = "TEMP_GET_BYID", UserLevel = UserLevel.LOGON, Description = "根据模版ID查询运费模版", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class Temp_getByIdModule : BusinessModule
    {
        /// <summary>
        /// 具体业务实现
        /// </summary>
        /// <param name="context">传入参数</param>
        protected override void Execute(object context)
        {

            // 强制类型转换
            BusinessModuleExecuteContext castContext;
            // A null or wrong-typed context throws here, before the try, so it reaches the caller
            // rather than OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                castContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("context类型有误");
            }

            Dictionary<string, object> resultDic = new Dictionary<string, object>();

            try
            {
                OnExecute(castContext);


                // The "as" cast yields null if the stored parameter is missing its expected type,
                // and the next line then throws into the catch below.
                QueryTemplateByIdRequest parameter = castContext.CurrentParameters[ModuleParamInfo.PARAMETER_REQUEST] as QueryTemplateByIdRequest;
                parameter.UserName = castContext.CurrentContext.UserName;
                parameter.Token = castContext.CurrentContext.Token;


                // A reply of another type becomes null and is still stored as the response.
                QueryTemplateByIdResponse response = WSAgent.Invoke(RequestType.QueryTemplateById.Name, parameter) as QueryTemplateByIdResponse;

                resultDic.Add(ModuleResultInfo.RESULT_RESPONSE, response);

                OnExecuted(castContext, BusinessModuleExecuteResult.SUCCESS, resultDic);
            }
            catch (Exception ex)
            {
                // On failure the error message and NIC_FAIL go into the dictionary, and OnExecuted
                // is not called.
                resultDic.Add(ModuleResultInfo.RESULT_ERROR_MESSAGE, ex.Message);
                resultDic.Add(ModuleResultInfo.RESULT, BusinessModuleExecuteResult.NIC_FAIL);

                OnException(ex, string.Format("业务模块({0}-{1}), 执行时出现错误, 错误信息：{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), castContext);
            }
        }
    }
}
