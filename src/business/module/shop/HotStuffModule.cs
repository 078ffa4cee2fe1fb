/*
 * Runs one recommended-goods query for the logged-on user as a module of the shop block, and its
 * attribute allows several instances of it. Execute checks the context and calls OnExecute. It
 * then copies the session's user name and token onto the request found under "Request" and sends
 * it through WSAgent under the QueryRecommandInfoList request name. The reply goes to OnExecuted
 * under the key "Response". An exception anywhere in that sequence goes to OnException with a
 * message naming the block type and the module name.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 查询推荐商品
    /// </summary>
    /// 可以创建多个实例
    [BusinessModule(Name = "HOTSTUFF", UserLevel = UserLevel.LOGON, Description = "查询推荐商品", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class HotStuffModule : BusinessModule
    {
        /// <summary>
        /// 重写执行方法
        /// </summary>
        /// <param name="context">执行的上下文对象</param>
        protected override void Execute(object context)
        {
            // The guard sits outside the try, so a null or wrong-typed context reaches the caller
            // as an InvalidOperationException instead of going through OnException.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new InvalidOperationException(@"执行队队列环节模块的上下文对象对能为null，且必须是BusinessQueueExecuteContext类型。");
            }
            var blockExecuteContext = (BusinessModuleExecuteContext)context;

            var blockResult = new Dictionary<string, object>();
            // Stays SUCCESS on this path, because any failure jumps to the catch before OnExecuted
            // is reached.
            var moduleExecuteResult = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                //执行预备方法
                this.OnExecute(blockExecuteContext);

                //执行步骤
                #region 要求对象
                QueryRecommandInfoListRequest request = blockExecuteContext.CurrentParameters["Request"] as QueryRecommandInfoListRequest;
                // Credentials come from the shared session context and overwrite whatever the
                // caller set on the request, so callers only fill in the query fields.
                request.UserName = blockExecuteContext.CurrentContext.UserName;
                request.Token = blockExecuteContext.CurrentContext.Token;
                #endregion
                #region 返回对象
                QueryRecommandInfoListResponse response = null;
                RequestTypeStruct requestType = RequestType.QueryRecommandInfoList;
                // The reply is cast with as, so a reply of another type is stored as null under
                // "Response" instead of throwing.
                response = WSAgent.Invoke<QueryRecommandInfoListRequest>(
                    requestType.Name, request) as QueryRecommandInfoListResponse;
                blockResult.Add("Response", response);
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

                // ModuleInfo.BlockType and ModuleInfo.Name fill the first two slots of the message
                // and ex.Message fills the third.
                this.OnException(ex, string.Format("模块{0}({1})执行出错，错误信息：{2}",
                    this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), blockExecuteContext);
            }
        }
    }
}
