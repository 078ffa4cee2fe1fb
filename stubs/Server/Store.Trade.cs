// Back-end stand-in (stubs/Server): the TRADE area's store: orders for the wares of Store.Shop's catalogue,
// paid from the buyer's balance, their refunds and messages, and the freight templates of data.xml's <Trade> section.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using cn.fennonex.desktop.fenxiao.service.protocol;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract.Order;

namespace StubServer
{
    /// <summary>
    /// 订单规则不满足：Code 为 MireVo 状态码，消息（SOAP 的 ResultMsg）为其说明
    /// </summary>
    public class TradeFault : StubFault
    {
        public TradeFault(TradeResponseStatusCode code)
            : base(((MireVoResponseStatusCodeAttribute)typeof(TradeResponseStatusCode).GetField(code.ToString())
                .GetCustomAttributes(typeof(MireVoResponseStatusCodeAttribute), false)[0]).Description)
        {
            Code = code;
        }

        public TradeResponseStatusCode Code { get; private set; }
    }

    /// <summary>
    /// 订单的一生：下单即从买家余额付款（钱由平台暂存），卖家发货，买家确认收货后钱归卖家；
    /// 退款：买家申请（1），卖家同意（仅退款即退款成功 4，退货退款则待退货 2）或拒绝（3），
    /// 买家退货（5），卖家再同意（4）或拒绝（3）。退款成功时退款额归买家、余下归卖家，订单关闭。
    /// </summary>
    public partial class Store
    {
        /// <summary>订单，新的在前</summary>
        public readonly List<OrderInfo> Orders = new List<OrderInfo>();

        /// <summary>退款，按订单号（每单一笔，被拒后可再申请）</summary>
        public readonly Dictionary<string, OrderRefundInfo> Refunds = new Dictionary<string, OrderRefundInfo>();

        /// <summary>退款留言与退款各步的记录，先发的在前</summary>
        public readonly List<OrderMessageInfo> OrderMessages = new List<OrderMessageInfo>();

        /// <summary>MireVo 下单时带来、订单应答原样答回的字段（bcontact、propnames、zip、postway），按订单号</summary>
        public readonly Dictionary<string, Dictionary<string, object>> OrderInputs = new Dictionary<string, Dictionary<string, object>>();

        private int orderSeq;

        /// <summary>data.xml 的 Trade 区</summary>
        public XElement TradeData
        {
            get { return Data.Root.Element("Trade"); }
        }

        /// <summary>
        /// 下单并从买家余额付款；商品须在目录中（其供应商为卖家、进价为单价）且库存足够
        /// </summary>
        public OrderInfo AddOrder(User buyer, string waresId, int num, decimal postFee, string receiverName, string receiverMobile, string receiverAddress, string remark, string tid)
        {
            XElement ware = WareElement(waresId) ?? throw new TradeFault(TradeResponseStatusCode.WARES_NOT_EXIST);
            if (num < 1 || postFee < 0 || string.IsNullOrEmpty(receiverName) || string.IsNullOrEmpty(receiverAddress))
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            if ((int)ware.Attribute("num") < num)
            {
                throw new TradeFault(TradeResponseStatusCode.STOCK_NOT_ENOUGH);
            }
            decimal price = (decimal)ware.Attribute("inprice");
            decimal balance;
            Balances.TryGetValue(buyer.Name, out balance);
            if (balance < price * num + postFee)
            {
                throw new TradeFault(TradeResponseStatusCode.BALANCE_NOT_ENOUGH);
            }
            Credit(buyer.Name, -(price * num + postFee));
            ware.SetAttributeValue("num", (int)ware.Attribute("num") - num);
            OrderInfo order = new OrderInfo
            {
                OrderID = "D" + DateTime.Now.ToString("yyyyMMdd") + (++orderSeq).ToString("D5"),
                Tid = tid ?? "",
                WaresID = waresId,
                Title = (string)ware.Attribute("title"),
                Seller = (string)ware.Attribute("supplier"),
                Buyer = buyer.Name,
                Price = price,
                Num = num,
                PostFee = postFee,
                Amount = price * num + postFee,
                Status = 3,
                ReceiverName = receiverName,
                ReceiverMobile = receiverMobile ?? "",
                ReceiverAddress = receiverAddress,
                Remark = remark ?? "",
                CompanyCode = "",
                OutSid = "",
                AddTime = DateTime.Now
            };
            Orders.Insert(0, order);
            return order;
        }

        /// <summary>
        /// 用户作为买家或卖家的订单，否则 ORDER_NOT_EXIST
        /// </summary>
        public OrderInfo OrderOf(User user, string orderId)
        {
            return Orders.FirstOrDefault(o => o.OrderID == orderId && (o.Buyer == user.Name || o.Seller == user.Name))
                ?? throw new TradeFault(TradeResponseStatusCode.ORDER_NOT_EXIST);
        }

        /// <summary>
        /// 订单须为 user 的、user 在其中的角色（买家/卖家）须相符、状态须满足 allowed，否则 ORDER_STATUS_ERROR
        /// </summary>
        public OrderInfo OrderFor(User user, string orderId, bool asSeller, Func<OrderInfo, bool> allowed)
        {
            OrderInfo order = OrderOf(user, orderId);
            if ((asSeller ? order.Seller : order.Buyer) != user.Name || !allowed(order))
            {
                throw new TradeFault(TradeResponseStatusCode.ORDER_STATUS_ERROR);
            }
            return order;
        }

        /// <summary>退款进行中（待卖家处理、待退货、已退货）</summary>
        public static bool RefundOpen(OrderInfo order)
        {
            return order.RefundStatus == 1 || order.RefundStatus == 2 || order.RefundStatus == 5;
        }

        /// <summary>
        /// 卖家发货：已付款未发货且无进行中的退款
        /// </summary>
        public OrderInfo SendGoods(User seller, string orderId, string companyCode, string outSid)
        {
            OrderInfo order = OrderFor(seller, orderId, true, o => o.Status == 3 && !RefundOpen(o));
            if (string.IsNullOrEmpty(companyCode) || string.IsNullOrEmpty(outSid))
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            order.CompanyCode = companyCode;
            order.OutSid = outSid;
            order.Status = 4;
            return order;
        }

        /// <summary>
        /// 买家确认收货：已发货且无进行中的退款，货款归卖家
        /// </summary>
        public OrderInfo FinishOrder(User buyer, string orderId)
        {
            OrderInfo order = OrderFor(buyer, orderId, false, o => o.Status == 4 && !RefundOpen(o));
            order.Status = 5;
            Credit(order.Seller, order.Amount);
            return order;
        }

        /// <summary>
        /// 买家申请退款：已付款或已发货、没有进行中的退款；金额为正且不超过订单总额
        /// </summary>
        public OrderRefundInfo ApplyRefund(User buyer, string orderId, int refundType, decimal amount, string reason)
        {
            OrderInfo order = OrderFor(buyer, orderId, false, o => (o.Status == 3 || o.Status == 4) && !RefundOpen(o));
            if ((refundType != 1 && refundType != 2) || amount <= 0 || amount > order.Amount || string.IsNullOrEmpty(reason))
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            Refunds[orderId] = new OrderRefundInfo
            {
                OrderID = orderId, RefundType = refundType, Amount = amount, Reason = reason,
                CompanyCode = "", OutSid = "", ApplyTime = DateTime.Now
            };
            return RefundStep(order, buyer, 1, reason);
        }

        /// <summary>
        /// 卖家处理处于 from 状态（1 申请，5 已退货）的退款：同意或拒绝
        /// </summary>
        public OrderRefundInfo DecideRefund(User seller, string orderId, int from, bool agree, string reason)
        {
            OrderInfo order = OrderFor(seller, orderId, true, o => o.RefundStatus == from);
            OrderRefundInfo refund = Refunds[orderId];
            if (!agree)
            {
                return RefundStep(order, seller, 3, string.IsNullOrEmpty(reason) ? "拒绝退款" : reason);
            }
            if (from == 1 && refund.RefundType == 2)
            {
                return RefundStep(order, seller, 2, "同意退款，请退货");
            }
            Credit(order.Buyer, refund.Amount);
            Credit(order.Seller, order.Amount - refund.Amount);
            order.Status = 6;
            return RefundStep(order, seller, 4, "同意退款");
        }

        /// <summary>
        /// 买家退货：卖家已同意退货退款
        /// </summary>
        public OrderRefundInfo ReturnGoods(User buyer, string orderId, string companyCode, string outSid)
        {
            OrderInfo order = OrderFor(buyer, orderId, false, o => o.RefundStatus == 2);
            if (string.IsNullOrEmpty(companyCode) || string.IsNullOrEmpty(outSid))
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            Refunds[orderId].CompanyCode = companyCode;
            Refunds[orderId].OutSid = outSid;
            return RefundStep(order, buyer, 5, "已退货 " + companyCode + " " + outSid);
        }

        /// <summary>
        /// 订单的退款，没有时 ORDER_STATUS_ERROR
        /// </summary>
        public OrderRefundInfo RefundOf(User user, string orderId)
        {
            OrderOf(user, orderId);
            OrderRefundInfo refund;
            if (!Refunds.TryGetValue(orderId, out refund))
            {
                throw new TradeFault(TradeResponseStatusCode.ORDER_STATUS_ERROR);
            }
            return refund;
        }

        /// <summary>
        /// 买家或卖家在有退款的订单上留言
        /// </summary>
        public OrderMessageInfo SendOrderMessage(User user, string orderId, string content)
        {
            RefundOf(user, orderId);
            if (string.IsNullOrEmpty(content))
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            OrderMessageInfo message = new OrderMessageInfo { OrderID = orderId, UserName = user.Name, Content = content, AddTime = DateTime.Now };
            OrderMessages.Add(message);
            return message;
        }

        /// <summary>订单的留言，先发的在前</summary>
        public List<OrderMessageInfo> MessagesOf(User user, string orderId)
        {
            OrderOf(user, orderId);
            return OrderMessages.Where(m => m.OrderID == orderId).ToList();
        }

        /// <summary>
        /// 用户作为买家或卖家、满足条件的订单，新的在前
        /// </summary>
        public List<OrderInfo> OrdersOf(User user, Func<OrderInfo, bool> filter)
        {
            return Orders.Where(o => (o.Buyer == user.Name || o.Seller == user.Name) && filter(o)).ToList();
        }

        private OrderRefundInfo RefundStep(OrderInfo order, User user, int status, string text)
        {
            order.RefundStatus = Refunds[order.OrderID].Status = status;
            OrderMessages.Add(new OrderMessageInfo { OrderID = order.OrderID, UserName = user.Name, Content = text, AddTime = DateTime.Now });
            return Refunds[order.OrderID];
        }
    }
}
