namespace FennoNex.Material.ServiceDataContract.Wares
{
    /// <summary>商品完整信息列表请求</summary>
    public class QueryWaresFullInfoListRequest : UserSecurityRequest { }

    /// <summary>商品完整信息列表应答</summary>
    public class QueryWaresFullInfoListResponse { }

    /// <summary>按ID查询商品请求</summary>
    public class QueryWaresByIdRequest : UserSecurityRequest { }

    /// <summary>按ID查询商品应答</summary>
    public class QueryWaresByIdResponse { }

    /// <summary>修改商品请求</summary>
    public class UpdateWaresRequest : UserSecurityRequest { }

    /// <summary>修改商品应答</summary>
    public class UpdateWaresResponse { }

    /// <summary>管理商品请求</summary>
    public class ManageWaresRequest : UserSecurityRequest { }

    /// <summary>管理商品应答</summary>
    public class ManageWaresResponse { }

    /// <summary>官方推荐商品请求</summary>
    public class GetOfficialRecommendedWaresListRequest : UserSecurityRequest { }

    /// <summary>官方推荐商品应答</summary>
    public class GetOfficialRecommendedWaresListResponse { }

    /// <summary>按条件查询商品请求</summary>
    public class QueryWarseByConditionListRequest : UserSecurityRequest { }

    /// <summary>按条件查询商品应答</summary>
    public class QueryWarseByConditionListResponse { }

    /// <summary>推荐信息请求</summary>
    public class QueryRecommandInfoListRequest : UserSecurityRequest { }

    /// <summary>推荐信息应答</summary>
    public class QueryRecommandInfoListResponse { }

    /// <summary>品牌推荐请求</summary>
    public class QueryBrandRecommandInfoListRequest : UserSecurityRequest { }

    /// <summary>品牌推荐应答</summary>
    public class QueryBrandRecommandInfoListResponse { }

    /// <summary>分销商列表请求</summary>
    public class GetDistributionListRequest : UserSecurityRequest { }

    /// <summary>分销商列表应答</summary>
    public class GetDistributionListResponse { }

    /// <summary>已分销商品请求</summary>
    public class GetDistributionedWaresListRequest : UserSecurityRequest { }

    /// <summary>已分销商品应答</summary>
    public class GetDistributionedWaresListResponse { }

    /// <summary>分销明细请求</summary>
    public class GetDistributionDetailListRequest : UserSecurityRequest { }

    /// <summary>分销明细应答</summary>
    public class GetDistributionDetailListResponse { }
}
