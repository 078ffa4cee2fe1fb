/*
 * Activates a user through a web service call. Execute unboxes the context, raises OnExecute,
 * reads an ActivatesRequest from the "Request" parameter and invokes WSAgent with the name of the
 * Activates request type. Success goes to OnExecuted with SUCCESS and an empty result dictionary,
 * and any exception goes to OnException.
 */
#region Using References

using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModuleAttribute(Name = "JYTUERACTIVE",
          UserLevel = UserLevel.NORMAL,
          Description = "捷易通用户激活",
          BlockType = typeof(UserBlock))]
    public class JYTUserActiveModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // This check sits outside the try, so a null or wrong-type context throws straight to
            // the caller instead of raising OnException.
            if (context == null || !(context is BusinessModuleExecuteContext)) { throw new InvalidOperationException("执行上下文类型必须为JieBeiContext"); }

            BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;
            IDictionary<string, object> resultDictionary = new Dictionary<string, object>();
            BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                #region Execute Ready

                OnExecute(currentContext);

                // The indexer throws KeyNotFoundException when "Request" is absent, which the
                // catch below handles; a value of another type becomes null through the as cast.
                ActivatesRequest activatesRequest = currentContext.CurrentParameters["Request"] as ActivatesRequest;
                RequestTypeStruct request = FennoNex.Material.ServiceDataContract.RequestType.Activates;

                WSAgent.Invoke<ActivatesRequest>(request.Name, activatesRequest);

                #endregion

                #region Execute Completed

                OnExecuted(currentContext, executeResult, resultDictionary);

                #endregion
            }
            catch (Exception ex)
            {
                // On failure the message and NIC_FAIL are recorded under RESULT and RESULT_TYPE
                // before OnException is raised, and OnExecuted is not called.
                resultDictionary.Add(BusinessModuleParameter.RESULT, ex.Message);
                resultDictionary.Add(BusinessModuleParameter.RESULT_TYPE,
                                            BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex,
                                string.Format("执行业务块[{0}]-业务模块[{1}]时发生异常：{2}",
                                                 this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message),
                                                currentContext);
            }
        }
    }
}
