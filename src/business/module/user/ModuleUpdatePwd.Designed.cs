/*
 * Changes the logged-in user's password in the user block. The UpdatePwdRequest under
 * req_update_pwd is given the context's user name and token and sent through WSAgent as UpdatePwd.
 * The reply goes to OnExecuted under res_update_pwd. Exceptions after the context check go to
 * OnException; the wrong-context throw and anything escaping OnException end in the empty outer
 * catch.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

using FennoNex.Common.SOA;


namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 修改用户密码实现类。
    /// </summary>
    [BusinessModule(Name = "UPDATEPWD", UserLevel = UserLevel.LOGON,Description="修改用户密码", BlockType = typeof(block.UserBlock))]
    public class UpdatePwdModule : BusinessModule
    {
        /// <summary>
        /// 模块主体实现。
        /// </summary>
        /// <param name="context">输入参数，模块执行上下文和相关参数。</param>
        protected override void Execute(object context)
        {
            try
            {
                // 解析输入参数。
                BusinessModuleExecuteContext executeContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // Swallowed by the outer catch, so a bad context neither raises to the caller
                    // nor reaches OnException.
                    throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
                }
                try
                {
                    OnExecute(executeContext);
                    // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                    Dictionary<string, object> outputs;
                    BusinessModuleExecuteResult result;
                    outputs = new Dictionary<string, object>();
                    // SUCCESS is fixed before the call and not changed afterwards, so the content
                    // of the reply does not affect the result value.
                    result = BusinessModuleExecuteResult.SUCCESS;
                    // -- <<update_pwd>> --
					FennoNex.Material.ServiceDataContract.User.UpdatePwdRequest req_update_pwd = (executeContext.CurrentParameters["req_update_pwd"] as FennoNex.Material.ServiceDataContract.User.UpdatePwdRequest);
					// The user name comes from the context and replaces whatever the caller put
					// into the request; a request of another type is null here and throws into the
					// inner catch.
					req_update_pwd.UserName = executeContext.CurrentContext.UserName;
					req_update_pwd.Token = executeContext.CurrentContext.Token;

					// A reply that is not an UpdatePwdResponse is stored as null under
					// res_update_pwd.
					FennoNex.Material.ServiceDataContract.User.UpdatePwdResponse res_update_pwd = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.UpdatePwd.Name, req_update_pwd) as FennoNex.Material.ServiceDataContract.User.UpdatePwdResponse;
					outputs.Add("res_update_pwd", res_update_pwd);
					// -- <</update_pwd>> --
                    
                    // 正常退出业务。 = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
                    OnExecuted(executeContext, result, outputs);
                }
                catch (Exception e)
                {
                    // 输出错误信息
                    OnException(e, string.Format("是这里吗?：业务块[{0}]中的业务模块[{1}]发生错误。\n异常信息：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
