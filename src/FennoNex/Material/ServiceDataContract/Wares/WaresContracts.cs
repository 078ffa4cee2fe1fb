using System.Collections.Generic;

namespace FennoNex.Material.ServiceDataContract.Wares
{
    /// <summary>商品信息</summary>
    public class WaresInfo
    {
        /// <summary>商品ID</summary>
        public string WaresID { get; set; }

        /// <summary>商品名</summary>
        public string Title { get; set; }

        /// <summary>供货商用户名</summary>
        public string Supplier { get; set; }

        /// <summary>品牌</summary>
        public string Brand { get; set; }

        /// <summary>进货价</summary>
        public decimal InPrice { get; set; }

        /// <summary>零售价</summary>
        public decimal OutPrice { get; set; }

        /// <summary>库存</summary>
        public int Num { get; set; }

        /// <summary>运费模板ID</summary>
        public string TemplateID { get; set; }

        /// <summary>在请求者店铺中的状态：0 不在店铺 1 仓库中 2 出售中</summary>
        public int ShopState { get; set; }
    }

    /// <summary>分页请求（页码从1起）</summary>
    public class WaresPageRequest : UserSecurityRequest
    {
        /// <summary>页码</summary>
        public int PageIndex { get; set; }

        /// <summary>每页条数</summary>
        public int PageSize { get; set; }
    }

    /// <summary>商品列表应答</summary>
    public class WaresListResponse
    {
        /// <summary>符合条件的总数</summary>
        public int Total { get; set; }

        /// <summary>商品（本页）</summary>
        public List<WaresInfo> WaresList { get; set; }
    }

    /// <summary>商品完整信息列表请求</summary>
    public class QueryWaresFullInfoListRequest : WaresPageRequest
    {
        /// <summary>商品类型：0 所有 1 仓库中的商品 2 出售中的商品</summary>
        public int WaresType { get; set; }
    }

    /// <summary>商品完整信息列表应答</summary>
    public class QueryWaresFullInfoListResponse : WaresListResponse { }

    /// <summary>按ID查询商品请求</summary>
    public class QueryWaresByIdRequest : UserSecurityRequest
    {
        /// <summary>商品ID</summary>
        public string WaresID { get; set; }
    }

    /// <summary>按ID查询商品应答</summary>
    public class QueryWaresByIdResponse
    {
        /// <summary>商品</summary>
        public WaresInfo Wares { get; set; }
    }

    /// <summary>修改商品请求（供货商改自己的商品：商品名、价格、库存、运费模板）</summary>
    public class UpdateWaresRequest : UserSecurityRequest
    {
        /// <summary>修改后的商品</summary>
        public WaresInfo Wares { get; set; }
    }

    /// <summary>修改商品应答</summary>
    public class UpdateWaresResponse
    {
        /// <summary>修改后的商品</summary>
        public WaresInfo Wares { get; set; }
    }

    /// <summary>管理商品请求（分销商将商品上架到或下架出自己的店铺）</summary>
    public class ManageWaresRequest : UserSecurityRequest
    {
        /// <summary>商品ID</summary>
        public List<string> WaresIDList { get; set; }

        /// <summary>true 上架（出售中），false 下架（仓库中）</summary>
        public bool OnSale { get; set; }
    }

    /// <summary>管理商品应答：改动的商品及其新状态</summary>
    public class ManageWaresResponse : WaresListResponse { }

    /// <summary>官方推荐商品请求</summary>
    public class GetOfficialRecommendedWaresListRequest : WaresPageRequest { }

    /// <summary>官方推荐商品应答</summary>
    public class GetOfficialRecommendedWaresListResponse : WaresListResponse { }

    /// <summary>按条件查询商品请求</summary>
    public class QueryWarseByConditionListRequest : WaresPageRequest
    {
        /// <summary>商品ID或商品名的一部分，空为不限</summary>
        public string Condition { get; set; }

        /// <summary>品牌，空为不限</summary>
        public string Brand { get; set; }
    }

    /// <summary>按条件查询商品应答</summary>
    public class QueryWarseByConditionListResponse : WaresListResponse { }

    /// <summary>推荐信息请求</summary>
    public class QueryRecommandInfoListRequest : UserSecurityRequest { }

    /// <summary>推荐信息应答（按推荐顺序）</summary>
    public class QueryRecommandInfoListResponse : WaresListResponse { }

    /// <summary>推荐品牌</summary>
    public class WaresBrandInfo
    {
        /// <summary>公司</summary>
        public string Company { get; set; }

        /// <summary>轮播图URL</summary>
        public string Image { get; set; }

        /// <summary>供货商用户名</summary>
        public string UserName { get; set; }
    }

    /// <summary>品牌推荐请求</summary>
    public class QueryBrandRecommandInfoListRequest : UserSecurityRequest { }

    /// <summary>品牌推荐应答</summary>
    public class QueryBrandRecommandInfoListResponse
    {
        /// <summary>推荐品牌</summary>
        public List<WaresBrandInfo> BrandList { get; set; }
    }

    /// <summary>供货商的分销</summary>
    public class WaresDistributionInfo
    {
        /// <summary>分销ID</summary>
        public string DistributionID { get; set; }

        /// <summary>名称</summary>
        public string Name { get; set; }

        /// <summary>供货商用户名</summary>
        public string Supplier { get; set; }

        /// <summary>商品数</summary>
        public int WaresCount { get; set; }
    }

    /// <summary>分销列表请求</summary>
    public class GetDistributionListRequest : WaresPageRequest
    {
        /// <summary>供货商用户名，空为不限</summary>
        public string Supplier { get; set; }
    }

    /// <summary>分销列表应答</summary>
    public class GetDistributionListResponse
    {
        /// <summary>符合条件的总数</summary>
        public int Total { get; set; }

        /// <summary>分销（本页）</summary>
        public List<WaresDistributionInfo> DistributionList { get; set; }
    }

    /// <summary>分销商对供货商商品的分销记录</summary>
    public class WaresDistributionRecord
    {
        /// <summary>分销商用户名</summary>
        public string Distributor { get; set; }

        /// <summary>商品ID</summary>
        public string WaresID { get; set; }

        /// <summary>商品名</summary>
        public string Title { get; set; }

        /// <summary>1 仓库中 2 出售中</summary>
        public int ShopState { get; set; }
    }

    /// <summary>已分销商品请求（请求者为供货商）</summary>
    public class GetDistributionedWaresListRequest : UserSecurityRequest { }

    /// <summary>已分销商品应答</summary>
    public class GetDistributionedWaresListResponse
    {
        /// <summary>分销记录</summary>
        public List<WaresDistributionRecord> RecordList { get; set; }
    }

    /// <summary>分销明细请求</summary>
    public class GetDistributionDetailListRequest : UserSecurityRequest
    {
        /// <summary>分销ID</summary>
        public string DistributionID { get; set; }
    }

    /// <summary>分销明细应答：分销的商品及其在请求者店铺中的状态</summary>
    public class GetDistributionDetailListResponse : WaresListResponse { }
}
