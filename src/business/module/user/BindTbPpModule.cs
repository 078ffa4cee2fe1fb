/*
 * Binds or changes a user's Taobao or Paipai account link as a module of the user block, and a
 * logged-on user is required. Execute checks the context and calls OnExecute. It then forwards the
 * request found under "Request" to WSAgent under the BindTaobaoOrPaipai request name and calls
 * OnExecuted with SUCCESS. The request is sent exactly as the caller built it, and no user name or
 * token is copied from the session.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 绑定(修改)淘宝拍拍接口
    /// </summary>
    [BusinessModule(Name = "BINDTBPP", UserLevel = UserLevel.LOGON, Description = "绑定(修改)淘宝拍拍接口", BlockType = typeof(UserBlock))]
    public class BindTbPpModule : BusinessModule
    {
        /// <summary>
        /// 重写执行方法
        /// </summary>
        /// <param name="context">执行的上下文对象</param>
        protected override void Execute(object context)
        {
            // The check runs before the try, so a null or wrong-typed context throws straight to
            // the caller.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new InvalidOperationException(@"执行队队列环节模块的上下文对象对能为null，且必须是BusinessQueueExecuteContext类型。");
            }
            var blockExecuteContext = (BusinessModuleExecuteContext)context;

            var blockResult = new Dictionary<string, object>();
            var moduleExecuteResult = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                //执行预备方法
                this.OnExecute(blockExecuteContext);

                //执行步骤
                #region 要求对象
                BindTaobaoOrPaipaiRequest request = blockExecuteContext.CurrentParameters["Request"] as BindTaobaoOrPaipaiRequest;
                #endregion
                #region 返回对象
                // The return value of Invoke is discarded, so success here only means the call did
                // not throw, and OnExecuted receives an empty result dictionary.
                RequestTypeStruct requestType = RequestType.BindTaobaoOrPaipai;
                WSAgent.Invoke<BindTaobaoOrPaipaiRequest>(
                            requestType.Name, request);
                #endregion

                //执行完成
                this.OnExecuted(blockExecuteContext, moduleExecuteResult, blockResult);
            }
            catch (Exception ex)
            {
                // Records the exception text and NIC_FAIL in blockResult before OnException is
                // called.
                blockResult.Add("ErrorMessage", ex.Message);
                blockResult.Add("Result", BusinessModuleExecuteResult.NIC_FAIL);

                // Exceptions from OnExecute, from the parameter lookup or from the service call
                // all end up here.
                this.OnException(ex, string.Format("模块{0}({1})执行出错，错误信息：{2}",
                    this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), blockExecuteContext);
            }
        }
    }
}
