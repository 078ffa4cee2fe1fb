/*
 * Posts a leave message on a single order's refund application. The SendMessageRequest supplied
 * under the Request key is filled with the session's user name and token and sent through WSAgent
 * as a SendMessage call. The response is then passed to OnExecuted under Result. Failures in that
 * sequence go to OnException, and the outer empty catch stops the invalid-context exception and
 * any other from leaving Execute.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using System;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    ///<summary>
    ///单笔订单申请退款发表留言
    ///</summary>
    [BusinessModule(
         Name = "TRADEREFUNDPUBLISH",
         UserLevel = UserLevel.LOGON,
         Description = "单笔订单申请退款发表留言",
        BlockType = typeof(TradeBlock)
     )]
    public class TraderefundPublishLeaveMessageModule : BusinessModule
    {
        ///<summary>
        ///模块执行
        ///</summary>
        ///<param name="context">系统通讯参数</param>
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
                    throw new InvalidOperationException("模块调用错误");
                }
                try
                {
                    OnExecute(executeContext);

                    var finalResult = new System.Collections.Generic.Dictionary<string, object>();
                    var executeResult = BusinessModuleExecuteResult.SUCCESS;
                    // If the Request entry is not a SendMessageRequest, as yields null and the
                    // next line throws a NullReferenceException, which ends in OnException.
                    var param = executeContext.CurrentParameters["Request"] as SendMessageRequest;
                    // Session credentials overwrite whatever the caller put in the request, so the
                    // message goes out under the logged-in user's name and token.
                    param.UserName = executeContext.CurrentContext.UserName;
                    param.Token = executeContext.CurrentContext.Token;
                    var response = WSAgent.Invoke(RequestType.SendMessage.Name, param) as SendMessageResponse;
                    finalResult.Add("Result", response);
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
