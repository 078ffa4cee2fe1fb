/*
 * Sends a new order to the remote trade service for a logged-on user and reports the outcome.
 * Execute checks the context type, lets OnExecute process and validate the parameters, fills a
 * TradeAddRequest from those parameters plus the user id and token of the current context, and
 * executes it with the current configuration. An error status becomes ERROR_STATUS, with the
 * description and status code put in the result dictionary; otherwise the response fields are
 * passed on as the results. An exception in that sequence is reported through OnException with the
 * block type and module name.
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
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;


namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// Registers the module as GETWARESTRADEADD in the trade block, usable only at the LOGON user
    /// level, with several instances allowed at once.
    /// </summary>
    [BusinessModuleAttribute(
        Name = @"GETWARESTRADEADD",
        Description = @"新增一笔订单",
        UserLevel = UserLevel.LOGON,
        BlockType = typeof(TradeBlock),
        AllowMultipleInstance = true
        )]
    public class GetWaresTradeAddModule : BusinessModule
    {
        #region 方法

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="context">传入的上下文</param>
        protected override void Execute(object context)
        {
           
          
            //上下文类型为BusinessModuleExecuteContext，否则抛InvalidOperationException

            try
            {
                if (context != null && context is BusinessModuleExecuteContext)
                {
                }
                else
                {
                    throw new InvalidOperationException(string.Format(@"上下文类型不是要求的BusinessModuleExecuteContext类型！"));
                }
                //参数定义
                BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
                try
                {
                    Dictionary<string, object> resultMsg = new Dictionary<string, object>();
                    // Stays SUCCESS unless the response reports an error.
                    BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;


                    //处理并验证传入的参数
                    OnExecute(executeContext);

                    //构造协议控件
                    TradeAddRequest request = new TradeAddRequest();
                    // The parameters are applied first, so the user id and token of the logged-on
                    // context, set afterwards, overwrite whatever AutoApply may have put in those
                    // two properties.
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;

                    //执行协议控件
                    TradeAddResponse response = request.Execute(executeContext.CurrentConfig);

                    //根据远程执行结果设置执行结果参数
                    if (response.StatusInformation.IsError)
                    {
                        executeResult = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultMsg.Add(@"resultMessage", response.StatusInformation.Description);
                        resultMsg.Add(@"executeResult", response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // The response's own field dictionary replaces the empty one, so on
                        // success the caller sees only the remote fields, with no resultMessage or
                        // executeResult keys added.
                        resultMsg = response.Fields;
                    }

                    //激活结束，报告激活过程执行完成
                    OnExecuted(executeContext, executeResult, resultMsg);
                }
                catch (Exception ex)
                {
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
            catch (Exception)
            {
                
            }
        }

        #endregion
    }
}
