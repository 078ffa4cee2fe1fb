/*
 * Handles the main window closing as a business module for a logged-on user. It runs OnExecute and
 * then reports SUCCESS with an empty result dictionary. It does no other work.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using cn.fennonex.desktop.fenxiao.service.app;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

using FennoNex.Material.ServiceDataContract;


namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 主界面关闭业务模块
    /// </summary>
    [BusinessModule(Name = "MAINCLOSE", UserLevel = UserLevel.LOGON, Description = "主界面关闭", BlockType = typeof(SoftBlock))]
    public class MainUICloseModule : BusinessModule
    {
        /// <summary>
        /// 具体业务实现
        /// </summary>
        /// <param name="context">传入参数</param>
        protected override void Execute(object context)
        {
            // The outer catch discards every exception without a report, including a bad context
            // and anything thrown by OnException. As a result, Execute never throws to its caller.
            try
            {

                // 强制类型转换
                BusinessModuleExecuteContext castContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    castContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("context类型有误");
                }


                try
                {
                    OnExecute(castContext);

                    // The result dictionary is left empty, so listeners get only the SUCCESS
                    // status.
                    Dictionary<string, object> resultDic = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;


                    OnExecuted(castContext, result, resultDic);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("业务模块({0}-{1}), 执行时出现错误, 错误信息：{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), castContext);
                }

            }
            catch (Exception)
            {
            }
        }
    }
}
