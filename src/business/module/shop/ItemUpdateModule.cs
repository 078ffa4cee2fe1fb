/*
 * Sends one ware-update request to the remote service for the signed-in session and returns the
 * raw response through the module result map. Execute first requires a
 * BusinessModuleExecuteContext. It then runs OnExecute, stamps the session's user name and token
 * onto the caller-supplied request, invokes the service and finishes with OnExecuted. Failures
 * inside that sequence are reported through OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model;
namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 更新单个商品信息
    /// </summary>
    [BusinessModule(Name = "UPDATE",
       UserLevel = UserLevel.SUPPLY,
       Description = "更新单个商品信息",
       BlockType = typeof(ShopBlock))]
    public class ItemUpdateModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext currentContext;
                 
if (context != null && context is BusinessModuleExecuteContext)
                {
                    currentContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // This throw sits inside the outer try, whose catch block is empty, so a wrong
                    // context ends Execute silently and OnException is never called for it.
                    throw new InvalidOperationException("上下文错误，期待的上下文格式是" + typeof(BusinessModuleExecuteContext).Name);
                }

                

                try
                {
                    OnExecute(currentContext);
                    Dictionary<String, Object> resultMap = new Dictionary<string, object>();
                    BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
                    // If the "uwr" entry is not an UpdateWaresRequest, the as-cast gives null and
                    // the next line throws NullReferenceException, which the inner catch routes to
                    // OnException.
                    UpdateWaresRequest uwr = currentContext.CurrentParameters["uwr"] as UpdateWaresRequest;
                    uwr.UserName = currentContext.CurrentContext.UserName;
                    uwr.Token = currentContext.CurrentContext.Token;
                    UpdateWaresResponse response = WSAgent.Invoke(RequestType.UpdateWares.Name, uwr) as UpdateWaresResponse;
                    // The response is stored under "Result" with a capital R. SUCCESS is passed to
                    // OnExecuted whatever the response contains.
                    resultMap.Add("Result", response);


                    OnExecuted(currentContext, businessModuleExecuteResult, resultMap);
                }
                catch (Exception ex)
                {

                    OnException(ex, String.Format("加载模块{0}->{1}发生异常,原因:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), currentContext);
                }




            }
            catch (Exception)
            {

            }



        }
    }
}
