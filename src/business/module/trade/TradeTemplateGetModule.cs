/*
 * Fetches the freight templates of the logged-in user. It builds a TradeTemplateGetRequest from
 * the context parameters, stamps it with the session's user id and token, and executes it against
 * the current config. Either the error status or the response fields are then reported through
 * OnExecuted. Exceptions inside the run go to OnException, and the outer empty catch keeps
 * anything else, including the bad-context exception, from leaving Execute.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{    
    ///<summary>
    ///根据UserID查看运费模板
    ///</summary>
    [BusinessModule(Name = "TRADETEMPLATEGET", UserLevel = UserLevel.LOGON, Description = "根据UserID查看运费模板", BlockType = typeof(TradeBlock), AllowMultipleInstance = true)]
    class TradeTemplateGetModule : BusinessModule
    {
        ///<summary>
        ///模块执行
        ///</summary>
        ///<param name="context"></param>
        protected override void Execute(Object context)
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
                    throw new System.InvalidOperationException("模块调用错误");
                }

                try
                {
                    // OnExecute fires before the request is built, so listeners are notified even
                    // if building or sending then fails.
                    this.OnExecute(executeContext);

                    var finalResult = new Dictionary<String, Object>();
                    var executeResult = BusinessModuleExecuteResult.SUCCESS;

                    var request = new TradeTemplateGetRequest();
                    // AutoApply runs first so that the session UserId and Token assigned next
                    // overwrite any values it copied from the parameters.
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;

                    var response = request.Execute(executeContext.CurrentConfig);

                    // On a service-side error, the result carries only Message and MessageCode,
                    // and ERROR_STATUS replaces SUCCESS.
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        finalResult.Add("Message", response.StatusInformation.Description);
                        finalResult.Add("MessageCode", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success, the response's field dictionary replaces the empty one and
                        // is passed on unchanged.
                        finalResult = response.Fields;
                    }

                    this.OnExecuted(executeContext, executeResult, finalResult);
                }
                catch (Exception e)
                {
                    this.OnException(e, String.Format("线程ID:{0}\r\n分块{1}--{2}--发生异常--{3}\r\n", System.Threading.Thread.CurrentThread.ManagedThreadId, ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch { }
        }
    }
}
