using System;
using System.Collections.Generic;

namespace FennoNex.Material.ServiceDataContract.Order
{
    /// <summary>订单</summary>
    public class OrderInfo
    {
        /// <summary>订单号</summary>
        public string OrderID { get; set; }
        /// <summary>第三方交易编号</summary>
        public string Tid { get; set; }
        /// <summary>商品ID</summary>
        public string WaresID { get; set; }
        /// <summary>商品标题</summary>
        public string Title { get; set; }
        /// <summary>卖家（供应商）用户名</summary>
        public string Seller { get; set; }
        /// <summary>买家（分销商）用户名</summary>
        public string Buyer { get; set; }
        /// <summary>单价</summary>
        public decimal Price { get; set; }
        /// <summary>数量</summary>
        public int Num { get; set; }
        /// <summary>运费</summary>
        public decimal PostFee { get; set; }
        /// <summary>总额（单价×数量+运费），下单时从买家余额付出</summary>
        public decimal Amount { get; set; }
        /// <summary>订单状态：3 已付款未发货，4 已发货，5 交易成功，6 退款后关闭</summary>
        public int Status { get; set; }
        /// <summary>退款状态，同 OrderRefundInfo.Status（0 无退款）</summary>
        public int RefundStatus { get; set; }
        /// <summary>收货人</summary>
        public string ReceiverName { get; set; }
        /// <summary>收货人手机</summary>
        public string ReceiverMobile { get; set; }
        /// <summary>收货地址</summary>
        public string ReceiverAddress { get; set; }
        /// <summary>备注</summary>
        public string Remark { get; set; }
        /// <summary>物流公司编码</summary>
        public string CompanyCode { get; set; }
        /// <summary>运单号</summary>
        public string OutSid { get; set; }
        /// <summary>下单时间</summary>
        public DateTime AddTime { get; set; }
    }

    /// <summary>退款</summary>
    public class OrderRefundInfo
    {
        /// <summary>订单号</summary>
        public string OrderID { get; set; }
        /// <summary>退款类型：1 仅退款，2 退货退款</summary>
        public int RefundType { get; set; }
        /// <summary>退款金额</summary>
        public decimal Amount { get; set; }
        /// <summary>退款原因</summary>
        public string Reason { get; set; }
        /// <summary>1 待卖家处理，2 卖家同意待退货，3 卖家拒绝，4 退款成功，5 已退货待卖家确认</summary>
        public int Status { get; set; }
        /// <summary>退货物流公司编码</summary>
        public string CompanyCode { get; set; }
        /// <summary>退货运单号</summary>
        public string OutSid { get; set; }
        /// <summary>申请时间</summary>
        public DateTime ApplyTime { get; set; }
    }

    /// <summary>退款留言（退款的每一步也记一条）</summary>
    public class OrderMessageInfo
    {
        /// <summary>订单号</summary>
        public string OrderID { get; set; }
        /// <summary>留言人用户名</summary>
        public string UserName { get; set; }
        /// <summary>内容</summary>
        public string Content { get; set; }
        /// <summary>时间</summary>
        public DateTime AddTime { get; set; }
    }

    /// <summary>针对一笔订单的请求</summary>
    public class OrderIDRequest : UserSecurityRequest
    {
        /// <summary>订单号</summary>
        public string OrderID { get; set; }
    }

    /// <summary>答退款现状的应答</summary>
    public class RefundInfoResponse
    {
        /// <summary>退款</summary>
        public OrderRefundInfo Refund { get; set; }
    }

    /// <summary>答订单的应答</summary>
    public class OrderInfoResponse
    {
        /// <summary>订单</summary>
        public OrderInfo Order { get; set; }
    }

    /// <summary>下单请求</summary>
    public class AddOrderRequest : UserSecurityRequest
    {
        /// <summary>商品ID</summary>
        public string WaresID { get; set; }
        /// <summary>数量</summary>
        public int Num { get; set; }
        /// <summary>收货人</summary>
        public string ReceiverName { get; set; }
        /// <summary>收货人手机</summary>
        public string ReceiverMobile { get; set; }
        /// <summary>收货地址</summary>
        public string ReceiverAddress { get; set; }
        /// <summary>备注</summary>
        public string Remark { get; set; }
        /// <summary>第三方交易编号</summary>
        public string Tid { get; set; }
        /// <summary>兑换券列表</summary>
        public List<Ord_CouponInfo> Ord_CouponList { get; set; }
    }

    /// <summary>下单应答</summary>
    public class AddOrderResponse : OrderInfoResponse { }

    /// <summary>订单兑换券</summary>
    public class Ord_CouponInfo { }

    /// <summary>同意退款请求（对待处理的退款申请）</summary>
    public class AgreeApplyRefundRequest : OrderIDRequest { }

    /// <summary>同意退款应答</summary>
    public class AgreeApplyRefundResponse : RefundInfoResponse { }

    /// <summary>拒绝退款协议请求（对待处理的退款申请）</summary>
    public class DisAgreeApplyRefundRequest : OrderIDRequest
    {
        /// <summary>拒绝理由</summary>
        public string Reason { get; set; }
    }

    /// <summary>拒绝退款协议应答</summary>
    public class DisAgreeApplyRefundResponse : RefundInfoResponse { }

    /// <summary>同意退款协议请求（对已退货的退款）</summary>
    public class AgreeRefundRequest : OrderIDRequest { }

    /// <summary>同意退款协议应答</summary>
    public class AgreeRefundResponse : RefundInfoResponse { }

    /// <summary>拒绝退款请求（对已退货的退款）</summary>
    public class DisAgreeRefundRequest : OrderIDRequest
    {
        /// <summary>拒绝理由</summary>
        public string Reason { get; set; }
    }

    /// <summary>拒绝退款应答</summary>
    public class DisAgreeRefundResponse : RefundInfoResponse { }

    /// <summary>申请退款请求</summary>
    public class ApplyRefundRequest : OrderIDRequest
    {
        /// <summary>退款类型：1 仅退款，2 退货退款</summary>
        public int RefundType { get; set; }
        /// <summary>退款金额（不超过订单总额）</summary>
        public decimal Amount { get; set; }
        /// <summary>退款原因</summary>
        public string Reason { get; set; }
    }

    /// <summary>申请退款应答</summary>
    public class ApplyRefundResponse : RefundInfoResponse { }

    /// <summary>退货请求</summary>
    public class ReturnGoodsRequest : OrderIDRequest
    {
        /// <summary>物流公司编码</summary>
        public string CompanyCode { get; set; }
        /// <summary>运单号</summary>
        public string OutSid { get; set; }
    }

    /// <summary>退货应答</summary>
    public class ReturnGoodsResponse : RefundInfoResponse { }

    /// <summary>发货请求</summary>
    public class SendGoodsRequest : OrderIDRequest
    {
        /// <summary>物流公司编码</summary>
        public string CompanyCode { get; set; }
        /// <summary>运单号</summary>
        public string OutSid { get; set; }
    }

    /// <summary>发货应答</summary>
    public class SendGoodsResponse : OrderInfoResponse { }

    /// <summary>发表留言请求</summary>
    public class SendMessageRequest : OrderIDRequest
    {
        /// <summary>内容</summary>
        public string Content { get; set; }
    }

    /// <summary>发表留言应答</summary>
    public class SendMessageResponse
    {
        /// <summary>所发留言</summary>
        public OrderMessageInfo Message { get; set; }
    }

    /// <summary>留言列表请求</summary>
    public class GetMessageInfoListRequest : OrderIDRequest { }

    /// <summary>留言列表应答</summary>
    public class GetMessageInfoListResponse
    {
        /// <summary>留言，先发的在前</summary>
        public List<OrderMessageInfo> MessageList { get; set; }
    }

    /// <summary>订单详情请求</summary>
    public class GetOrderInfoRequest : OrderIDRequest { }

    /// <summary>订单详情应答</summary>
    public class GetOrderInfoResponse : OrderInfoResponse { }

    /// <summary>订单列表请求：当前用户作为买家或卖家的订单</summary>
    public class GetOrderListRequest : UserSecurityRequest
    {
        /// <summary>订单状态，0 为全部</summary>
        public int Status { get; set; }
        /// <summary>商品ID，空为全部</summary>
        public string WaresID { get; set; }
        /// <summary>页码，从 1 起</summary>
        public int PageNo { get; set; }
        /// <summary>每页条数，0 为 20</summary>
        public int PageSize { get; set; }
    }

    /// <summary>订单列表应答</summary>
    public class GetOrderListResponse
    {
        /// <summary>本页订单，新的在前</summary>
        public List<OrderInfo> OrderList { get; set; }
        /// <summary>符合条件的总数</summary>
        public int TotalCount { get; set; }
    }

    /// <summary>退款详情请求</summary>
    public class GetRefundInfoRequest : OrderIDRequest { }

    /// <summary>退款详情应答</summary>
    public class GetRefundInfoResponse : RefundInfoResponse { }
}
