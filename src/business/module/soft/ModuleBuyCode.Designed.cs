/*
 * Buys software activation codes for a logged-in user in the soft block. The module takes the
 * prepared BuyActiveCodeRequest from the execution parameters and sends it through WSAgent under
 * the BuyActiveCode request name. The typed response goes to OnExecuted under the key res_buy_code
 * with a SUCCESS result. Failures after the context check are reported through OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

using FennoNex.Common.SOA;


namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 采购软件激活码。  业务流程代码编辑区，请不要改动本行。
    /// </summary>
    [BusinessModule(Name = "BUYCODE", UserLevel = UserLevel.LOGON,Description="采购软件激活码", BlockType = typeof(block.SoftBlock))]
    public class BuyCodeModule : BusinessModule
    {
        /// <summary>
        /// 模块主体实现。
        /// </summary>
        /// <param name="context">输入参数，模块执行上下文和相关参数。</param>
        protected override void Execute(object context)
        {
            Dictionary<string, object> outputs = new Dictionary<string, object>();
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
            // A null or wrongly typed context throws here, outside the try, so it reaches the
            // caller instead of OnException.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                // 请输入模块参数。
                throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
            }
            BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
            try
            {
                // OnExecute runs before the request is read, so an exception from it skips the
                // service call and goes to the catch.
                OnExecute(executeContext);
                // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                FennoNex.Material.ServiceDataContract.User.BuyActiveCodeRequest req_buy_code = (executeContext.CurrentParameters["req_buy_code"] as FennoNex.Material.ServiceDataContract.User.BuyActiveCodeRequest);

				// A parameter of another type gives a null req_buy_code through the as cast, and a
				// reply that is not a BuyActiveCodeResponse gives a null res_buy_code; either null
				// is passed on as it is.
				FennoNex.Material.ServiceDataContract.User.BuyActiveCodeResponse res_buy_code = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.BuyActiveCode.Name, req_buy_code) as FennoNex.Material.ServiceDataContract.User.BuyActiveCodeResponse;
				
                outputs.Add("res_buy_code", res_buy_code);
                // 正常退出业务。 = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
                OnExecuted(executeContext, result, outputs);
            }
            catch (Exception e)
            {
                // The keys result and errorMessage differ from res_buy_code, so these adds cannot
                // collide even when the response was already added before the exception.
                outputs.Add("result", BusinessModuleExecuteResult.NIC_FAIL);
                outputs.Add("errorMessage", e.Message);
                OnException(e, string.Format("是这里吗?：业务块[{0}]中的业务模块[{1}]发生错误。\n异常信息：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
            }
        }
    }
}
