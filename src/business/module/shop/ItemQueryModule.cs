/*
 * Runs a single-item lookup as a shop-block business module. It takes a by-id request from the
 * context parameters, adds the session's user name and token, sends it through WSAgent under the
 * QueryWaresById request name, and passes the response to OnExecuted inside a result dictionary.
 * OnExecute is called before the request is built. Any exception inside the try puts the message
 * and a NIC_FAIL marker into the dictionary and is reported through OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using System.Web.Services;
using System.Xml.Serialization;
using Top.Api;
using Top.Api.Request;
using Top.Api.Util;
using Top.Api.Response;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "QUERY", UserLevel = model.user.UserLevel.LOGON, Description = "查询单个商品信息", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class ItemQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext _context;
            // A null or wrongly typed context is rejected before the try, so the
            // InvalidOperationException reaches the caller and does not pass through OnException.
            if (context != null && context is BusinessModuleExecuteContext) {
                _context = (BusinessModuleExecuteContext)context;
            } else {
                throw new System.InvalidOperationException("上下文无效");
            }

            Dictionary<string, object> _result = new Dictionary<string, object>();
            try {
                this.OnExecute(_context);

                // If the stored parameter is not a QueryWaresByIdRequest, the as-cast yields null,
                // the next line throws, and the catch reports the failure.
                QueryWaresByIdRequest _queryWaresByIdRequest = _context.CurrentParameters[ShopTransParameters.QueryWaresByIdRequest] as QueryWaresByIdRequest;
                _queryWaresByIdRequest.UserName = _context.CurrentContext.UserName;
                _queryWaresByIdRequest.Token = _context.CurrentContext.Token;

                // A reply of any other type becomes null here and is still stored as the response.
                QueryWaresByIdResponse _queryWaresByIdResponse = WSAgent.Invoke(RequestType.QueryWaresById.Name, _queryWaresByIdRequest) as QueryWaresByIdResponse;

                _result.Add(ShopTransParameters.QueryWaresByIdResponse, _queryWaresByIdResponse);
                this.OnExecuted(_context, BusinessModuleExecuteResult.SUCCESS, _result);
            } catch (System.Exception _ex) {
                _result.Add(BusinessModuleTransParameters.ExceptionMessage, _ex.Message);
                _result.Add(BusinessModuleTransParameters.ExecuteResult, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(_ex, string.Format("公共业务块度{0};业务模块{1};异常信息:{2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, _ex.Message), _context);
            }
        }
    }
}
