/*
 * Loads the refund message list for the logged-on user. A GetMessageInfoListRequest from the
 * context parameters gets the session's user name and token, and then it goes to WSAgent under the
 * GetMessageInfoList request name. The full response object is returned in the outputs with a
 * SUCCESS result. Any exception after the context check is reported through OnException; an
 * invalid context is absorbed by the outer catch.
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
	[BusinessModule(Name = "TRADERFLIST", UserLevel = UserLevel.LOGON, Description = "查看退款信息列表", BlockType = typeof(TradeBlock))]
	public class TraderflistModule : BusinessModule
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
					throw new InvalidOperationException(StringTable.Get(31090));
				}
				try
				{
					OnExecute(businessModuleExecuteContext);
					Dictionary<string, object> outputs = new Dictionary<string, object>();
					BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
					// The request object is prepared by the caller and only looked up under a
					// fixed parameter key here.
					GetMessageInfoListRequest getMessageInfoListRequest = businessModuleExecuteContext.CurrentParameters[StringTable.Get(31124)] as GetMessageInfoListRequest;
					// Overwriting these fields ties the list to the current session's user,
					// whatever the caller supplied.
					getMessageInfoListRequest.UserName = businessModuleExecuteContext.CurrentContext.UserName;
					getMessageInfoListRequest.Token = businessModuleExecuteContext.CurrentContext.Token;
					GetMessageInfoListResponse response = WSAgent.Invoke<GetMessageInfoListRequest>(FennoNex.Material.ServiceDataContract.RequestType.GetMessageInfoList.Name, getMessageInfoListRequest) as GetMessageInfoListResponse;
					outputs.Add(StringTable.Get(31142), response);
					// OnExecuted runs only after the service call has returned. A failed call
					// skips it and goes to OnException instead.
					OnExecuted(businessModuleExecuteContext, result, outputs);
				}
				catch (Exception ex)
				{
					OnException(ex, string.Format(StringTable.Get(31162), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
