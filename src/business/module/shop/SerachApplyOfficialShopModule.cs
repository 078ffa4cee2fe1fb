/*
 * Shop-side business modules that query remote services. Each Execute checks that it received a
 * BusinessModuleExecuteContext and then calls OnExecute. It takes a request object from
 * CurrentParameters under a fixed key and sends it through WSAgent.Invoke under the matching
 * RequestType name. The response goes to OnExecuted under the key RESPONSE. SearchByCondition and
 * HotBrandModule first copy UserName and Token from the current context into the request.
 * Exceptions raised after the context check go to OnException, and IndexModule makes two of the
 * same calls as static helpers outside the module lifecycle.
 */
using System;
using System.Collections.Generic;

using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 搜索可供分销的商品
    /// </summary>
    [BusinessModule(Name = "SEARCHAPPLYOFFICIAL", UserLevel = model.user.UserLevel.LOGON, Description = "查询可分销商品", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class SerachApplyOfficialShopModule : BusinessModule
    {
        /// <summary>
        /// Fetches the officially recommended wares list using the request stored under
        /// GETOFFICIALRECOMMENDEDWARESLISTREQUEST.
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // Throws when the context is null or of another type. This check sits outside the try
            // block, so OnException is not called for it.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("执行上下文对象类型不正确");
            }
            // On success, resultInfo holds only the RESPONSE entry, and OnExecuted receives it
            // together with the SUCCESS result.
            Dictionary<string, Object> resultInfo = new Dictionary<string, Object>();
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                OnExecute(executeContext);

                #region 进行查询
                // The as cast yields null when the stored object is of another type. The request
                // is sent as it is, with no user name or token added in this module.
                GetOfficialRecommendedWaresListRequest request =
                    executeContext.CurrentParameters["GETOFFICIALRECOMMENDEDWARESLISTREQUEST"]
                        as GetOfficialRecommendedWaresListRequest;
                // The response is also cast with as, so a response of an unexpected type reaches
                // OnExecuted as a null RESPONSE entry.
                GetOfficialRecommendedWaresListResponse response =
                    WSAgent.Invoke(
                        RequestType.GetOfficialRecommendedWaresList.Name,
                        request) as GetOfficialRecommendedWaresListResponse;
                resultInfo.Add("RESPONSE", response);
                #endregion
                OnExecuted(executeContext, result, resultInfo);
            }
            catch (Exception ex)
            {
                resultInfo.Add("message", ex.Message);
                resultInfo.Add("result", BusinessModuleExecuteResult.NIC_FAIL);
                // The message names the block type, the module name and the exception text. For
                // example, a failed call here reports the module as SEARCHAPPLYOFFICIAL within
                // ShopBlock.
                OnException(ex,
                    string.Format("执行业务块“{0}”中的业务模块“{1}”时发生异常，异常信息【{2}】",
                    ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
            }

        }
    }
    /// <summary>
    /// 使用宝贝ID或者宝贝名称进行查询
    /// </summary>
    [BusinessModule(Name = "QUERYBYCANDITION", UserLevel = model.user.UserLevel.LOGON, Description = "根据条件进行搜索", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class SearchByCondition : BusinessModule
    {
        /// <summary>
        /// Runs the condition search using the request stored under QUERYWAURSEBYCONDITIONREQUEST.
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("执行上下文对象类型不正确");
            }
            Dictionary<string, Object> resultInfo = new Dictionary<string, Object>();

            try
            {
                OnExecute(executeContext);

                #region 进行查询
                // 这里的id是宝贝ID或者宝贝名称，要注意进行区分
                QueryWarseByConditionListRequest request =
                    executeContext.CurrentParameters["QUERYWAURSEBYCONDITIONREQUEST"]
                        as QueryWarseByConditionListRequest;
                // Session credentials overwrite whatever the caller set on the request. If the
                // parameter is missing or mistyped, request is null and this line throws; the
                // catch below reports that through OnException.
                request.UserName = executeContext.CurrentContext.UserName;
                request.Token = executeContext.CurrentContext.Token;
                QueryWarseByConditionListResponse response =
                    WSAgent.Invoke(
                        RequestType.QueryWarseByConditionList.Name,
                        request) as QueryWarseByConditionListResponse;
                resultInfo.Add("RESPONSE", response);
                #endregion

                // SUCCESS is passed directly because every failure leaves through the catch block
                // and never reaches this line.
                OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, resultInfo);
            }
            catch (Exception ex)
            {
                resultInfo.Add("message", ex.Message);
                resultInfo.Add("result", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex,
                    string.Format("执行业务块“{0}”中的业务模块“{1}”时发生异常，异常信息【{2}】",
                    ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }

    /// <summary>
    /// 首页，推荐
    /// </summary>
    public class IndexModule
    {
        /// <summary>
        /// 获取商店的请求和响应
        /// </summary>
        public static QueryRecommandInfoListResponse getClassShop(QueryRecommandInfoListRequest request)
        {
            // Static helper with no context check, OnExecute or OnExecuted. The request is sent
            // exactly as given, and a response of any other type comes back as null.
            return WSAgent.Invoke(
                        RequestType.QueryRecommandInfoList.Name,
                        request) as QueryRecommandInfoListResponse;
        }
        
        /// <summary>
        /// 通过店铺名称或者商店ID进行查询
        /// </summary>
        public static QueryWarseByConditionListResponse QueryByIdOrName(QueryWarseByConditionListRequest request)
        {
            // Makes the same remote call as SearchByCondition.Execute, but nothing here copies
            // UserName or Token into the request.
            return WSAgent.Invoke(
                        RequestType.QueryWarseByConditionList.Name,
                        request) as QueryWarseByConditionListResponse;
        }
    }

    /// <summary>
    /// 获取推荐品牌、供货商、轮播图URL
    /// </summary>
    [BusinessModule(
        Name = "HOTBRAND", UserLevel = model.user.UserLevel.LOGON, Description = "获取推荐品牌、供货商、轮播图URL", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true
        )]
    public class HotBrandModule : BusinessModule
    {

        /// <summary>
        /// Fetches recommended brands, suppliers and carousel image URLs using the request stored
        /// under QUERYBRANDINFORMATIONSTOHOMEREQUEST.
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("执行上下文对象类型不正确");
            }
            Dictionary<string, Object> resultInfo = new Dictionary<string, Object>();

            try
            {
                OnExecute(executeContext);

                #region 进行查询
                QueryBrandRecommandInfoListRequest request =
                    executeContext.CurrentParameters["QUERYBRANDINFORMATIONSTOHOMEREQUEST"]
                        as QueryBrandRecommandInfoListRequest;
                // As in SearchByCondition, credentials from the current context are written into
                // the request before the call. A null request throws here and is routed to
                // OnException.
                request.UserName = executeContext.CurrentContext.UserName;
                request.Token = executeContext.CurrentContext.Token;
                QueryBrandRecommandInfoListResponse response =
                    WSAgent.Invoke(
                    RequestType.QueryBrandRecommandInfoList.Name,
                        request) as QueryBrandRecommandInfoListResponse;
                resultInfo.Add("RESPONSE", response);
                #endregion

                OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, resultInfo);
            }
            catch (Exception ex)
            {
                resultInfo.Add("message", ex.Message);
                resultInfo.Add("result", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex,
                    string.Format("执行业务块“{0}”中的业务模块“{1}”时发生异常，异常信息【{2}】",
                    ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
