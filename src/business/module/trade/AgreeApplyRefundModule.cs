/*
 * Business module that takes the AgreeApplyRefundRequest found in the context parameters, sets the
 * current user name and token on it, and sends it through WSAgent. It hands the typed response to
 * OnExecuted under the RESPONSE key. Exceptions from that sequence are reported through
 * OnException, with the block type and module name in the message.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;
using System;
using System.Collections.Generic;
using System.Windows;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade {
    /// <summary>
    /// Registered as AgreeApplyRefund for logged-on users in TradeBlock; AllowMultipleInstance is
    /// not set here.
    /// </summary>
    [BusinessModule(Name = "AgreeApplyRefund",
        UserLevel = UserLevel.LOGON,
        Description = "单笔订单同意退款协议",
        BlockType = typeof(TradeBlock))]
    public class AgreeApplyRefundModule : BusinessModule {

        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = default(BusinessModuleExecuteContext);
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)context;
                } else {
                    // Raised in the outer try, so a null or foreign context skips OnException and
                    // ends in the outer catch.
                    throw new InvalidOperationException("上下文对象为空或不是业务上下文对象");
                }

                try {
                    OnExecute(executeContext);

                    Dictionary<string, object> outputData = new Dictionary<string, object>();//默认为执行成功
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    // If the REQUEST parameter is not an AgreeApplyRefundRequest, the cast gives
                    // null and the UserName assignment throws into OnException.
                    AgreeApplyRefundRequest request = executeContext.CurrentParameters[ParameterKeys.REQUEST] as AgreeApplyRefundRequest;
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;
                    AgreeApplyRefundResponse response = WSAgent.Invoke<AgreeApplyRefundRequest>(RequestType.AgreeApplyRefund.Name, request)
                        as AgreeApplyRefundResponse;

                    outputData.Add(ParameterKeys.RESPONSE, response);

                    OnExecuted(executeContext, result, outputData);

                } catch (Exception e) {
                    OnException(e, string.Format("模块执行异常 {0}.{1}：{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message),
                        executeContext);
                }
            } catch (Exception) {
                //忽略所有异常,闭塞所有模块异常对系统的影响
            }
        }
    }
}
