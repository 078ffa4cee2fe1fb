/*
 * Sends a notice query for the logged-on user and reports the result. The query is a NoticeRequest
 * built from the current parameters plus the session's user id and token, and it is executed with
 * the current config. An error status becomes a two-entry output with result ERROR_STATUS;
 * otherwise the response's Fields become the outputs. After OnExecuted has reported, a token reset
 * flagged by the response starts a second call on the current engine. Failures after the context
 * check go to OnException.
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
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.block;
namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
	[BusinessModule(Name = "NOTICE", UserLevel = UserLevel.LOGON, Description = "查看公告信息", BlockType = typeof(SoftBlock))]
	public class NoticeModule : BusinessModule
	{
		protected override void Execute(object context)
		{
			try
			{
				BusinessModuleExecuteContext businessModuleExecuteContext;
				// The context must be a BusinessModuleExecuteContext. A null context or any other
				// type throws before OnExecute is reached, and the outer catch ends the call
				// there.
				if (context != null && context is BusinessModuleExecuteContext)
				{
					businessModuleExecuteContext = (BusinessModuleExecuteContext)context;
				}
				else
				{
					throw new InvalidOperationException(StringTable.Get(31456));
				}
				try
				{
					OnExecute(businessModuleExecuteContext);
					Dictionary<string, object> outputs = new Dictionary<string, object>();
					BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
					NoticeRequest noticeRequest = new NoticeRequest();
					noticeRequest.AutoApply(businessModuleExecuteContext.CurrentParameters);
					// These two values are assigned after AutoApply. Whatever AutoApply put in
					// UserId or Token is therefore replaced by the session's values.
					noticeRequest.UserId = businessModuleExecuteContext.CurrentContext.UserId;
					noticeRequest.Token = businessModuleExecuteContext.CurrentContext.Token;
					NoticeResponse noticeResponse = noticeRequest.Execute(businessModuleExecuteContext.CurrentConfig);
					if (noticeResponse.StatusInformation.IsError)
					{
						result = BusinessModuleExecuteResult.ERROR_STATUS;
						outputs.Add(StringTable.Get(31490), noticeResponse.StatusInformation.Description);
						outputs.Add(StringTable.Get(31514), noticeResponse.StatusInformation.StatusCode);
					}
					else
					{
						// The variable is pointed at the response's Fields dictionary, so
						// OnExecuted receives that object and not the empty dictionary created
						// above.
						outputs = noticeResponse.Fields;
					}
					OnExecuted(businessModuleExecuteContext, result, outputs);
					// The reset check comes after OnExecuted. Listeners see this module's result
					// before the engine call runs, and that call passes empty parameters and this
					// module as the caller.
					if (noticeResponse.StatusInformation.TokenReset)
					{
						businessModuleExecuteContext.CurrentEngine.Execute(StringTable.Get(31530), StringTable.Get(31542), BusinessEngine.EmptyParameters, this);
					}
				}
				catch (Exception ex)
				{
					// The message is formatted from the block type, the module name and the
					// exception text.
					OnException(ex, string.Format(StringTable.Get(31558), base.ModuleInfo.BlockType, base.ModuleInfo.Name, ex.Message), businessModuleExecuteContext);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
