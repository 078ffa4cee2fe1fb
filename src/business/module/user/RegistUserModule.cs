/*
 * Registers a new user by sending the RegisterUserRequest from the run's parameters to WSAgent and
 * returning the RegisterUserResponse under the response key. Execute validates its context, raises
 * the execute event, calls the service, asks the engine to refresh and then raises the executed
 * event. Any failure after the context check is reported through OnException.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户注册模块
    /// </summary>
    [BusinessModuleAttribute(Name="REGIST",UserLevel=UserLevel.NORMAL,Description="新用户注册",BlockType=typeof(UserBlock))]
    public class RegistUserModule:BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext _Context;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    _Context = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    // An invalid context throws here and lands in the outer catch, which discards
                    // it, so no event is raised for it.
                    throw new InvalidOperationException(Keys.ModuleKeys.RegistUserInvalidContext);
                }
                try
                {
                    /// <para>通知执行开始</para>                    
                    this.OnExecute(_Context);

                    /// <para>处理中业务逻辑</para>
                    IDictionary<string, object> exectResult = new Dictionary<string, object>();
                    var result = BusinessModuleExecuteResult.SUCCESS;

                    RegisterUserRequest request = _Context.CurrentParameters[Keys.ParameterKeys.Request] as RegisterUserRequest;
                    // If the service returns something other than a RegisterUserResponse, the as
                    // cast yields null, and null is stored as the response.
                    RegisterUserResponse response = WSAgent.Invoke(RequestType.Register.Name, request) as RegisterUserResponse;
                    exectResult.Add(Keys.ParameterKeys.Response, response);

                    /// <para>通知配置更新</para>
                    _Context.CurrentEngine.RefreshEngine();

                    /// <para>执行完毕，通知执行结束</para>
                    this.OnExecuted(_Context, result, exectResult);
                }
                catch (Exception ex)
                {
                    // Passing the context as executor lets BusinessPart report the context's
                    // CurrentExecutor instead.
                    this.OnException(ex, string.Format("模块统一调用的块[{0}]的模块[{1}]发生异常！{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), _Context);
                }                              
            }
            catch (Exception)
            {

            }            
        }
    }
}
