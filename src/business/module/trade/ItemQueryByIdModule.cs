/*
 * Business module that fills an ItemQueryByidRequest from the context parameters, adds the current
 * user id and token, and executes it with the current config rather than through WSAgent.
 * OnExecuted then receives ERROR_STATUS with empty output when the response status is an error, or
 * SUCCESS with the response's Fields as output; exceptions go to OnException.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using System;
using System.Collections.Generic;
using System.Windows;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade {
    /// <summary>
    /// Registered under the name ITEMQUERYBYTID for logged-on users in TradeBlock.
    /// </summary>
    [BusinessModule(Name = "ITEMQUERYBYTID",
        UserLevel = UserLevel.LOGON,
        Description = "查询订单商品是否匹配",
        BlockType = typeof(TradeBlock))]
    public class ItemQueryByIdModule : BusinessModule {

        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = default(BusinessModuleExecuteContext);
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)context;
                } else {
                    // Thrown in the outer try, so an unusable context bypasses OnException and is
                    // discarded.
                    throw new InvalidOperationException("上下文对象为空或不是业务上下文对象");
                }

                try {
                    OnExecute(executeContext);

                    Dictionary<string, object> outputData = new Dictionary<string, object>();//默认为执行成功
                    var result = BusinessModuleExecuteResult.SUCCESS;

                    ItemQueryByidRequest request = new ItemQueryByidRequest();
                    request.AutoApply(executeContext.CurrentParameters);
                    // These are set after AutoApply, so they replace whatever AutoApply may have
                    // placed in UserId and Token.
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;
                    var response = request.Execute(executeContext.CurrentConfig);
                
                    if (response.StatusInformation.IsError) {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    } else {
                        // Replaces the empty dictionary, so the output is the response's Fields.
                        outputData = response.Fields;
                    }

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
