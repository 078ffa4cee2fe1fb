/*
 * Verifies a password-recovery verification code by passing the caller's request model to the SOAP
 * service through WSAgent. Success is signalled only by the call returning. Any exception,
 * including the one WSAgent raises for a non-Success result code, is routed to OnException.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.Util;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 教贝客户端模块：找回登录支付密码（验证验证码）
    /// </summary>
    [BusinessModule(Name = "VERIFICATIONVCODE", UserLevel = UserLevel.NORMAL, Description = "找回登录支付密码（验证验证码）", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class VerificationVCodeModule : BusinessModule
    {
        /// <summary>
        /// There is no outer catch here, so the InvalidOperationException for a bad context reaches
        /// the caller.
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
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                OnExecute(executeContext);

                // If the REQUEST_MODEL entry is not an UpdatePwdByVcodeRequest, the as cast gives
                // null and that null is passed on as the body.
                UpdatePwdByVcodeRequest request = executeContext.CurrentParameters[BusinessModuleParameterConstants.REQUEST_MODEL] as UpdatePwdByVcodeRequest;

                RequestTypeStruct type = RequestType.UpdatePwdByVcode;
                // The returned body is discarded; only whether the call throws matters.
                WSAgent.Invoke<UpdatePwdByVcodeRequest>(type.Name, request);

                // fields is still empty when passed on success.
                OnExecuted(executeContext, result, fields);
            }
            catch (Exception ex)
            {
                fields.Add("ERROR", ex.Message);
                fields.Add(BusinessModuleParameterConstants.STATUS_CODE, BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format(@"{0}模块：【{1}】执行异常。异常：{2}。", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
            }

        }
    }
}
