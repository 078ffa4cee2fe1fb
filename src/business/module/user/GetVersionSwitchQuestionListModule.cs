/*
 * Fetches the list of version-switch questions for a logged-on user and passes only that list on
 * to OnExecuted. Execute checks the context and calls OnExecute. It then sends the request from
 * the "Request" parameter through WSAgent under the GetVersionSwitchQuestionList request name. The
 * reply's VersionSwitchQuestionInfoList is stored under the key of the same name. Here the context
 * guard sits inside an outer try whose catch block is empty.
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
    /// 版本切换问题查询
    /// </summary>
    [BusinessModule(Name = "GETVERSIONSWITHQUESTIONLIST", UserLevel = UserLevel.LOGON, Description = "版本切换问题查询", BlockType = typeof(UserBlock))]
    public class GetVersionSwitchQuestionListModule : BusinessModule
    {
        /// <summary>
        /// 重写执行方法
        /// </summary>
        /// <param name="context">执行的上下文对象</param>
        protected override void Execute(object context)
        {
            // The outer catch has an empty body. The InvalidOperationException from the context
            // check, or anything thrown by OnException, ends Execute silently and nothing reaches
            // the caller.
            try
            {
                if (context == null || !(context is BusinessModuleExecuteContext))
                {
                    throw new InvalidOperationException(@"执行队队列环节模块的上下文对象对能为null，且必须是BusinessQueueExecuteContext类型。");
                }
                var blockExecuteContext = (BusinessModuleExecuteContext)context;

               

                try
                {
                    //执行预备方法
                    this.OnExecute(blockExecuteContext);

                    // Created inside the inner try after OnExecute, and used only on the success
                    // path.
                    var blockResult = new Dictionary<string, object>();
                    var moduleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
                    //执行步骤
                    #region 要求对象
                    GetVersionSwitchQuestionListRequest request = blockExecuteContext.CurrentParameters["Request"] as GetVersionSwitchQuestionListRequest;
                    #endregion
                    #region 返回对象
                    GetVersionSwitchQuestionListResponse response = null;
                    RequestTypeStruct requestType = RequestType.GetVersionSwitchQuestionList;
                    // A reply of another type becomes null through as, and reading its list on the
                    // next line then throws into the inner catch.
                    response = WSAgent.Invoke<GetVersionSwitchQuestionListRequest>(
                        requestType.Name, request) as GetVersionSwitchQuestionListResponse;
                    // Later steps get only the list, under this key, and never the whole response
                    // object.
                    blockResult.Add("VersionSwitchQuestionInfoList", response.VersionSwitchQuestionInfoList);
                    #endregion

                    //执行完成
                    this.OnExecuted(blockExecuteContext, moduleExecuteResult, blockResult);
                }
                catch (Exception ex)
                {
                    // Reports failures of the inner steps through OnException with the block type,
                    // module name and exception text.
                    this.OnException(ex, string.Format("模块{0}({1})执行出错，错误信息：{2}",
                        this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), blockExecuteContext);
                }
            }
            catch (Exception)
            {
               
            }
        }
    }
}
