/*
 * Sends one order's refund application to the remote service. The ApplyRefundRequest taken from
 * CurrentParameters receives the session's user name and token, is sent through WSAgent.Invoke
 * under RequestType.ApplyRefund, and its response reaches OnExecuted under RESPONSE. Unlike the
 * shop modules, the context check sits inside an outer try whose catch is empty.
 */
using System;
using System.Collections.Generic;

using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 申请退款比较普通,就是所有类型订单的统一退款
    /// </summary>
    [BusinessModule(
        Name = "TRADEREFUNDTREATY", UserLevel = model.user.UserLevel.LOGON, Description = "单笔订单申请退款", BlockType = typeof(block.TradeBlock)
        )]
    public class TraderefundTreatyModule : BusinessModule
    {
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
                    // The outer empty catch receives this exception, so the caller sees no error
                    // and OnException is not called.
                    throw new InvalidOperationException("执行上下文对象类型不正确");
                }
                try
                {
                    OnExecute(executeContext);

                    #region 进行协议处理
                    Dictionary<string, Object> resultInfo = new Dictionary<string, Object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    ApplyRefundRequest request =
                        executeContext.CurrentParameters["APPLYREFUNDREQUEST"] as ApplyRefundRequest;
                    // A missing or mistyped APPLYREFUNDREQUEST leaves request null, so this line
                    // throws and the inner catch reports the error through OnException.
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;

                    ApplyRefundResponse response =
                        WSAgent.Invoke(RequestType.ApplyRefund.Name, request) as ApplyRefundResponse;
                    resultInfo.Add("RESPONSE", response);

                    OnExecuted(executeContext, result, resultInfo);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Anything thrown by OnException itself falls through to the outer empty
                    // catch.
                    OnException(ex,
                        string.Format("执行业务块“{0}”中的业务模块“{1}”时发生异常，异常信息【{2}】",
                        ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
