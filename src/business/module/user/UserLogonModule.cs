/*
 * Logs a user in: builds a UserLogonRequest from the context parameters, runs it with the current
 * config, and on success writes the new identity into the shared session context. A server error
 * status is reported as ERROR_STATUS with its description and code as result fields; success
 * reports SUCCESS with the response's own fields. Exceptions inside the inner try go to
 * OnException; the outer try catches the invalid-context exception and anything OnException
 * throws, and ends the call without reporting it.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户登录
    /// </summary>
    [BusinessModule(Name = "USERLOGON", UserLevel = UserLevel.NORMAL, Description = "用户登录", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class UserLogonModule : BusinessModule
    {
        /// <summary>
        /// 登录成功后把令牌、用户编号、用户名和用户等级写入上下文，丢掉上一用户的信息，并刷新引擎
        /// </summary>
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("参数context为空引用或context不为BusinessModuleExecuteContext类型");
                }

                try
                {
                    OnExecute(executeContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    UserLogonRequest request = new UserLogonRequest();
                    // AutoApply fills the request from CurrentParameters; the UserName stored
                    // below comes from this request, not from the response.
                    request.AutoApply(executeContext.CurrentParameters);
                    UserLogonResponse response = request.Execute(executeContext.CurrentConfig);

                    if (response.StatusInformation.IsError)
                    {
                        // On an error status the session context is not touched, so the previous
                        // user's token and identity stay in place.
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add(BusinessModuleParameterConstants.STATUS_DESCRIPTION, response.StatusInformation.Description);
                        fields.Add(BusinessModuleParameterConstants.STATUS_CODE, response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        executeContext.CurrentContext.Token = response.Token;
                        executeContext.CurrentContext.UserId = response.UserId;
                        executeContext.CurrentContext.UserName = request.UserName;
                        executeContext.CurrentContext.UserLevelInt = response.UserLevel;
                        // Cleared after the new identity fields are set and before RefreshEngine,
                        // so the engine refresh sees no stale user object.
                        executeContext.CurrentContext.User = null;
                        executeContext.CurrentEngine.RefreshEngine();
                        // The response's dictionary replaces the empty one rather than being
                        // merged into it.
                        fields = response.Fields;
                    }

                    OnExecuted(executeContext, result, fields);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format(@"{0}模块：【{1}】执行异常。异常：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
