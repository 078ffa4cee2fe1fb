/*
 * Sends a single order's reject-refund request to the web service and returns the reply. Execute
 * checks that the context is a BusinessModuleExecuteContext and calls OnExecute. It then takes the
 * request stored under "Request", stamps it with the session's user name and token, sends it
 * through WSAgent.Invoke, and passes the response under "Result" to OnExecuted. Errors after the
 * context check go to OnException. Anything else, including the wrong-context exception, ends in
 * the empty outer catch, so Execute does not throw.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Material.ServiceDataContract;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 单笔订单拒绝退款协议
    /// </summary>
    [BusinessModule(Name = "DisAgreeApplyRefund", UserLevel = model.user.UserLevel.LOGON, Description = "单笔订单拒绝退款协议", BlockType = typeof(business.block.TradeBlock))]
    public class DisAgreeApplyRefundModule : BusinessModule
    {
        private const string RequestParam = "Request";
        private const string ResultParam = "Result";
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext moduleContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    moduleContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // This is thrown before moduleContext is assigned, so it skips OnException and
                    // is absorbed by the outer catch.
                    throw new InvalidOperationException("Trademeal 模块执行，没有传入正确的业务模块上下文信息。");
                }

                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> result = new Dictionary<string, object>();
                    // The status is always SUCCESS on this path, because failures leave through
                    // the catch below.
                    var moduleExecResult = BusinessModuleExecuteResult.SUCCESS;

                    //获取当前用户的用户名和令牌
                    var request = moduleContext.CurrentParameters[RequestParam] as DisAgreeApplyRefundRequest;
                    // If the stored parameter is not a DisAgreeApplyRefundRequest, `as` yields
                    // null and this assignment throws, which reaches OnException.
                    request.UserName = moduleContext.CurrentContext.UserName;
                    request.Token = moduleContext.CurrentContext.Token;


                    DisAgreeApplyRefundResponse resp = WSAgent.Invoke(RequestType.DisAgreeApplyRefund.Name, request) as DisAgreeApplyRefundResponse;
                    result.Add(ResultParam, resp);

                    OnExecuted(moduleContext, moduleExecResult, result);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("[Service End]Business block {0}.{1} exception:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
