/*
 * Queries the Taobao sold-trades API for the shop and reports the trade list to the module
 * framework. Execute validates the context and brackets the work with OnExecute and OnExecuted. It
 * builds a TradesSoldGetRequest from the current parameters, sends it with the session key, and
 * turns the response into a field dictionary. Failures inside the inner try go to OnException.
 */
using System;
using System.Web;
using System.Collections.Generic;
using FennoNex.Common.Util;
using Top.Api.Util;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Common.SOA;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using cn.fennonex.desktop.fenxiao.service.utils;


namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 教贝客户端模块：获取淘宝店铺三个月内所有订单信息
    /// </summary>
    [BusinessModule(Name = "TOP_TRADESOLDGET", UserLevel = UserLevel.LOGON, Description = "获取淘宝店铺三个月内所有订单信息", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.TradeBlock), AllowMultipleInstance = true)]
    public class TopTradeSoldGetModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // The outer catch swallows anything that escapes, including the
            // InvalidOperationException for a bad context, so Execute then returns without calling
            // any framework callback.
            try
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
                try
                {
                    // OnExecute runs before any request is built; OnExecuted or OnException then
                    // closes the call.
                    OnExecute(executeContext);

                    Dictionary<string, object> fields = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // A new client is created per call, built from the configured API URL and the
                    // app key and secret.
                    ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");

                    TradesSoldGetRequest request = new TradesSoldGetRequest();
                    // Only these trade fields are requested, so each returned trade carries just
                    // these values.
                    request.Fields = "tid,type,status,payment,orders";

                    // The Status filter is applied whether or not paging is on.
                    if (executeContext.CurrentParameters.ContainsKey("Status"))
                    {
                        request.Status = (string)executeContext.CurrentParameters["Status"];
                    }

                    // IsPageInfo must be present and a boxed bool; if it is missing, the indexer
                    // throws and the error goes to OnException.
                    if ((bool)executeContext.CurrentParameters["IsPageInfo"] == true)
                    {
                        // Page size, page number and the creation time range are set only in paged
                        // mode; when IsPageInfo is false, these parameters are ignored even if
                        // supplied.
                        request.PageSize = 20;
                        if (executeContext.CurrentParameters.ContainsKey("PageNo"))
                        {
                            // The unboxing cast needs an int; a boxed long or a string would throw
                            // InvalidCastException.
                            request.PageNo = (int)executeContext.CurrentParameters["PageNo"];
                        }
                        if (executeContext.CurrentParameters.ContainsKey("StartTime"))
                        {
                            // Convert.ToDateTime accepts a DateTime or a parsable date string;
                            // both bounds filter on the trade's creation time.
                            request.StartCreated = Convert.ToDateTime(executeContext.CurrentParameters["StartTime"]);
                        }
                        if (executeContext.CurrentParameters.ContainsKey("EndTime"))
                        {
                            request.EndCreated = Convert.ToDateTime(executeContext.CurrentParameters["EndTime"]);
                        }
                    }


                    // The session key defaults to the empty string when absent; a non-string value
                    // becomes null through the as cast.
                    TradesSoldGetResponse response = client.Execute(request, executeContext.CurrentParameters.GetValueOrDefault("SessionKey", string.Empty) as string);

                    // A null response leaves result at SUCCESS with no fields.
                    if (response != null)
                    {
                        if (response.IsError)
                        {//防止出错

                            result = BusinessModuleExecuteResult.ERROR_STATUS;
                            // The sub-error message, not the top-level one, is reported as the
                            // description.
                            fields.Add(BusinessModuleParameterConstants.STATUS_DESCRIPTION, response.SubErrMsg);
                            fields.Add(BusinessModuleParameterConstants.STATUS_CODE, response.ErrCode);
                        }
                        else
                        {
                            fields.Add("TradeListModel", response.Trades);
                            // TotalCount is the response's TotalResults; with 20 per page, for
                            // example, 45 results means a caller pages through PageNo 1 to 3.
                            fields.Add("TotalCount", response.TotalResults);
                        }
                    }
                    OnExecuted(executeContext, result, fields);
                }
                catch (Exception e)
                {
                    // The logged message combines the block type, the module name and the
                    // exception text.
                    OnException(e, string.Format("模块执行异常 {0}.{1}：{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
