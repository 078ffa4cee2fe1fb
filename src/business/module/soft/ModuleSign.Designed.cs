/*
 * Signs the software distribution agreement. Parameters are copied into a SignRequest, the
 * context's user id and token are set, and the request executes against the current configuration.
 * An error status turns into ERROR_STATUS with the description and status code as outputs;
 * otherwise the response's own fields become the outputs passed to OnExecuted. Exceptions after
 * the context check go to OnException, while anything else, the context check included, ends in
 * the empty outer catch, so Execute returns to its caller without an exception.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;


namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 签署软件分销协议实现类。  业务流程代码编辑区，请不要改动本行。
    /// </summary>
    [BusinessModule(Name = "SIGN", UserLevel = UserLevel.LOGON,Description="签署软件分销协议", BlockType = typeof(block.SoftBlock))]
    public class Signmodule : BusinessModule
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
                    // Thrown inside the outer try, so the empty outer catch absorbs it and
                    // OnException is not called for a bad context.
                    throw new InvalidOperationException("[模块设计错误]：模块输入参数必须为：cn.fennonex.desktop.fenxiao.service.business.module.BusinessModuleExecuteContext。");
                }
                try
                {
                    // OnExecute runs before any request is built; an exception from it skips the
                    // call and reaches OnException.
                    OnExecute(executeContext);
                    // 进入业务。= = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【{回写高亮；禁止跨行编辑}】= = = = = = = = = = = = =
                    
                    Dictionary<string, object> outputs = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    SignRequest request = new SignRequest(); 
                    // ===</input="SignRequest">
                    // 自动赋值模式。
                    request.AutoApply(executeContext.CurrentParameters);
                    // Set after AutoApply, so the context's user id and token are the values sent,
                    // whatever the parameters held.
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;
                    // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =【**编辑备注：禁止跨行编辑。**】
                    SignResponse response = request.Execute(executeContext.CurrentConfig);
                    // ===</output=”SignResponse”>
                    if (response.StatusInformation.IsError)
                    {
                        // respError and respCode are the only outputs in the error case.
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
						
                        outputs.Add("respError", response.StatusInformation.Description);
                        outputs.Add("respCode", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // The response's own dictionary replaces the empty one, so the outputs
                        // carry exactly the fields the response holds.
                        outputs = response.Fields;
                    }
                    // ==</output="/SignResponse">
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
