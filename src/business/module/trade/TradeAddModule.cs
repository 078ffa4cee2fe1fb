/*
 * Adds one order as a business module registered as TRADEADD for logged-on users. Execute checks
 * that its context is a BusinessModuleExecuteContext and calls OnExecute. It then fills the
 * AddOrderRequest kept in the current parameters with the session's user name and token, sends it
 * through WSAgent, and passes the reply to OnExecuted under the key AddOrderResponse. A failure
 * after the type check is reported through OnException. Anything thrown outside the inner block,
 * including the type-check exception, ends in the outer catch and Execute returns quietly.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.module;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Material.ServiceDataContract;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModuleAttribute(
       Name = "TRADEADD",
       UserLevel = UserLevel.LOGON,
       Description = "新增一笔订单",
       AllowMultipleInstance = true,
       BlockType = typeof(TradeBlock))]
    public class TradeAddModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext moduleContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    moduleContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("参数context不能为空，并且必须是BusinessModuleExecuteContext类型");
                }
                try
                {
                    OnExecute(moduleContext);

                    Dictionary<string, object> result = new Dictionary<string, object>();
                    // The request must already be stored under the key AddOrderRequest. If it is
                    // missing or of another type, the as cast gives null, the next line throws,
                    // and the error reaches OnException.
                    AddOrderRequest request = moduleContext.CurrentParameters["AddOrderRequest"] as AddOrderRequest;
                    request.UserName = moduleContext.CurrentContext.UserName;
                    request.Token = moduleContext.CurrentContext.Token;

                    // A null coupon list is replaced with an empty one, so the request always
                    // carries a list.
                    if (request.Ord_CouponList == null)
                    {
                        request.Ord_CouponList = new List<Ord_CouponInfo>();
                    }
                    AddOrderResponse response = WSAgent.Invoke(RequestType.AddOrder.Name, request) as AddOrderResponse;

                    result.Add("AddOrderResponse", response);

                    OnExecuted(moduleContext, BusinessModuleExecuteResult.SUCCESS, result);
                }
                catch (Exception exception)
                {
                    OnException(exception, string.Format("Block:{0} Module:{1}解析报文失败：{2}", ModuleInfo.BlockType, ModuleInfo.Name, exception.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
