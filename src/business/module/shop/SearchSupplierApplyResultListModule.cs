/*
 * Fetches the supplier's list of wares whose distribution applications have been accepted, by
 * forwarding a caller-built request to the remote service. Unlike the update and user-info
 * modules, the context check is outside any try, so a wrong context throws straight to the caller.
 * The request is also sent as supplied, without the session's user name or token being set here.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 获取供货商已通过分销申请列表
    /// </summary>
    [BusinessModule(Name = "SEARCHSUPPLIERAPPLYRESULT",
        UserLevel = UserLevel.LOGON,
        Description = "供货商查询分销结果接口",
         BlockType = typeof(ShopBlock),
         AllowMultipleInstance = true)]
    public class SearchSupplierApplyResultListModule : BusinessModule
    {

        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext currentContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                currentContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("上下文错误，期待的上下文格式是" + typeof(BusinessModuleExecuteContext).Name);
            }

            // Declared before the try so that the catch block can still write into it.
            Dictionary<String, Object> resultMap = new Dictionary<string, object>();
            BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                OnExecute(currentContext);
                
                // A missing or mistyped "gdwa" entry becomes null through the as-cast and is
                // passed on to the service as null.
                GetDistributionedWaresListRequest gdwa = currentContext.CurrentParameters["gdwa"] as GetDistributionedWaresListRequest ;
                GetDistributionedWaresListResponse response = WSAgent.Invoke(RequestType.GetDistributionedWaresList.Name, gdwa) as GetDistributionedWaresListResponse;

                // The key is lower-case "result", unlike ItemUpdateModule's "Result", so callers
                // must read the key this module uses.
                resultMap.Add("result", response);
                
                OnExecuted(currentContext, businessModuleExecuteResult, resultMap);
            }
            catch (Exception ex)
            {
                
                // On failure, "err" holds the exception message and "result" holds NIC_FAIL
                // instead of a response object.
                resultMap.Add("err", ex.Message);
                resultMap.Add("result", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, String.Format("加载模块{0}->{1}发生异常,原因:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), currentContext);
            }
        }
    }
}
