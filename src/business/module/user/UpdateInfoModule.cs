/*
 * Sends an update of the logged-in user's information. The UpdateUserInfoRequest found under
 * "Request" is given the current session's user name and token, then sent through WSAgent as
 * UpdateUserInfo. The response is handed back under "Result" through OnExecuted with SUCCESS.
 * Errors in that work go to OnException, and an outer handler discards whatever escapes, so
 * exceptions do not leave Execute.
 */
#region using

using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 修改用户信息模块
    /// </summary>
    [BusinessModule(Name = "UPDATEINFO", UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON,
        Description = "修改用户信息接口", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class UpdateInfoModule : BusinessModule
    {
        private const string PARAM_NAME = "Request";
        private const string RESULT_NAME = "Result";
        #region 重载方法
        /// <summary>
        /// 执行处理
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            // Catches and discards everything, including the InvalidOperationException for a wrong
            // context type and any exception raised inside OnException, so a caller sees no
            // failure from this method.
            try
            {
                BusinessModuleExecuteContext moduleExecuteContext;

                if (context != null && context is BusinessModuleExecuteContext)
                {
                    moduleExecuteContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException(
                        "Execute must be as Application.WorkflowDesigner.ActiveWorkPlan.WorkService.BusinessModuleExecuteContext");
                }

                try
                {
                    OnExecute(moduleExecuteContext);
                    Dictionary<string, object> responseParams = new Dictionary<string, object>();
                    BusinessModuleExecuteResult responseCode = BusinessModuleExecuteResult.SUCCESS;

                    UpdateUserInfoRequest parameters =
                        moduleExecuteContext.CurrentParameters[PARAM_NAME] as UpdateUserInfoRequest;

                    // Overwrites any user name and token set by the caller with those of the
                    // current session. If the "Request" entry is missing or of another type,
                    // parameters is null and this line throws, and the inner catch reports it.
                    parameters.UserName = moduleExecuteContext.CurrentContext.UserName;
                    parameters.Token = moduleExecuteContext.CurrentContext.Token;

                    UpdateUserInfoResponse resultResponse =
                        WSAgent.Invoke<UpdateUserInfoRequest>(RequestType.UpdateUserInfo.Name,
                                                            parameters) as UpdateUserInfoResponse;

                    responseParams.Add(RESULT_NAME, resultResponse);

                    // Reached only when the service call completes; resultResponse can still be
                    // null if WSAgent returned something other than an UpdateUserInfoResponse.
                    OnExecuted(moduleExecuteContext, responseCode, responseParams);

                }
                catch (Exception ex)
                {
                    OnException(ex,
                                string.Format(
                                    "BlockType = {0},ModuleName = {1},通讯接口服务时出现异常：Message = {2}",
                                    ModuleInfo.BlockType, ModuleInfo.Name,
                                    ex.Message), moduleExecuteContext);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

    }
}
