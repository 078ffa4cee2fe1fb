/*
 * Sends a single-order refund refusal for the logged-on user. The DisAgreeRefundRequest comes from
 * the context parameters and is stamped with the session's user name and token. It is then sent
 * through WSAgent under the DisAgreeRefund request name. The whole response object goes into the
 * outputs under one key, and the result is reported as SUCCESS whatever the response contains. An
 * outer catch ends the call quietly when the context check throws.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using FennoNex.Material.ServiceDataContract.Order;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
	[BusinessModule(Name = "TRADEREFUSE", UserLevel = UserLevel.LOGON, Description = "单笔订单拒绝退款", BlockType = typeof(TradeBlock))]
	public class TraderefuseModule : BusinessModule
	{
		protected override void Execute(object context)
		{
			try
			{
				BusinessModuleExecuteContext businessModuleExecuteContext;
				// Only a BusinessModuleExecuteContext passes this check. Null or any other object
				// throws here, and OnExecute is never called.
				if (context != null && context is BusinessModuleExecuteContext)
				{
					businessModuleExecuteContext = (BusinessModuleExecuteContext)context;
				}
				else
				{
					throw new InvalidOperationException(StringTable.Get(30726));
				}
				try
				{
					OnExecute(businessModuleExecuteContext);
					Dictionary<string, object> outputs = new Dictionary<string, object>();
					BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
					DisAgreeRefundRequest disAgreeRefundRequest = businessModuleExecuteContext.CurrentParameters[StringTable.Get(30760)] as DisAgreeRefundRequest;
					// The session's user name and token overwrite whatever the caller put in these
					// fields of the request.
					disAgreeRefundRequest.UserName = businessModuleExecuteContext.CurrentContext.UserName;
					disAgreeRefundRequest.Token = businessModuleExecuteContext.CurrentContext.Token;
					DisAgreeRefundResponse response = WSAgent.Invoke<DisAgreeRefundRequest>(FennoNex.Material.ServiceDataContract.RequestType.DisAgreeRefund.Name, disAgreeRefundRequest) as DisAgreeRefundResponse;
					// The typed response is stored unchanged, so the caller reads the refusal
					// outcome from the response object itself.
					outputs.Add(StringTable.Get(30778), response);
					OnExecuted(businessModuleExecuteContext, result, outputs);
				}
				catch (Exception ex)
				{
					// Exceptions from the request lookup, the service call or OnExecuted end up
					// here, and OnExecuted is skipped for them.
					OnException(ex, string.Format(StringTable.Get(30798), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
