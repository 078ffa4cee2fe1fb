/*
 * Refreshes the signed-in user's profile from the remote service and brings the session in line
 * with it. Execute validates the context and stamps the session's user name and token onto the
 * supplied request. It stores the returned UserInfo in both the result map and the session, then
 * reloads the engines so the function list matches the user level. When the server returns a
 * different token, it logs the session out. Errors inside that sequence go to OnException, while a
 * wrong context is swallowed by the outer catch.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.ServiceDataContract;
namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 获取用户信息
    /// </summary>
    [BusinessModule(Name = "QUERYINFO",
                    UserLevel = UserLevel.LOGON,
                    Description = "获取用户信息",
                    BlockType = typeof(UserBlock),
                    AllowMultipleInstance = true)]
    public class UserQueryInfoModule : BusinessModule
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
                    throw new InvalidOperationException("上下文错误，期待的上下文格式是" + typeof(BusinessModuleExecuteContext).Name);
                }

                try
                {

                    OnExecute(currentContext);
                    Dictionary<String, Object> resultMap = new Dictionary<string, object>();
                    BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
                    // A missing or mistyped "uq" entry gives null here, and setting UserName on
                    // the next line then throws into the inner catch.
                    QueryUserInfoRequest uq = currentContext.CurrentParameters["uq"] as QueryUserInfoRequest;
                    uq.UserName = currentContext.CurrentContext.UserName;
                    uq.Token = currentContext.CurrentContext.Token;
                    QueryUserInfoResponse response = WSAgent.Invoke(RequestType.QueryUserInfo.Name, uq) as QueryUserInfoResponse;


                    resultMap.Add("userInfoContent", response.UserInfo);

                    // The session user and id are overwritten before any level or token check, so
                    // the later steps already see the new profile.
                    currentContext.CurrentContext.User = response.UserInfo;
                    currentContext.CurrentContext.UserId = response.UserInfo.UserID.ToString();



                    // The global default engine is refreshed only when the level number changed.
                    // CurrentEngine is refreshed on every call, just below.
                    if (currentContext.CurrentContext.UserLevelInt != response.UserInfo.UserLevel)
                    {
                        currentContext.CurrentContext.UserLevelInt = response.UserInfo.UserLevel;
                        BusinessEngine.Default.RefreshEngine();
                    }
                    //重新加载功能列表
                    currentContext.CurrentEngine.RefreshEngine();
                    // A null session token would throw here and reach OnException. On a mismatch,
                    // the logout runs through the user block using the name and token that were
                    // sent in the request, and it runs before OnExecuted.
                    if (!currentContext.CurrentContext.Token.Equals(response.UserInfo.Token)) {
                        currentContext.CurrentEngine.Execute(BusinessEngine.BUSINESS_NAME_USER, BusinessEngine.BUSINESS_USER_LOGINOUT, new Dictionary<string, object> { { "Request", new LogoutRequest { UserName = uq.UserName, Token = uq.Token } } }, this);
                    }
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
