/*
 * Pairs a request type name with the name of its request contract, and RequestType lists one such
 * pair per service operation as static read-only fields. Both properties are get-only and the
 * fields are read-only, so the table cannot change at run time. Adding an operation means adding
 * one field with both strings; nothing here checks the strings against each other or against any
 * class. A default RequestTypeStruct, such as an unassigned array slot, has both names null.
 * Program passes its order under the key "AddOrderRequest", the same string as
 * RequestType.AddOrder.ParameterContractName.
 */
namespace FennoNex.Material.ServiceDataContract
{
    /// <summary>
    /// 服务请求类型：Name 是报文头的请求类型，ParameterContractName 是请求契约的参数名
    /// </summary>
    public struct RequestTypeStruct
    {
        /// <summary>
        /// Stores both strings exactly as given, with no null or format check; they cannot be
        /// altered afterwards.
        /// </summary>
        public RequestTypeStruct(string name, string parameterContractName)
        {
            // Across RequestType, every Name equals the name of the field holding it, e.g.
            // RequestType.SendGoods.Name is "SendGoods", so all names are distinct.
            Name = name;
            // For every entry in RequestType this is Name followed by "Request", except Register,
            // whose contract name is "RegisterUserRequest".
            ParameterContractName = parameterContractName;
        }

        /// <summary>请求类型名</summary>
        public string Name { get; }

        /// <summary>请求契约的参数名</summary>
        public string ParameterContractName { get; }
    }

    /// <summary>
    /// 服务请求类型
    /// </summary>
    public static class RequestType
    {
        /// <summary>写追踪日志</summary>
        public static readonly RequestTypeStruct TraceLog = new RequestTypeStruct("TraceLog", "TraceLogRequest");
        /// <summary>写错误日志</summary>
        public static readonly RequestTypeStruct ErrorLog = new RequestTypeStruct("ErrorLog", "ErrorLogRequest");
        /// <summary>转账</summary>
        public static readonly RequestTypeStruct TransferFunds = new RequestTypeStruct("TransferFunds", "TransferFundsRequest");
        /// <summary>查询用户信息</summary>
        public static readonly RequestTypeStruct QueryUserInfo = new RequestTypeStruct("QueryUserInfo", "QueryUserInfoRequest");
        /// <summary>修改密码</summary>
        public static readonly RequestTypeStruct UpdatePwd = new RequestTypeStruct("UpdatePwd", "UpdatePwdRequest");
        /// <summary>发送验证码</summary>
        public static readonly RequestTypeStruct SendVcode = new RequestTypeStruct("SendVcode", "SendVcodeRequest");
        /// <summary>凭验证码修改密码</summary>
        public static readonly RequestTypeStruct UpdatePwdByVcode = new RequestTypeStruct("UpdatePwdByVcode", "UpdatePwdByVcodeRequest");
        /// <summary>修改用户信息</summary>
        public static readonly RequestTypeStruct UpdateUserInfo = new RequestTypeStruct("UpdateUserInfo", "UpdateUserInfoRequest");
        /// <summary>绑定JYT账户</summary>
        public static readonly RequestTypeStruct BindJYT = new RequestTypeStruct("BindJYT", "BindJYTRequest");
        /// <summary>绑定淘宝或拍拍</summary>
        public static readonly RequestTypeStruct BindTaobaoOrPaipai = new RequestTypeStruct("BindTaobaoOrPaipai", "BindTaobaoOrPaipaiRequest");
        /// <summary>兑换券使用记录</summary>
        public static readonly RequestTypeStruct GetCouponUseList = new RequestTypeStruct("GetCouponUseList", "GetCouponUseListRequest");
        /// <summary>版本切换问题列表</summary>
        public static readonly RequestTypeStruct GetVersionSwitchQuestionList = new RequestTypeStruct("GetVersionSwitchQuestionList", "GetVersionSwitchQuestionListRequest");
        /// <summary>注销</summary>
        public static readonly RequestTypeStruct Logout = new RequestTypeStruct("Logout", "LogoutRequest");
        /// <summary>当前版本</summary>
        public static readonly RequestTypeStruct GetCurrentVersion = new RequestTypeStruct("GetCurrentVersion", "GetCurrentVersionRequest");
        /// <summary>注册</summary>
        public static readonly RequestTypeStruct Register = new RequestTypeStruct("Register", "RegisterUserRequest");
        /// <summary>激活</summary>
        public static readonly RequestTypeStruct Activates = new RequestTypeStruct("Activates", "ActivatesRequest");
        /// <summary>购买激活码</summary>
        public static readonly RequestTypeStruct BuyActiveCode = new RequestTypeStruct("BuyActiveCode", "BuyActiveCodeRequest");
        /// <summary>激活码列表</summary>
        public static readonly RequestTypeStruct GetActiveCodeList = new RequestTypeStruct("GetActiveCodeList", "GetActiveCodeListRequest");
        /// <summary>拒绝退款协议</summary>
        public static readonly RequestTypeStruct DisAgreeApplyRefund = new RequestTypeStruct("DisAgreeApplyRefund", "DisAgreeApplyRefundRequest");
        /// <summary>同意退款协议</summary>
        public static readonly RequestTypeStruct AgreeRefund = new RequestTypeStruct("AgreeRefund", "AgreeRefundRequest");
        /// <summary>留言列表</summary>
        public static readonly RequestTypeStruct GetMessageInfoList = new RequestTypeStruct("GetMessageInfoList", "GetMessageInfoListRequest");
        /// <summary>申请退款</summary>
        public static readonly RequestTypeStruct ApplyRefund = new RequestTypeStruct("ApplyRefund", "ApplyRefundRequest");
        /// <summary>发表留言</summary>
        public static readonly RequestTypeStruct SendMessage = new RequestTypeStruct("SendMessage", "SendMessageRequest");
        /// <summary>订单详情</summary>
        public static readonly RequestTypeStruct GetOrderInfo = new RequestTypeStruct("GetOrderInfo", "GetOrderInfoRequest");
        /// <summary>退货</summary>
        public static readonly RequestTypeStruct ReturnGoods = new RequestTypeStruct("ReturnGoods", "ReturnGoodsRequest");
        /// <summary>拒绝退款</summary>
        public static readonly RequestTypeStruct DisAgreeRefund = new RequestTypeStruct("DisAgreeRefund", "DisAgreeRefundRequest");
        /// <summary>发货</summary>
        public static readonly RequestTypeStruct SendGoods = new RequestTypeStruct("SendGoods", "SendGoodsRequest");
        /// <summary>下单</summary>
        public static readonly RequestTypeStruct AddOrder = new RequestTypeStruct("AddOrder", "AddOrderRequest");
        /// <summary>退款详情</summary>
        public static readonly RequestTypeStruct GetRefundInfo = new RequestTypeStruct("GetRefundInfo", "GetRefundInfoRequest");
        /// <summary>同意退款</summary>
        public static readonly RequestTypeStruct AgreeApplyRefund = new RequestTypeStruct("AgreeApplyRefund", "AgreeApplyRefundRequest");
        /// <summary>订单列表</summary>
        public static readonly RequestTypeStruct GetOrderList = new RequestTypeStruct("GetOrderList", "GetOrderListRequest");
        /// <summary>商品完整信息列表</summary>
        public static readonly RequestTypeStruct QueryWaresFullInfoList = new RequestTypeStruct("QueryWaresFullInfoList", "QueryWaresFullInfoListRequest");
        /// <summary>管理商品</summary>
        public static readonly RequestTypeStruct ManageWares = new RequestTypeStruct("ManageWares", "ManageWaresRequest");
        /// <summary>按ID查询商品</summary>
        public static readonly RequestTypeStruct QueryWaresById = new RequestTypeStruct("QueryWaresById", "QueryWaresByIdRequest");
        /// <summary>修改商品</summary>
        public static readonly RequestTypeStruct UpdateWares = new RequestTypeStruct("UpdateWares", "UpdateWaresRequest");
        /// <summary>按ID查询模板</summary>
        public static readonly RequestTypeStruct QueryTemplateById = new RequestTypeStruct("QueryTemplateById", "QueryTemplateByIdRequest");
        /// <summary>官方推荐商品</summary>
        public static readonly RequestTypeStruct GetOfficialRecommendedWaresList = new RequestTypeStruct("GetOfficialRecommendedWaresList", "GetOfficialRecommendedWaresListRequest");
        /// <summary>按条件查询商品</summary>
        public static readonly RequestTypeStruct QueryWarseByConditionList = new RequestTypeStruct("QueryWarseByConditionList", "QueryWarseByConditionListRequest");
        /// <summary>推荐信息</summary>
        public static readonly RequestTypeStruct QueryRecommandInfoList = new RequestTypeStruct("QueryRecommandInfoList", "QueryRecommandInfoListRequest");
        /// <summary>品牌推荐</summary>
        public static readonly RequestTypeStruct QueryBrandRecommandInfoList = new RequestTypeStruct("QueryBrandRecommandInfoList", "QueryBrandRecommandInfoListRequest");
        /// <summary>分销商列表</summary>
        public static readonly RequestTypeStruct GetDistributionList = new RequestTypeStruct("GetDistributionList", "GetDistributionListRequest");
        /// <summary>已分销商品</summary>
        public static readonly RequestTypeStruct GetDistributionedWaresList = new RequestTypeStruct("GetDistributionedWaresList", "GetDistributionedWaresListRequest");
        /// <summary>分销明细</summary>
        public static readonly RequestTypeStruct GetDistributionDetailList = new RequestTypeStruct("GetDistributionDetailList", "GetDistributionDetailListRequest");
    }
}
