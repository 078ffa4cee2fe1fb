/*
 * Fetches the logged-in user's coupons through a GetCouponRequest and reports them to the module
 * framework. Execute validates the context and fills the request from the current parameters and
 * from the session's token and user id. It executes the request with the current configuration. It
 * then passes either the response's fields or the error status to OnExecuted.
 */
using System;
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract.User;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 教贝客户端模块：查看用户兑换券
    /// </summary>
    [BusinessModule(Name = "VIEWCOUPON", UserLevel = UserLevel.LOGON, Description = "查看用户兑换券", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class ViewCouponModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // As in the trade module, the outer catch ends the call silently, including for a bad
            // context.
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

                    GetCouponRequest request = new GetCouponRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    // These are set after AutoApply, so the session's Token and UserId win over
                    // any values AutoApply put in these properties.
                    request.Token = executeContext.CurrentContext.Token;
                    request.UserId = executeContext.CurrentContext.UserId;

                    GetCouponResponse response = request.Execute(executeContext.CurrentConfig);

                    // The status is checked before any field is used; an error yields ERROR_STATUS
                    // with its description and code.
                    if (response.StatusInformation.IsError)
                    {//防止出错

                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        fields.Add(BusinessModuleParameterConstants.STATUS_DESCRIPTION, response.StatusInformation.Description);
                        fields.Add(BusinessModuleParameterConstants.STATUS_CODE, response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success, the response's own field dictionary replaces the empty one
                        // and is handed to OnExecuted as is.
                        fields = response.Fields;
                    }

                    OnExecuted(executeContext, result, fields);
                }
                catch (Exception ex)
                {
                    // Any exception from building or executing the request skips OnExecuted and is
                    // reported here instead.
                    OnException(ex, string.Format(@"{0}模块：【{1}】执行异常。异常：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
