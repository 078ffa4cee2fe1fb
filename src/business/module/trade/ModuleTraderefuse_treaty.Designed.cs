/*
 * Agrees to the refund of one order for a logged-in user in the trade block. The
 * AgreeRefundRequest under req_agree_refund receives the context's user name and token and is sent
 * through WSAgent as AgreeRefund. The reply is passed to OnExecuted under res_agree_refund with a
 * SUCCESS result. Exceptions after the context check are reported by OnException; others end in
 * the empty outer catch.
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
    /// 单笔订单同意退款协议。  业务流程代码编辑区，请不要改动本行。
    /// </summary>
    [BusinessModule(Name = "TRADEREFUSETREATY", UserLevel = UserLevel.LOGON,Description="单笔订单同意退款协议", BlockType = typeof(block.TradeBlock))]
    public class TraderefuseTreatyModule : BusinessModule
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
                    // This lands in the empty outer catch, so Execute returns normally without
                    // calling OnException.
                    throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
                }
                try
                {
                    // OnExecute runs first; if it throws, neither the request nor the outputs are
                    // used.
                    OnExecute(executeContext);
                    // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                    Dictionary<string, object> outputs;
                    BusinessModuleExecuteResult result;
                    // Unlike the order and refund-info modules, outputs exist before the call, but
                    // they still reach OnExecuted only if the call returns.
                    outputs = new Dictionary<string, object>();
                    result = BusinessModuleExecuteResult.SUCCESS;
                    
                    // -- <<agree_refund>> --
					FennoNex.Material.ServiceDataContract.Order.AgreeRefundRequest req_agree_refund = (executeContext.CurrentParameters["req_agree_refund"] as FennoNex.Material.ServiceDataContract.Order.AgreeRefundRequest);
					// A null request from a failed as cast throws here and goes to OnException;
					// otherwise the parameter object itself is changed.
					req_agree_refund.UserName = executeContext.CurrentContext.UserName;
					req_agree_refund.Token = executeContext.CurrentContext.Token;

					FennoNex.Material.ServiceDataContract.Order.AgreeRefundResponse res_agree_refund = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.AgreeRefund.Name, req_agree_refund) as FennoNex.Material.ServiceDataContract.Order.AgreeRefundResponse;
					// result stays SUCCESS whatever the reply says, and a reply of another type is
					// stored as null.
					outputs.Add("res_agree_refund", res_agree_refund);
					// -- <</agree_refund>> --
                    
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
