using System;
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    ///<summary>
    ///用户注销
    ///</summary>
    [BusinessModule(
         Name = "LOGOUT",
         UserLevel = model.user.UserLevel.LOGON,
         Description = "用户注销",
        BlockType = typeof(block.UserBlock))]
    public class UserLogoutModule : BusinessModule
    {
        ///<summary>
        ///模块执行
        ///</summary>
        ///<param name="context"></param>
        protected override void Execute(object context)
        {
            // There is no outer try, so an invalid context throws to the caller.
            BusinessModuleExecuteContext executeContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new System.InvalidOperationException("模块调用错误");
            }

            var finalResult = new Dictionary<string, object>();
            try
            {
                OnExecute(executeContext);
                var param = executeContext.CurrentParameters["Request"] as LogoutRequest;
                // Session fields are cleared only after Invoke returns, so a failed server logout
                // leaves the session unchanged.
                WSAgent.Invoke(RequestType.Logout.Name, param);
                executeContext.CurrentContext.User = null;
                executeContext.CurrentContext.Token = null;
                executeContext.CurrentContext.UserId = null;
                // Token, UserId and User are all cleared and the level is reset to 0, so no
                // logged-on state survives.
                executeContext.CurrentContext.UserLevelInt = 0;
                // OnExecuted receives null rather than a dictionary, so handlers must not expect
                // result fields for logout.
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, null);
                // The engine is refreshed only after OnExecuted, once the cleared session has been
                // reported. The refresh aborts this LOGON module's own thread: that abort is reset
                // so a finished logout raises no exception.
                try
                {
                    executeContext.CurrentEngine.RefreshEngine();
                }
                catch (System.Threading.ThreadAbortException)
                {
                    System.Threading.Thread.ResetAbort();
                }

            }
            catch (System.Exception e)
            {
                finalResult.Add("Code", BusinessModuleExecuteResult.NIC_FAIL);
                finalResult.Add("Message", e.Message);
                this.OnException(e, String.Format("线程ID:{0}\r\n分块{1}--{2}--发生异常--{3}\r\n", System.Threading.Thread.CurrentThread.ManagedThreadId, ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
            }
        }
    }
}
