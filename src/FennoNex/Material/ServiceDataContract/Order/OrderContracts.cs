using System.Collections.Generic;

namespace FennoNex.Material.ServiceDataContract.Order
{
    /// <summary>下单请求</summary>
    public class AddOrderRequest : UserSecurityRequest
    {
        /// <summary>兑换券列表</summary>
        public List<Ord_CouponInfo> Ord_CouponList { get; set; }
    }

    /// <summary>下单应答</summary>
    public class AddOrderResponse { }

    /// <summary>订单兑换券</summary>
    public class Ord_CouponInfo { }

    /// <summary>同意退款请求</summary>
    public class AgreeApplyRefundRequest : UserSecurityRequest { }

    /// <summary>同意退款应答</summary>
    public class AgreeApplyRefundResponse { }

    /// <summary>拒绝退款协议请求</summary>
    public class DisAgreeApplyRefundRequest : UserSecurityRequest { }

    /// <summary>拒绝退款协议应答</summary>
    public class DisAgreeApplyRefundResponse { }

    /// <summary>同意退款协议请求</summary>
    public class AgreeRefundRequest : UserSecurityRequest { }

    /// <summary>同意退款协议应答</summary>
    public class AgreeRefundResponse { }

    /// <summary>拒绝退款请求</summary>
    public class DisAgreeRefundRequest : UserSecurityRequest { }

    /// <summary>拒绝退款应答</summary>
    public class DisAgreeRefundResponse { }

    /// <summary>申请退款请求</summary>
    public class ApplyRefundRequest : UserSecurityRequest { }

    /// <summary>申请退款应答</summary>
    public class ApplyRefundResponse { }

    /// <summary>退货请求</summary>
    public class ReturnGoodsRequest : UserSecurityRequest { }

    /// <summary>退货应答</summary>
    public class ReturnGoodsResponse { }

    /// <summary>发货请求</summary>
    public class SendGoodsRequest : UserSecurityRequest { }

    /// <summary>发货应答</summary>
    public class SendGoodsResponse { }

    /// <summary>发表留言请求</summary>
    public class SendMessageRequest : UserSecurityRequest { }

    /// <summary>发表留言应答</summary>
    public class SendMessageResponse { }

    /// <summary>留言列表请求</summary>
    public class GetMessageInfoListRequest : UserSecurityRequest { }

    /// <summary>留言列表应答</summary>
    public class GetMessageInfoListResponse { }

    /// <summary>订单详情请求</summary>
    public class GetOrderInfoRequest : UserSecurityRequest { }

    /// <summary>订单详情应答</summary>
    public class GetOrderInfoResponse { }

    /// <summary>订单列表请求</summary>
    public class GetOrderListRequest : UserSecurityRequest { }

    /// <summary>订单列表应答</summary>
    public class GetOrderListResponse { }

    /// <summary>退款详情请求</summary>
    public class GetRefundInfoRequest : UserSecurityRequest { }

    /// <summary>退款详情应答</summary>
    public class GetRefundInfoResponse { }
}
