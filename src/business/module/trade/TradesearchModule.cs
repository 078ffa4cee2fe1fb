/*
 * Runs an order-list search for the logged-on user. A GetOrderListRequest from the parameters gets
 * the session's user name and token and is sent through WSAgent as GetOrderList. The response is
 * returned whole with SUCCESS. The module is registered with AllowMultipleInstance, so several
 * searches can be set up at once. There is no outer catch, so an invalid context throws to the
 * caller.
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
	[BusinessModule(Name = "TRADESEARCH", UserLevel = UserLevel.LOGON, Description = "查询当前用户的所有订单", BlockType = typeof(TradeBlock), AllowMultipleInstance = true)]
	public class TradesearchModule : BusinessModule
	{
		protected override void Execute(object context)
		{
			BusinessModuleExecuteContext businessModuleExecuteContext;
			if (context != null && context is BusinessModuleExecuteContext)
			{
				businessModuleExecuteContext = (BusinessModuleExecuteContext)context;
			}
			else
			{
				throw new InvalidOperationException(StringTable.Get(30888));
			}
			// The dictionary is created before the try so the failure path can fill the same
			// instance.
			Dictionary<string, object> outputs = new Dictionary<string, object>();
			try
			{
				OnExecute(businessModuleExecuteContext);
				GetOrderListRequest getOrderListRequest = businessModuleExecuteContext.CurrentParameters[StringTable.Get(30922)] as GetOrderListRequest;
				getOrderListRequest.UserName = businessModuleExecuteContext.CurrentContext.UserName;
				getOrderListRequest.Token = businessModuleExecuteContext.CurrentContext.Token;
				// The call is addressed by the GetOrderList request-type name, and the reply is
				// cast to GetOrderListResponse.
				GetOrderListResponse response = WSAgent.Invoke<GetOrderListRequest>(FennoNex.Material.ServiceDataContract.RequestType.GetOrderList.Name, getOrderListRequest) as GetOrderListResponse;
				outputs.Add(StringTable.Get(30940), response);
				// The result is passed inline as SUCCESS; no local result variable is used on this
				// path.
				OnExecuted(businessModuleExecuteContext, BusinessModuleExecuteResult.SUCCESS, outputs);
			}
			catch (Exception ex)
			{
				// On failure the exception message and a NIC_FAIL marker are added to the outputs
				// before OnException is called.
				outputs.Add(StringTable.Get(30960), ex.Message);
				outputs.Add(StringTable.Get(30984), BusinessModuleExecuteResult.NIC_FAIL);
				OnException(ex, string.Format(StringTable.Get(31000), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
			}
		}
	}
}
