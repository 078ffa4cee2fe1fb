/*
 * Implements the GETCURRENTVERSION business module in the user block. Execute takes the "request"
 * parameter from a BusinessModuleExecuteContext and passes it to WSAgent.Invoke under the
 * GetCurrentVersion request name. The reply goes to OnExecuted in an outputs dictionary under the
 * "response" key. The steps run in a fixed order: OnExecute, then the service call, then
 * OnExecuted. Any exception from these steps goes to OnException with a message that names the
 * module's block type and name.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.User;
using System.Transactions;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using System.ServiceModel;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 获取最新版本号
    /// </summary>
    [BusinessModule(Name = "GETCURRENTVERSION",
        UserLevel = UserLevel.NORMAL,
        Description = "获取最新版本号",
        BlockType = typeof(UserBlock))]
    public class GetCurrentVersionModule : BusinessModule
    {
        /// <summary>
        /// The context arrives as a plain object. Any other type raises InvalidOperationException,
        /// which the outer catch drops, so no hook runs and nothing is reported.
        /// </summary>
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
                    throw new InvalidOperationException("无法识别的上下文参数,必须为BusinessModuleExecuteContext");
                }

                // Exceptions from OnExecute, WSAgent.Invoke or OnExecuted all go to OnException
                // with the resolved executeContext. An exception thrown by OnException itself ends
                // in the outer catch.
                try
                {
                    //执行模块之前执行方法
                    OnExecute(executeContext);
                    //返回的结果集对象
                    Dictionary<string, object> outputs = new Dictionary<string, object>();
                    //结果代码
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    //当前请求的参数转化成该模块的参数类型
                    var request = executeContext.CurrentParameters["request"] as GetCurrentVersionRequest;
                    // If the "request" entry is not a GetCurrentVersionRequest, request is null and
                    // is passed on as null.
                    var reply = WSAgent.Invoke(RequestType.GetCurrentVersion.Name, request);

                    // A null reply sets ERROR_STATUS and leaves outputs empty. OnExecuted still runs
                    // with that result.
                    if (reply == null)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        // The cast uses `as`, so a reply of any other type gives a null response.
                        // That null is still added under "response", and the result stays SUCCESS.
                        GetCurrentVersionResponse response = reply as GetCurrentVersionResponse;
                        outputs.Add("response", response);

                    }
                    //调用模块执行完毕前执行的方法，实际模型尽量在这里做状态的变更和相关异常的捕获。
                    OnExecuted(executeContext, result, outputs);
                }
                catch (Exception ex)
                {
                    //如果有异常调用异常方法，实际模型尽量在这里做异常的捕获。
                    OnException(ex, string.Format("业务端发生异常，模块:{0}[{1}],原因:{2}。", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
                }  
            }
            catch (Exception)
            {
            
            }
        }
    }
}
