/*
 * Fetches the details of one order for a logged-in user in the trade block. The
 * GetOrderInfoRequest stored under the parameter key req_get_order gets the context's user name
 * and token and goes through WSAgent as GetOrderInfo. The response reaches OnExecuted under
 * res_get_order_info. Errors after the context check go to OnException; the wrong-context throw
 * and any failure of OnException itself end in the empty outer catch.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

using FennoNex.Common.SOA;


namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 查看单笔订单详情。  业务流程代码编辑区，请不要改动本行。
    /// </summary>
    [BusinessModule(Name = "TRADEGET", UserLevel = UserLevel.LOGON,Description="查看单笔订单详情", BlockType = typeof(block.TradeBlock))]
    public class TradegetModule : BusinessModule
    {
        /// <summary>
        /// 模块主体实现。
        /// </summary>
        /// <param name="context">输入参数，模块执行上下文和相关参数。</param>
        protected override void Execute(object context)
        {
            try
            {
                // 解析输入参数。
                BusinessModuleExecuteContext executeContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // Caught by the empty outer catch, so a bad context produces no OnException
                    // call and no exception for the caller.
                    throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
                }
                try
                {
                    OnExecute(executeContext);
                    // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                    Dictionary<string, object> outputs;
                    BusinessModuleExecuteResult result;
                    
                    // -- <<get_order>> --
					FennoNex.Material.ServiceDataContract.Order.GetOrderInfoRequest req_get_oder_info = (executeContext.CurrentParameters["req_get_order"] as FennoNex.Material.ServiceDataContract.Order.GetOrderInfoRequest);
					// A value under req_get_order of another type becomes null through as, and
					// this line then throws NullReferenceException into the inner catch.
					req_get_oder_info.UserName = executeContext.CurrentContext.UserName;
					// The request from the parameters is modified in place, not replaced by a new
					// object.
					req_get_oder_info.Token = executeContext.CurrentContext.Token;
					
					FennoNex.Material.ServiceDataContract.Order.GetOrderInfoResponse res_get_order_info = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetOrderInfo.Name, req_get_oder_info) as FennoNex.Material.ServiceDataContract.Order.GetOrderInfoResponse;
					// Created only after the reply arrives; the input key req_get_order and the
					// output key res_get_order_info differ, so callers read a different name than
					// they wrote.
					outputs = new Dictionary<string, object>();
					result = BusinessModuleExecuteResult.SUCCESS;
					outputs.Add("res_get_order_info", res_get_order_info);
                    
                    // -- <</get_order>> --
                    
                    // 正常退出业务。 = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
                    OnExecuted(executeContext, result, outputs);
                }
                catch (Exception e)
                {
                    // 输出错误信息
                    OnException(e, string.Format("是这里吗?：业务块[{0}]中的业务模块[{1}]发生错误。\n异常信息：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
