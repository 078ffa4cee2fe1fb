/*
 * Marks a Taobao trade as shipped through the TOP API, sending the trade id, logistics company
 * code and waybill number for a seller session. Before the send, CheckAndAddLogisticsAddress makes
 * sure the seller has at least one logistics address, adding a fixed one marked "已发货" when the
 * search finds none. Both steps use the "Touch" parameter as the TOP session key. There is no
 * try/catch here, so parse errors and client exceptions propagate to the caller. OnExecuted is
 * reached only when every step completes.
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
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model;
using Top.Api.Request;
using Top.Api;
using Top.Api.Response;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 联系物流（线下物流）发货
    /// </summary>
    [BusinessModule(Name = "TOP_TRADESEND",
                     UserLevel = UserLevel.LOGON,
                     Description = "联系物流（线下物流）发货",
                     BlockType = typeof(TradeBlock),
                     AllowMultipleInstance=true)]
    public class TOP_TradeSendModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new InvalidOperationException("上下文错误，期待的上下文格式是" + typeof(BusinessModuleExecuteContext).Name);
            }

            BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;

            // Runs before OnExecute, so the address search and any add happen even if the later
            // send fails.
            CheckAndAddLogisticsAddress(currentContext);//检查是否存在“已发货”地址

            OnExecute(currentContext);

            Dictionary<String, Object> resultMap = new Dictionary<string, object>();
            BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;

            ITopClient topClient = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");


            // long.Parse below throws FormatException when "Tid" is absent, because it then
            // defaults to an empty string. It throws ArgumentNullException when the stored value
            // is not a string, because the as-cast then gives null.
            LogisticsOnlineSendRequest  req = new LogisticsOnlineSendRequest();
            //淘宝交易订单编号
            req.Tid = long.Parse(currentContext.CurrentParameters.GetValueOrDefault("Tid", String.Empty) as String);
            //物流公司编码
            req.CompanyCode = currentContext.CurrentParameters.GetValueOrDefault("CompanyCode", String.Empty) as String;
            //物流外部订单号
            req.OutSid = currentContext.CurrentParameters.GetValueOrDefault("OutSid", String.Empty) as String;

            // The "Touch" value is the TOP session key. If it is missing, the empty default is
            // passed as is.
            LogisticsOnlineSendResponse response = topClient.Execute(req, currentContext.CurrentParameters.GetValueOrDefault("Touch", String.Empty) as String);
            // The type of the "result" entry depends on the outcome. It is TIMEOUT when the client
            // returns null, false (with the sub-error message under "err") when TOP reports an
            // error, and Shipping.IsSuccess otherwise. In every case OnExecuted still receives
            // SUCCESS.
            if(response==null){
                resultMap.Add("result", BusinessModuleExecuteResult.TIMEOUT);
            }
            else if (response.IsError)
            {
                resultMap.Add("err", response.SubErrMsg);
                resultMap.Add("result", false);
            }
            else
            {
                resultMap.Add("result", response.Shipping.IsSuccess);
            }

            OnExecuted(currentContext, businessModuleExecuteResult, resultMap);

        }

        /// <summary>
        /// 检查“已发货”地址
        /// </summary>
        /// <param name="currentContext"></param>
        private void CheckAndAddLogisticsAddress(BusinessModuleExecuteContext currentContext) {
            string url = GlobalParameters.TAOBAO_API_URL;
            string appKey = "YOUR_APP_KEY";
            string appSecret = "YOUR_APP_SECRET";
            string sessionKey = currentContext.CurrentParameters.GetValueOrDefault("Touch", String.Empty) as String;

            // This client is separate from the one in Execute but is built from the same URL and
            // credentials.
            ITopClient client = new DefaultTopClient(url, appKey, appSecret);

            LogisticsAddressSearchRequest searchRequest = new LogisticsAddressSearchRequest();
            searchRequest.Rdef = "true";
            LogisticsAddressSearchResponse searchResponse = client.Execute(searchRequest, sessionKey);
            // A failed search adds nothing. A null Addresses list is treated the same as an empty one.
            if (!searchResponse.IsError && (searchResponse.Addresses == null || searchResponse.Addresses.Count == 0))
            {
                // Reached only when the search succeeded and found no address, so a seller with
                // any existing address is left as is. The new address is filled from fixed values,
                // carries the memo "已发货", and has GetDef and CancelDef both set to true.
                LogisticsAddressAddRequest addRequest = new LogisticsAddressAddRequest();
                addRequest.ContactName = "示例网络科技有限公司";
                addRequest.Province = "上海";
                addRequest.City = "上海";
                addRequest.Country = "青浦区";
                addRequest.Addr = "示例路100号";
                addRequest.ZipCode = "123456";
                addRequest.Phone = "021-00000000";
                addRequest.MobilePhone = "13800000000";
                addRequest.SellerCompany = "示例网络科技有限公司";
                addRequest.Memo = "已发货";
                addRequest.GetDef = true;
                addRequest.CancelDef = true;
                LogisticsAddressAddResponse addResponse = client.Execute(addRequest, sessionKey);
            }
           
            
        }
    }
}
