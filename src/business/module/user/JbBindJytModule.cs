/*
 * Binds an account by forwarding a request object, taken ready-made from the parameters, to the
 * web service agent. Execute checks the context type, runs OnExecute, takes the BindJYTRequest
 * stored under the BindJYT contract name, invokes the agent under the BindJYT request name, and
 * then reports success with an empty result dictionary. An exception from these steps goes to
 * OnException with the module's block type and name.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// Registered as JBBINDJYT in the user block and requires the LOGON user level; this attribute
    /// gives no multiple-instance setting.
    /// </summary>
    [BusinessModule(
        Name = @"JBBINDJYT",
        UserLevel = UserLevel.LOGON,
        Description = @"捷贝绑定捷易通接口",
        BlockType = typeof(UserBlock)
    )]
    public class JbBindJytModule : BusinessModule
    {
        #region 方法

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="context">传入的上下文</param>
        protected override void Execute(object context)
        {
            //上下文类型为BusinessModuleExecuteContext，否则抛InvalidOperationException
            if (context != null && context is BusinessModuleExecuteContext)
            {
            }
            else
            {
                // This check sits outside the try block, so a null or wrongly typed context
                // reaches the caller as an exception rather than going through OnException.
                throw new InvalidOperationException(string.Format(@"上下文类型不是要求的BusinessModuleExecuteContext类型！"));
            }

            //参数定义
            BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
            Dictionary<string, object> resultMsg = new Dictionary<string, object>();
            BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                //处理并验证传入的参数
                OnExecute(executeContext);

               

                //请求NIC，从参数列表中获取用户参数对象
              
                BindJYTRequest request = executeContext.CurrentParameters[RequestType.BindJYT.ParameterContractName] as BindJYTRequest;
             
               

                //调用NIC
               
                RequestTypeStruct requiestType = RequestType.BindJYT;
                // The return value of Invoke is not used; the call completing without an exception
                // is what leads to the success report.
                WSAgent.Invoke<BindJYTRequest>(requiestType.Name, request);
              
                //激活结束，报告激活过程执行完成
                OnExecuted(executeContext, executeResult, resultMsg);
            }
            catch (Exception ex)
            {
                //将其他错误添加入resultMsg中
                resultMsg.Add(@"executeResult", BusinessModuleExecuteResult.NIC_FAIL);
                resultMsg.Add(@"resultMessage", ex.Message);

                //报告异常“发生错误 MODULE[]/[]，以及具体错误信息。”
                OnException(ex,
                    string.Format(@"发生错误 MODULE[{0}]/[{1}]，以及具体错误信息“{2}”。",
                    ModuleInfo.BlockType,
                    ModuleInfo.Name,
                    ex.Message),
                    executeContext
                    );
            }
        }

        #endregion
    }
}
