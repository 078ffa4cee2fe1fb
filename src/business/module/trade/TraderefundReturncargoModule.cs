/*
 * Submits a buyer's refund-and-return-goods request for one order to the web service. It follows
 * the same steps as the other trade modules. It validates the context, calls OnExecute, and
 * fetches the ReturnGoodsRequest under "Request". It then overwrites its UserName and Token with
 * the session's values, invokes RequestType.ReturnGoods through WSAgent, and hands the response
 * under "Result" to OnExecuted with SUCCESS. Exceptions inside the inner block are reported
 * through OnException together with the block type and module name. The outer catch silently
 * absorbs the rest.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Material.ServiceDataContract;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 单笔订单申请退款退货操作，买家申请退款退货。
    /// </summary>
    [BusinessModule(Name = "TRADEREFUNDRERUTN", UserLevel = model.user.UserLevel.LOGON, Description = "单笔订单申请退款退货操作", BlockType = typeof(business.block.TradeBlock))]
    public class TraderefundReturnCargoModule : BusinessModule
    {
        private const string RequestParam = "Request";
        private const string ResultParam = "Result";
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
                    // This is thrown outside the inner try, so OnException is not called and the
                    // empty outer catch swallows it.
                    throw new InvalidOperationException("Trademeal 模块执行，没有传入正确的业务模块上下文信息。");
                }

                try
                {
                    OnExecute(moduleContext);
                    Dictionary<string, object> result = new Dictionary<string, object>();
                    var moduleExecResult = BusinessModuleExecuteResult.SUCCESS;

                    //获取当前用户的用户名和令牌
                    var request = moduleContext.CurrentParameters[RequestParam] as ReturnGoodsRequest;
                    // The session credentials replace any the caller set. A parameter of another
                    // type becomes null here and throws into OnException.
                    request.UserName = moduleContext.CurrentContext.UserName;
                    request.Token = moduleContext.CurrentContext.Token;


                    // A reply that is not a ReturnGoodsResponse is stored under Result as null.
                    ReturnGoodsResponse resp = WSAgent.Invoke(RequestType.ReturnGoods.Name, request) as ReturnGoodsResponse;
                    result.Add(ResultParam, resp);

                    OnExecuted(moduleContext, moduleExecResult, result);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format("[Service End]Business block {0}.{1} exception:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), moduleContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
