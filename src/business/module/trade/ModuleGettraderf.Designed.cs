/*
 * Fetches refund information for the logged-in user in the trade block. The GetRefundInfoRequest
 * prepared under req_get_refund_info has the context's user name and token written into it and is
 * sent through WSAgent. The response goes to OnExecuted under res_get_refund_info. Exceptions
 * after the context check go to OnException; the rest end in the empty outer catch.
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
    /// 查看退款信息。  业务流程代码编辑区，请不要改动本行。
    /// </summary>
    [BusinessModule(Name = "GETTRADERF", UserLevel = UserLevel.LOGON,Description="查看退款信息", BlockType = typeof(block.TradeBlock))]
    public class GetTraderfModule : BusinessModule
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
                    // This throw lands in the empty outer catch, so a wrong context makes Execute
                    // return without calling OnException.
                    throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
                }
                try
                {
                    OnExecute(executeContext);
                    // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                    Dictionary<string, object> outputs;
                    BusinessModuleExecuteResult result;
                    
                    // -- <<get_refund_info>> --
                    FennoNex.Material.ServiceDataContract.Order.GetRefundInfoRequest req_get_refund_info = (executeContext.CurrentParameters["req_get_refund_info"] as FennoNex.Material.ServiceDataContract.Order.GetRefundInfoRequest);
                    // If the parameter held another type, the as cast gave null and this
                    // assignment throws NullReferenceException, which the inner catch reports
                    // through OnException.
                    req_get_refund_info.UserName = executeContext.CurrentContext.UserName;
                    // The request object from the parameters is changed in place, so its supplier
                    // sees the context's user name and token afterwards.
                    req_get_refund_info.Token = executeContext.CurrentContext.Token;
					
					FennoNex.Material.ServiceDataContract.Order.GetRefundInfoResponse res_get_refund_info = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetRefundInfo.Name, req_get_refund_info) as FennoNex.Material.ServiceDataContract.Order.GetRefundInfoResponse;

                    // outputs and result are only assigned once the service call returns, so a
                    // failing call never reaches OnExecuted.
                    outputs = new Dictionary<string, object>();
                    result = BusinessModuleExecuteResult.SUCCESS;
					// A reply of another type arrives here as null through the as cast.
					outputs.Add("res_get_refund_info", res_get_refund_info);
					// -- <</get_refund_info>> --
                    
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
