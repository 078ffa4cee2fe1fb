/*
 * Queries supplier distribution listings as a shop-block business module. It takes a
 * GetDistributionListRequest stored under the GetSuppliersWareListRequest key, sends it through
 * WSAgent under the GetDistributionList request name, and returns the typed response to OnExecuted
 * under the matching response key. OnExecute comes first. On any exception the result gets the
 * message and NIC_FAIL, and OnException receives a formatted text naming the block type and
 * module.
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
    [BusinessModule(Name = "SEARCHSUPPLIERSHOP", UserLevel = model.user.UserLevel.LOGON, Description = "查询可分销商品", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class SearchSupplierRecommandShopModule : BusinessModule
    {
        /// <summary>
        /// 执行逻辑
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext _context;
            // This check sits outside the try, so an invalid context throws straight to the
            // caller.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                _context = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new System.InvalidOperationException("上下文无效");
            }
            Dictionary<string, object> _result = new Dictionary<string, object>();
            // This value is never reassigned, so OnExecuted always receives SUCCESS when the call
            // returns without throwing.
            BusinessModuleExecuteResult _currentResult = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                //前置事件
                this.OnExecute(_context);
                GetDistributionListRequest _getSuppliersWareListRequest =
                    _context.CurrentParameters[ShopTransParameters.GetSuppliersWareListRequest] as
                        GetDistributionListRequest;
                // The request is sent exactly as it was stored; this module adds no user name or
                // token to it.
                GetDistributionListResponse _getSuppliersWareListResponse =
                    WSAgent.Invoke(RequestType.GetDistributionList.Name, _getSuppliersWareListRequest) as
                        GetDistributionListResponse;

                _result.Add(ShopTransParameters.GetSuppliersWareListResponse, _getSuppliersWareListResponse);
                //后置事件
                this.OnExecuted(_context, _currentResult, _result);
            }
            catch (Exception ex)
            {
                _result.Add(BusinessModuleTransParameters.ExceptionMessage, ex.Message);
                _result.Add(BusinessModuleTransParameters.ExecuteResult, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("公共业务块度{0};业务模块{1};异常信息:{2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), _context);
            }
        }
    }
}
