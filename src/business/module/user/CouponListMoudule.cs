/*
 * Runs the logged-in user's coupon usage query. It first checks that the context is a
 * BusinessModuleExecuteContext and calls OnExecute. It then reads the GetCouponUseListRequest
 * stored under "Request" and sends it through WSAgent as the GetCouponUseList request. The
 * response goes back under "Result" through OnExecuted with SUCCESS, and any failure after the
 * context check is passed to OnException.
 */
#region using

using System;
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract.User;

#endregion

using FennoNex.Material.ServiceDataContract;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    ///查询兑换券使用情况模块
    /// </summary>
    [BusinessModule(Name = "COUPONLIST", UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON,
        Description = "兑换券使用记录查询", BlockType = typeof (cn.fennonex.desktop.fenxiao.service.business.block.UserBlock))]
    public class CouponListMoudule : BusinessModule
    {
        /// <summary>
        /// Key under which the caller puts the request object in CurrentParameters; RESULT_NAME is
        /// the key for the service response handed to OnExecuted.
        /// </summary>
        private const string PARAM_NAME = "Request";
        private const string RESULT_NAME = "Result";
        #region 重载方法
        /// <summary>
        /// 执行处理
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
          
             BusinessModuleExecuteContext moduleExecuteContext;

            // A null context or one of any other type throws here, before the try, so that error
            // reaches the caller rather than OnException.
            if(context!=null&& context is BusinessModuleExecuteContext)
            {
                moduleExecuteContext = (BusinessModuleExecuteContext) context;
            }
            else
            {
              throw  new InvalidOperationException(
                        "Execute must be as Application.WorkflowDesigner.ActiveWorkPlan.WorkService.BusinessModuleExecuteContext");
            }
            Dictionary<string, object> responseParams = new Dictionary<string, object>();

            try
            {

                OnExecute(moduleExecuteContext);

                // The as cast gives null when the entry is not a GetCouponUseListRequest, and that
                // null is passed on to WSAgent unchanged.
                GetCouponUseListRequest parameters = moduleExecuteContext.CurrentParameters[PARAM_NAME] as GetCouponUseListRequest;

                GetCouponUseListResponse resultResponse = WSAgent.Invoke<GetCouponUseListRequest>(RequestType.GetCouponUseList.Name,
                parameters) as GetCouponUseListResponse;
              
                responseParams.Add(RESULT_NAME, resultResponse);

                OnExecuted(moduleExecuteContext, BusinessModuleExecuteResult.SUCCESS, responseParams);

            }
            catch (Exception ex)
            {
                responseParams.Add("Message",ex.Message);

                responseParams.Add("Result",BusinessModuleExecuteResult.NIC_FAIL);

                // Reports the failure with the block type, module name and exception message, and
                // OnExecuted is not called on this path.
                OnException(ex,
                            string.Format(
                                "BlockType = {0},ModuleName = {1},通讯接口服务时出现异常：Message = {2}",
                                ModuleInfo.BlockType, ModuleInfo.Name,
                                ex.Message), moduleExecuteContext);
            }
        }
        #endregion
    }
}
