/*
 * Asks the service, through WSAgent, to send a verification code for the request stored in the
 * execution context, then reports SUCCESS with an empty field dictionary; the service's reply is
 * not read. The context check runs before the try block, so a null or wrongly typed context throws
 * straight to the caller instead of going through OnException. Any exception after that, including
 * one from the service call, goes to OnException with a message naming block, module and cause.
 */
using System;
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 教贝客户端模块：找回登录支付密码（发送验证码）
    /// </summary>
    [BusinessModule(Name = "SENDVCODE", UserLevel = UserLevel.NORMAL, Description = "找回登录支付密码（发送验证码）", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class SendVcodeModule : BusinessModule
    {
        /// <summary>
        /// 请求服务端向用户发送验证码，VERIFICATIONVCODE 用它修改密码
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("参数context为空引用或context不为BusinessModuleExecuteContext类型");
            }
            Dictionary<string, object> fields = new Dictionary<string, object>();
            try
            {
                OnExecute(executeContext);
                // The as cast yields null, not an exception, when the stored value is of another
                // type.
                SendVcodeRequest request = executeContext.CurrentParameters[BusinessModuleParameterConstants.REQUEST_MODEL] as SendVcodeRequest;
                WSAgent.Invoke<SendVcodeRequest>(RequestType.SendVcode.Name, request);
                OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, fields);
            }
            catch (Exception ex)
            {
                OnException(ex, string.Format(@"{0}模块：【{1}】执行异常。异常：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
