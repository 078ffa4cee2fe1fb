/*
 * Fetches a full-info item list as a shop-block business module. It reads a list request from the
 * context parameters, adds the session's user name and token, sends it through WSAgent under the
 * QueryWaresFullInfoList request name, and hands the typed response to OnExecuted under its
 * parameter key. OnExecute is called first. Failures inside the try record the exception message
 * and NIC_FAIL in the result and are passed to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using System.Web.Services;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "SEARCHALLITEM", UserLevel = model.user.UserLevel.LOGON, Description = "按商品类型搜索商品信息[0 所有 1 仓库中的商品 2 出售中的商品]", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class ItemSearchAllItemModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            ///取得上下文
            BusinessModuleExecuteContext _context;
            // The type check runs before the try, so a bad context throws to the caller and
            // OnException is not reached.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                _context = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new System.InvalidOperationException("上下文无效");
            }

            //结果
            Dictionary<string, object> _result = new Dictionary<string, object>();

            try
            {
                this.OnExecute(_context);

                //请求商品列表接口
                QueryWaresFullInfoListRequest _queryWaresFullInfoListRequest = _context.CurrentParameters[ShopTransParameters.QueryWaresFullInfoListRequest] as QueryWaresFullInfoListRequest;
                // A missing or wrongly typed request leaves the as-cast null, and this assignment
                // throws into the catch.
                _queryWaresFullInfoListRequest.UserName = _context.CurrentContext.UserName;
                _queryWaresFullInfoListRequest.Token = _context.CurrentContext.Token;
                // The response is stored even when the as-cast turns it into null.
                QueryWaresFullInfoListResponse _queryWaresFullInfoListResponse = WSAgent.Invoke(RequestType.QueryWaresFullInfoList.Name, _queryWaresFullInfoListRequest) as QueryWaresFullInfoListResponse;
                _result.Add(ShopTransParameters.QueryWaresFullInfoListResponse, _queryWaresFullInfoListResponse);
                this.OnExecuted(_context, BusinessModuleExecuteResult.SUCCESS, _result);
            } catch (System.Exception _ex) {
                _result.Add(BusinessModuleTransParameters.ExceptionMessage, _ex.Message);
                _result.Add(BusinessModuleTransParameters.ExecuteResult, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(_ex, string.Format("公共业务块度{0};业务模块{1};异常信息:{2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, _ex.Message), _context);
            }
        }
    }
}
