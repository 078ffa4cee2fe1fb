/*
 * Posts a leave-message for an order refund on behalf of the logged-on user. A SendMessageRequest
 * is read from the context parameters and stamped with the session's user name and token. It is
 * then sent through WSAgent as a SendMessage call. The response object is handed back whole in the
 * outputs with SUCCESS. Errors after the context check go to OnException; an invalid context ends
 * the call through the outer catch.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using FennoNex.Material.ServiceDataContract.Order;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
	[BusinessModule(Name = "TRADEREFUSEPUBLISH", UserLevel = UserLevel.LOGON, Description = "单笔订单退款发表留言凭证", BlockType = typeof(TradeBlock))]
	public class TraderefusePublishLeaveMessageModule : BusinessModule
	{
		protected override void Execute(object context)
		{
			try
			{
				BusinessModuleExecuteContext businessModuleExecuteContext;
				if (context != null && context is BusinessModuleExecuteContext)
				{
					businessModuleExecuteContext = (BusinessModuleExecuteContext)context;
				}
				else
				{
					throw new InvalidOperationException(StringTable.Get(30564));
				}
				try
				{
					OnExecute(businessModuleExecuteContext);
					Dictionary<string, object> outputs = new Dictionary<string, object>();
					BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
					SendMessageRequest sendMessageRequest = businessModuleExecuteContext.CurrentParameters[StringTable.Get(30598)] as SendMessageRequest;
					// Identity comes from the current session context, not from the caller's
					// request, so any values the caller set in these fields are replaced.
					sendMessageRequest.UserName = businessModuleExecuteContext.CurrentContext.UserName;
					sendMessageRequest.Token = businessModuleExecuteContext.CurrentContext.Token;
					// The request-type name picks the service operation, and the reply is cast to
					// SendMessageResponse before it is stored.
					SendMessageResponse response = WSAgent.Invoke<SendMessageRequest>(FennoNex.Material.ServiceDataContract.RequestType.SendMessage.Name, sendMessageRequest) as SendMessageResponse;
					// No status inspection happens here. The result is SUCCESS even if the
					// response describes a service-side error.
					outputs.Add(StringTable.Get(30616), response);
					OnExecuted(businessModuleExecuteContext, result, outputs);
				}
				catch (Exception ex)
				{
					OnException(ex, string.Format(StringTable.Get(30636), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
