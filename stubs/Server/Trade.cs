// Back-end stand-in (stubs/Server): the SOAP order services (AddOrder, GetOrderList, SendGoods, refunds, messages).
using System;
using System.Linq;
using FennoNex.Material.ServiceDataContract.Order;

namespace StubServer
{
    public partial class StubServer
    {
        [Soap("AddOrder")]
        private object AddOrder(object body)
        {
            AddOrderRequest r = (AddOrderRequest)body;
            return new AddOrderResponse { Order = Store.AddOrder(Store.UserOf(r), r.WaresID, r.Num, 0m, r.ReceiverName, r.ReceiverMobile, r.ReceiverAddress, r.Remark, r.Tid) };
        }

        /// <summary>
        /// 当前用户作为买家或卖家的订单：按状态（0 全部）与商品过滤，按页（每页默认 20）
        /// </summary>
        [Soap("GetOrderList")]
        private object GetOrderList(object body)
        {
            GetOrderListRequest r = (GetOrderListRequest)body;
            var orders = Store.OrdersOf(Store.UserOf(r), o => (r.Status == 0 || o.Status == r.Status) && (string.IsNullOrEmpty(r.WaresID) || o.WaresID == r.WaresID));
            int size = r.PageSize > 0 ? r.PageSize : 20;
            return new GetOrderListResponse { OrderList = orders.Skip((Math.Max(r.PageNo, 1) - 1) * size).Take(size).ToList(), TotalCount = orders.Count };
        }

        [Soap("GetOrderInfo")]
        private object GetOrderInfo(object body)
        {
            GetOrderInfoRequest r = (GetOrderInfoRequest)body;
            return new GetOrderInfoResponse { Order = Store.OrderOf(Store.UserOf(r), r.OrderID) };
        }

        [Soap("SendGoods")]
        private object SendGoods(object body)
        {
            SendGoodsRequest r = (SendGoodsRequest)body;
            return new SendGoodsResponse { Order = Store.SendGoods(Store.UserOf(r), r.OrderID, r.CompanyCode, r.OutSid) };
        }

        [Soap("ApplyRefund")]
        private object ApplyRefund(object body)
        {
            ApplyRefundRequest r = (ApplyRefundRequest)body;
            return new ApplyRefundResponse { Refund = Store.ApplyRefund(Store.UserOf(r), r.OrderID, r.RefundType, r.Amount, r.Reason) };
        }

        [Soap("AgreeApplyRefund")]
        private object AgreeApplyRefund(object body)
        {
            AgreeApplyRefundRequest r = (AgreeApplyRefundRequest)body;
            return new AgreeApplyRefundResponse { Refund = Store.DecideRefund(Store.UserOf(r), r.OrderID, 1, true, null) };
        }

        [Soap("DisAgreeApplyRefund")]
        private object DisAgreeApplyRefund(object body)
        {
            DisAgreeApplyRefundRequest r = (DisAgreeApplyRefundRequest)body;
            return new DisAgreeApplyRefundResponse { Refund = Store.DecideRefund(Store.UserOf(r), r.OrderID, 1, false, r.Reason) };
        }

        [Soap("AgreeRefund")]
        private object AgreeRefund(object body)
        {
            AgreeRefundRequest r = (AgreeRefundRequest)body;
            return new AgreeRefundResponse { Refund = Store.DecideRefund(Store.UserOf(r), r.OrderID, 5, true, null) };
        }

        [Soap("DisAgreeRefund")]
        private object DisAgreeRefund(object body)
        {
            DisAgreeRefundRequest r = (DisAgreeRefundRequest)body;
            return new DisAgreeRefundResponse { Refund = Store.DecideRefund(Store.UserOf(r), r.OrderID, 5, false, r.Reason) };
        }

        [Soap("ReturnGoods")]
        private object ReturnGoods(object body)
        {
            ReturnGoodsRequest r = (ReturnGoodsRequest)body;
            return new ReturnGoodsResponse { Refund = Store.ReturnGoods(Store.UserOf(r), r.OrderID, r.CompanyCode, r.OutSid) };
        }

        [Soap("GetRefundInfo")]
        private object GetRefundInfo(object body)
        {
            GetRefundInfoRequest r = (GetRefundInfoRequest)body;
            return new GetRefundInfoResponse { Refund = Store.RefundOf(Store.UserOf(r), r.OrderID) };
        }

        [Soap("SendMessage")]
        private object SendMessage(object body)
        {
            SendMessageRequest r = (SendMessageRequest)body;
            return new SendMessageResponse { Message = Store.SendOrderMessage(Store.UserOf(r), r.OrderID, r.Content) };
        }

        [Soap("GetMessageInfoList")]
        private object GetMessageInfoList(object body)
        {
            GetMessageInfoListRequest r = (GetMessageInfoListRequest)body;
            return new GetMessageInfoListResponse { MessageList = Store.MessagesOf(Store.UserOf(r), r.OrderID) };
        }
    }
}
