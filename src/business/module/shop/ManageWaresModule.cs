/*
 * Business module that takes a ManageWaresRequest from the context parameters, stamps it with the
 * current user name and token, sends it through WSAgent and passes the response to OnExecuted
 * under the RESPONSE key. Failures inside the inner try reach OnException with a message naming
 * the block type and module name.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Funds;
using FennoNex.Material.ServiceDataContract.Wares;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop {
    /// <summary>
    /// Registered as MANAGEWARES for logged-on users in ShopBlock, with AllowMultipleInstance set
    /// to true.
    /// </summary>
    [BusinessModule(Name = "MANAGEWARES",
        UserLevel = UserLevel.LOGON,
        Description = "管理商品",
        AllowMultipleInstance = true,
        BlockType = typeof(ShopBlock))]
    public class ManageWaresModule : BusinessModule {

        protected override void Execute(object context) {
            try {
                BusinessModuleExecuteContext executeContext = default(BusinessModuleExecuteContext);
                if (context != null && context is BusinessModuleExecuteContext) {
                    executeContext = (BusinessModuleExecuteContext)context;
                } else {
                    // This is thrown in the outer try, so an invalid context never reaches
                    // OnException and is dropped by the outer catch.
                    throw new InvalidOperationException("上下文对象为空或不是业务上下文对象");
                }

                try {
                    OnExecute(executeContext);

                    Dictionary<string, object> outputData = new Dictionary<string, object>();//默认为执行成功
                    var result = BusinessModuleExecuteResult.SUCCESS;
                    // A parameter of another type gives null here, so the next line throws and the
                    // error goes to OnException.
                    ManageWaresRequest request = executeContext.CurrentParameters[ParameterKeys.REQUEST] as ManageWaresRequest;                  
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;
                    // A reply that is not a ManageWaresResponse is stored as null rather than
                    // raising an error.
                    ManageWaresResponse response = WSAgent.Invoke<ManageWaresRequest>(RequestType.ManageWares.Name, request) as ManageWaresResponse;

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
