/*
 * Fetches the active-code list through WSAgent for a logged-on user. The GetActiveCodeListRequest
 * is taken ready-made from the context parameters and passed on as is; no user name or token is
 * set here. The response's ActivateInfoList is then reported through OnExecuted with SUCCESS.
 * There is no outer catch, so a context of the wrong type throws out of Execute to its caller.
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
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Material.ServiceDataContract.User;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
	[BusinessModule(Name = "QUERYALLCODE", UserLevel = UserLevel.LOGON, Description = "查询所有未使用的激活码", BlockType = typeof(SoftBlock))]
	public class QueryAllCodeModule : BusinessModule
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
				throw new InvalidOperationException(StringTable.Get(31252));
			}
			// The outputs dictionary and result are declared before the try so the catch block can
			// add to the same dictionary.
			Dictionary<string, object> outputs = new Dictionary<string, object>();
			BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
			try
			{
				OnExecute(businessModuleExecuteContext);
				GetActiveCodeListRequest getActiveCodeListRequest = businessModuleExecuteContext.CurrentParameters[StringTable.Get(31286)] as GetActiveCodeListRequest;
				// The service call is selected by the name of the GetActiveCodeList request type,
				// and the reply is cast to GetActiveCodeListResponse.
				GetActiveCodeListResponse getActiveCodeListResponse = WSAgent.Invoke<GetActiveCodeListRequest>(FennoNex.Material.ServiceDataContract.RequestType.GetActiveCodeList.Name, getActiveCodeListRequest) as GetActiveCodeListResponse;
				outputs.Add(StringTable.Get(31306), getActiveCodeListResponse.ActivateInfoList);
				OnExecuted(businessModuleExecuteContext, result, outputs);
			}
			catch (Exception ex)
			{
				// On any failure the outputs gain a NIC_FAIL result and the exception message, and
				// then OnException is called.
				outputs.Add(StringTable.Get(31326), BusinessModuleExecuteResult.NIC_FAIL);
				outputs.Add(StringTable.Get(31342), ex.Message);
				OnException(ex, string.Format(StringTable.Get(31366), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
			}
		}
	}
}
