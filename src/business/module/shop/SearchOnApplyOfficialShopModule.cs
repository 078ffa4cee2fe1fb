/*
 * Runs the distribution item search. It takes a prepared GetDistributionDetailListRequest from the
 * execute context, sends it through WSAgent and passes the whole response to OnExecuted under the
 * key Result. OnExecute is raised before the call and OnExecuted after it. Any failure along the
 * way goes to OnException with a message naming the thread, block and module.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using System;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    ///<summary>
    ///查询分销商品
    ///</summary>
    [BusinessModule(
         Name = "SEARCHONAPPLYOFFICIAL",
         UserLevel = UserLevel.LOGON,
         Description = "查询分销商品",
        BlockType = typeof(ShopBlock),
         AllowMultipleInstance = true
     )]
    public class SearchOnApplyOfficialShopModule : BusinessModule
    {
        ///<summary>
        ///模块执行
        ///</summary>
        ///<param name="context">系统通讯参数</param>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A null or wrongly typed context throws here, outside the try, so the exception
            // reaches the caller rather than OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("模块调用错误");
            }

            var finalResult = new System.Collections.Generic.Dictionary<string, object>();
            var executeResult = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                OnExecute(executeContext);
                // The caller must put the request under the key Request; if that entry is of
                // another type, as yields null and null is passed to WSAgent.Invoke.
                var param = executeContext.CurrentParameters["Request"] as GetDistributionDetailListRequest;
                var response = WSAgent.Invoke(RequestType.GetDistributionDetailList.Name, param) as GetDistributionDetailListResponse;
                finalResult.Add("Result", response);
                this.OnExecuted(executeContext, executeResult, finalResult);
            }
            catch (Exception e)
            {
                finalResult.Add("Message", e.Message);
                finalResult.Add("Code", BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(e, String.Format("线程ID:{0}\r\n分块{1}--{2}--发生异常--{3}\r\n", System.Threading.Thread.CurrentThread.ManagedThreadId, ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
            }
        }
    }
}
