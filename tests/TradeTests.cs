/*
 * Drives the TRADE jobs between the distributor demo and the seller supplier against the
 * ServerFixture server. Orders are placed and paid, shipped, searched, refunded and messaged, and
 * each step's status and the balances in server.Store are checked. As sets the user that every
 * later job runs as, so the order of As calls decides who acts at each step. SOAP-style jobs go
 * through Ok and Fails with one request object each. The MireVo path builds request objects and
 * runs them through Call with the current user's id and token. Tests add orders to the shared
 * store and never clear it, so order totals are only checked from below.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract.Order;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    /// <summary>
    /// TRADE block: demo (distributor) buys the supplier's wares from data.xml's catalogue (pay password 654321).
    /// </summary>
    [Collection("server")]
    public class TradeTests
    {
        const string Tee = "W0000000001001"; // inprice 25.00, supplier "supplier"
        private readonly StubServer.StubServer server;

        public TradeTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        void As(string user)
        {
            // Fails the test at once if log-on reports an error, so later steps never run as the
            // wrong user.
            Assert.Null(Jobs.LogOn(user, "123456").Error);
        }

        decimal Balance(string user)
        {
            lock (server.Store)
            {
                decimal balance;
                // A user missing from Balances reads as 0, because TryGetValue leaves the out
                // value at its default.
                server.Store.Balances.TryGetValue(user, out balance);
                return balance;
            }
        }

        void Credit(string user, decimal amount)
        {
            lock (server.Store)
            {
                // The credit goes through the store's own Credit method, under the same lock the
                // server uses.
                server.Store.Credit(user, amount);
            }
        }

        /// <summary>Runs a SOAP trade job that takes one request and returns its result.</summary>
        static T Ok<T>(string module, string key, string resultKey, object request)
        {
            // The request is passed under key and the result is read from resultKey, then cast to
            // T. The key names differ per job: TRADEGET, for example, uses req_get_order and
            // res_get_order_info.
            return (T)Jobs.Ok("TRADE", module, new Dictionary<string, object> { { key, request } })[resultKey];
        }

        /// <summary>Runs a SOAP trade job that must fail and returns the failure's message.</summary>
        static string Fails(string module, string key, object request)
        {
            var outcome = Jobs.Run("TRADE", module, new Dictionary<string, object> { { key, request } });
            Assert.NotNull(outcome.Error);
            // Returns the message of the traced exception, which callers match by substring.
            return outcome.Error.TraceException.Message;
        }

        /// <summary>demo, with enough balance, orders two T-shirts (50.00) through TRADEADD.</summary>
        OrderInfo Order()
        {
            As("demo");
            // Credits 50.00 first so the two tees, 25.00 each, can be paid without depending on
            // what earlier tests left in the balance.
            Credit("demo", 50m);
            return Ok<AddOrderResponse>("TRADEADD", "AddOrderRequest", "AddOrderResponse", new AddOrderRequest
            {
                WaresID = Tee, Num = 2, ReceiverName = "张三", ReceiverMobile = "13800000000", ReceiverAddress = "杭州市西湖区"
            }).Order;
        }

        /// <summary>An order whose refund (type 1 or 2) demo has applied for.</summary>
        OrderInfo Refunding(int refundType)
        {
            OrderInfo order = Order();
            // Applies for a refund of the full 50.00. Refund type 1 or 2 decides which path the
            // later steps follow.
            Ok<ApplyRefundResponse>("TRADEREFUNDTREATY", "APPLYREFUNDREQUEST", "RESPONSE",
                new ApplyRefundRequest { OrderID = order.OrderID, RefundType = refundType, Amount = 50m, Reason = "尺码不对" });
            return order;
        }

        static OrderRefundInfo Refund(string orderId)
        {
            // Reads the refund's current state, so tests can inspect its status and return
            // tracking after acting on it.
            return Ok<GetRefundInfoResponse>("GETTRADERF", "req_get_refund_info", "res_get_refund_info", new GetRefundInfoRequest { OrderID = orderId }).Refund;
        }

        /// <summary>Calls a MireVo request as the logged-on user, through its own Execute.</summary>
        static TResponse Call<TResponse, TStatus>(MireVoRequest<TResponse, TStatus> request) where TResponse : MireVoResponse<TStatus>, new()
        {
            // UserId and Token are set by reflection, looked up by name on the concrete request
            // type, so every request passed here needs both properties. Their values come from the
            // context of the last As.
            request.GetType().GetProperty("UserId").SetValue(request, Jobs.Engine.CurrentContext.UserId, null);
            request.GetType().GetProperty("Token").SetValue(request, Jobs.Engine.CurrentContext.Token, null);
            // Runs the request through its own Execute with a new TestConfig.
            return request.Execute(new TestConfig());
        }

        [Fact]
        public void TradeAddPaysFromTheBalance()
        {
            As("demo");
            Credit("demo", 60m);
            decimal before = Balance("demo");
            OrderInfo order = Order();
            Assert.Equal(50m, order.Amount);
            // A paid order has status 3; shipping moves it to 4.
            Assert.Equal(3, order.Status);
            Assert.Equal("supplier", order.Seller);
            // Order adds 50.00 and the purchase takes 50.00, so the balance read before Order is
            // unchanged: 60 + 50 - 50 = 60. This shows the order was paid from the balance.
            Assert.Equal(before, Balance("demo"));
        }

        [Fact]
        public void PayingWithTooLittleBalanceIsRefused()
        {
            As("demo");
            lock (server.Store)
            {
                // One cent below the 25.00 price of one tee, so payment fails and the balance must
                // stay exactly the same.
                server.Store.Balances["demo"] = 24.99m;
            }
            Assert.Contains("余额不足", Fails("TRADEADD", "AddOrderRequest", new AddOrderRequest { WaresID = Tee, Num = 1, ReceiverName = "张三", ReceiverAddress = "杭州" }));
            Assert.Equal(24.99m, Balance("demo"));
        }

        [Fact]
        public void TradeGetShowsTheOrder()
        {
            OrderInfo order = Order();
            OrderInfo got = Ok<GetOrderInfoResponse>("TRADEGET", "req_get_order", "res_get_order_info", new GetOrderInfoRequest { OrderID = order.OrderID }).Order;
            Assert.Equal("纯棉短袖T恤", got.Title);
            Assert.Equal("杭州市西湖区", got.ReceiverAddress);
            // After logging on, the seller can read the same order.
            As("supplier");
            Assert.Equal(order.OrderID, Ok<GetOrderInfoResponse>("TRADEGET", "req_get_order", "res_get_order_info", new GetOrderInfoRequest { OrderID = order.OrderID }).Order.OrderID);
        }

        [Fact]
        public void TradeSearchPagesAndFilters()
        {
            OrderInfo first = Order(), second = Order(), third = Order();
            // This job's request and result keys are taken from StringTable by number.
            Func<GetOrderListRequest, GetOrderListResponse> search = r => Ok<GetOrderListResponse>("TRADESEARCH", StringTable.Get(30922), StringTable.Get(30940), r);
            GetOrderListResponse page1 = search(new GetOrderListRequest { WaresID = Tee, PageNo = 1, PageSize = 2 });
            GetOrderListResponse page2 = search(new GetOrderListRequest { WaresID = Tee, PageNo = 2, PageSize = 2 });
            // Results come newest first. With page size 2, the third and second orders fill page 1
            // and the first order opens page 2.
            Assert.Equal(new[] { third.OrderID, second.OrderID }, page1.OrderList.Select(o => o.OrderID));
            Assert.Equal(first.OrderID, page2.OrderList[0].OrderID);
            Assert.Equal(page1.TotalCount, page2.TotalCount);
            // The total counts every order for Tee in the shared store, including orders from
            // other tests, so only a lower bound is checked.
            Assert.True(page1.TotalCount >= 3);

            As("supplier");
            Ok<SendGoodsResponse>("TRADESEND", "Request", "Result", new SendGoodsRequest { OrderID = second.OrderID, CompanyCode = "SF", OutSid = "1001" });
            // Status 4 means shipped. The third order was never shipped, so it must be missing,
            // and no order with another status may appear.
            var sent = search(new GetOrderListRequest { Status = 4, PageSize = 1000 }).OrderList;
            Assert.Contains(sent, o => o.OrderID == second.OrderID);
            Assert.DoesNotContain(sent, o => o.OrderID == third.OrderID || o.Status != 4);
        }

        [Fact]
        public void TradeSendShipsOnceBySellerOnly()
        {
            OrderInfo order = Order();
            var send = new SendGoodsRequest { OrderID = order.OrderID, CompanyCode = "SF", OutSid = "SF100200300" };
            // The buyer may not ship. The same message comes back for a repeat send after the
            // seller has shipped.
            Assert.Contains("订单状态不允许该操作", Fails("TRADESEND", "Request", send));
            As("supplier");
            OrderInfo sent = Ok<SendGoodsResponse>("TRADESEND", "Request", "Result", send).Order;
            Assert.Equal(4, sent.Status);
            Assert.Equal("SF100200300", sent.OutSid);
            Assert.Contains("订单状态不允许该操作", Fails("TRADESEND", "Request", send));
        }

        [Fact]
        public void RefundOnUnknownOrderIsRefused()
        {
            As("demo");
            Assert.Contains("订单不存在", Fails("TRADEREFUNDTREATY", "APPLYREFUNDREQUEST",
                new ApplyRefundRequest { OrderID = "D00000000", RefundType = 1, Amount = 1m, Reason = "x" }));
        }

        [Fact]
        public void ApplyRefundThenAgreeApplyRefundPaysBack()
        {
            OrderInfo order = Refunding(1);
            // Refund status is 1 after applying, and a second application on the same order is
            // refused.
            Assert.Equal(1, Refund(order.OrderID).Status);
            Assert.Contains("订单状态不允许该操作", Fails("TRADEREFUNDTREATY", "APPLYREFUNDREQUEST",
                new ApplyRefundRequest { OrderID = order.OrderID, RefundType = 1, Amount = 1m, Reason = "再申请" }));
            decimal before = Balance("demo");
            As("supplier");
            // For refund type 1, the seller's agreement completes the refund at status 4 and pays
            // the 50.00 back to demo.
            Assert.Equal(4, Ok<AgreeApplyRefundResponse>("AgreeApplyRefund", "Request", "Response", new AgreeApplyRefundRequest { OrderID = order.OrderID }).Refund.Status);
            Assert.Equal(before + 50m, Balance("demo"));
        }

        [Fact]
        public void DisAgreeApplyRefundRefuses()
        {
            OrderInfo order = Refunding(1);
            As("supplier");
            // Disagreeing with the application sets refund status 3.
            Assert.Equal(3, Ok<DisAgreeApplyRefundResponse>("DisAgreeApplyRefund", "Request", "Result",
                new DisAgreeApplyRefundRequest { OrderID = order.OrderID, Reason = "已发出" }).Refund.Status);
        }

        [Fact]
        public void ReturnGoodsThenAgreeRefund()
        {
            OrderInfo order = Refunding(2);
            As("supplier");
            // For type 2, agreeing only moves the refund to status 2. The buyer's ReturnGoods then
            // moves it to 5, and only AgreeRefund after that completes it at 4 and pays the money
            // back.
            Assert.Equal(2, Ok<AgreeApplyRefundResponse>("AgreeApplyRefund", "Request", "Response", new AgreeApplyRefundRequest { OrderID = order.OrderID }).Refund.Status);
            As("demo");
            Assert.Equal(5, Ok<ReturnGoodsResponse>("TRADEREFUNDRERUTN", "Request", "Result",
                new ReturnGoodsRequest { OrderID = order.OrderID, CompanyCode = "YTO", OutSid = "Y1" }).Refund.Status);
            decimal before = Balance("demo");
            As("supplier");
            Assert.Equal(4, Ok<AgreeRefundResponse>("TRADEREFUSETREATY", "req_agree_refund", "res_agree_refund",
                new AgreeRefundRequest { OrderID = order.OrderID }).Refund.Status);
            Assert.Equal(before + 50m, Balance("demo"));
        }

        [Fact]
        public void TradeRefuseAfterReturnedGoods()
        {
            OrderInfo order = Refunding(2);
            As("supplier");
            // The refusal is rejected while the goods have not been returned. After agreement and
            // return, the same job succeeds with status 3 and keeps the tracking number of the
            // return.
            Assert.Contains("订单状态不允许该操作", Fails("TRADEREFUSE", StringTable.Get(30760), new DisAgreeRefundRequest { OrderID = order.OrderID }));
            Ok<AgreeApplyRefundResponse>("AgreeApplyRefund", "Request", "Response", new AgreeApplyRefundRequest { OrderID = order.OrderID });
            As("demo");
            Ok<ReturnGoodsResponse>("TRADEREFUNDRERUTN", "Request", "Result", new ReturnGoodsRequest { OrderID = order.OrderID, CompanyCode = "YTO", OutSid = "Y2" });
            As("supplier");
            Assert.Equal(3, Ok<DisAgreeRefundResponse>("TRADEREFUSE", StringTable.Get(30760), StringTable.Get(30778),
                new DisAgreeRefundRequest { OrderID = order.OrderID, Reason = "货已损坏" }).Refund.Status);
            Assert.Equal("Y2", Refund(order.OrderID).OutSid);
        }

        [Fact]
        public void MessagesOnARefund()
        {
            OrderInfo order = Order();
            // Messages need an open refund, so posting one before applying fails.
            Assert.Contains("订单状态不允许该操作", Fails("TRADEREFUNDPUBLISH", "Request", new SendMessageRequest { OrderID = order.OrderID, Content = "在吗" }));
            Ok<ApplyRefundResponse>("TRADEREFUNDTREATY", "APPLYREFUNDREQUEST", "RESPONSE",
                new ApplyRefundRequest { OrderID = order.OrderID, RefundType = 1, Amount = 20m, Reason = "少发一件" });
            Ok<SendMessageResponse>("TRADEREFUNDPUBLISH", "Request", "Result", new SendMessageRequest { OrderID = order.OrderID, Content = "请尽快处理" });
            As("supplier");
            Ok<SendMessageResponse>("TRADEREFUSEPUBLISH", StringTable.Get(30598), StringTable.Get(30616), new SendMessageRequest { OrderID = order.OrderID, Content = "已核实" });
            var list = Ok<GetMessageInfoListResponse>("TRADERFLIST", StringTable.Get(31124), StringTable.Get(31142), new GetMessageInfoListRequest { OrderID = order.OrderID }).MessageList;
            // The refund reason is listed as the buyer's first message, followed by both sides'
            // messages in the order they were sent.
            Assert.Equal(new[] { "demo:少发一件", "demo:请尽快处理", "supplier:已核实" }, list.Select(m => m.UserName + ":" + m.Content));
        }

        [Fact]
        public void GetWaresTradeAddThroughMireVo()
        {
            As("demo");
            Credit("demo", 35m);
            decimal before = Balance("demo");
            // Pays from the balance with the pay password. The 35.00 amount is the 25.00 price
            // plus post_value 10, and exactly that amount leaves the balance.
            var added = Jobs.Ok("TRADE", "GETWARESTRADEADD", new Dictionary<string, object>
            {
                { "waresid", Tee }, { "bcontact", "旺旺|123" }, { "paypass", "654321" }, { "postway", 1 }, { "post_value", 10d }, { "num", 1 },
                { "propnames", "颜色:白色" }, { "receiver_name", "李四" }, { "receiver_address", "文一路1号" }, { "receiver_mobile", "13900000000" },
                { "receiver_state", "浙江" }, { "receiver_city", "杭州" }, { "tid", "TB" + DateTime.Now.Ticks }
            });
            Assert.Equal("35.00", added["amount"]);
            Assert.Equal(before - 35m, Balance("demo"));
        }

        [Fact]
        public void OrderFieldsComeBackFromTheOrderAndTheSeller()
        {
            As("demo");
            Credit("demo", 25m);
            // A tid based on the tick count keeps each run's external trade id unique in the
            // shared store.
            string tid = "TB" + DateTime.Now.Ticks;
            Jobs.Ok("TRADE", "GETWARESTRADEADD", new Dictionary<string, object>
            {
                { "waresid", Tee }, { "bcontact", "买家旺旺|778899" }, { "postway", 2 }, { "num", 1 }, { "propnames", "颜色:白色;尺码:L" }, { "zip", "310012" },
                { "receiver_name", "李四" }, { "receiver_address", "文一路1号" }, { "receiver_mobile", "13900000000" }, { "receiver_state", "浙江" }, { "receiver_city", "杭州" }, { "tid", tid }
            });
            // The fields combine the order's own data (bcontact, propnames, zip) with the seller's
            // profile (name, mobile, contact).
            var got = Call(new TradegetRequest { Tid = tid }).Fields;
            Assert.Equal(new object[] { "买家旺旺|778899", "颜色:白色;尺码:L", "310012", "李棉", "13800000002", "mianli_ww|20002" },
                new[] { "bcontact", "propnames", "zip", "sellertruename", "sellermobile", "scontact" }.Select(k => got[k]));
            var item = ((ObservableCollection<TradeItem>)Call(new TradesearchRequest { Status = 3, Starttime = DateTime.Now.AddHours(-1), Endtime = DateTime.Now.AddHours(1), PageNo = 1 })
                .Fields["orderlists"]).First(i => i.Tid == tid);
            // The text before "|" in bcontact becomes BuyerWangWang, and the text after "|" in the
            // seller's contact becomes SellerQQ.
            Assert.Equal(new[] { "买家旺旺", "20002" }, new[] { item.BuyerWangWang, item.SellerQQ });
        }

        [Fact]
        public void ItemQueryByTidFindsOrderedTradesAndWares()
        {
            As("demo");
            Credit("demo", 25m);
            string tid = "TB" + DateTime.Now.Ticks;
            Jobs.Ok("TRADE", "GETWARESTRADEADD", new Dictionary<string, object>
            {
                { "waresid", Tee }, { "bcontact", "旺旺" }, { "postway", 1 }, { "num", 1 }, { "propnames", "" }, { "receiver_name", "李四" },
                { "receiver_address", "文一路1号" }, { "receiver_mobile", "13900000000" }, { "receiver_state", "浙江" }, { "receiver_city", "杭州" }, { "tid", tid }
            });
            // Lists are matched by position. The first tid is a real order, but TB0 is not, so the
            // second entry has an empty order id and an empty wares id.
            var found = Jobs.Ok("TRADE", "ITEMQUERYBYTID", new Dictionary<string, object> { { "tids", tid + ",TB0" }, { "outer_ids", Tee + ",X1" }, { "num_iids", "1,2" } });
            var list = ((ObservableCollection<Tid_numidEntities>)found["orderlists"]).ToList();
            Assert.Equal("3", list[0].FennonexOrderStatus);
            Assert.Equal(Tee, list[0].Waresid);
            Assert.Equal(new[] { "", "" }, new[] { list[1].FennonexOrderid, list[1].Waresid });
            // The job still succeeds when no tids are given.
            Jobs.Ok("TRADE", "ITEMQUERYBYTID", new Dictionary<string, object> { { "outer_ids", Tee }, { "num_iids", "1" } });
        }

        [Fact]
        public void TradeTemplateGetListsOwnTemplates()
        {
            As("demo");
            // Only demo's own templates are listed, in store order, with valuations 0 and 1.
            var all = Jobs.Ok("TRADE", "TRADETEMPLATEGET");
            Assert.Equal(new[] { "全国包邮", "偏远地区加收" }, ((ObservableCollection<TemplateItem>)all["templatelists"]).Select(t => t.TempName));
            Assert.Equal(new[] { 0, 1 }, ((ObservableCollection<TemplateItem>)all["templatelists"]).Select(t => t.TempValuation));
            // With onlyreadcount set, the job returns the total but an empty list.
            var count = Jobs.Ok("TRADE", "TRADETEMPLATEGET", new Dictionary<string, object> { { "onlyreadcount", "1" } });
            Assert.Equal(2, count["total_results"]);
            Assert.Empty((ObservableCollection<TemplateItem>)count["templatelists"]);
        }

        [Fact]
        public void MireVoSendGetSearchFinish()
        {
            OrderInfo order = Order();
            // Filtering by OrderId narrows the search to this one order.
            var found = Call(new TradesearchRequest { Status = 3, Starttime = DateTime.Now.AddHours(-1), Endtime = DateTime.Now.AddHours(1), PageNo = 1, OrderId = order.OrderID });
            Assert.Equal(TradeResponseStatusCode.SUCCESS, found.GetStatusCode());
            Assert.Equal(1, found.Fields["total_results"]);
            Assert.Equal("纯棉短袖T恤", ((ObservableCollection<TradeItem>)found.Fields["orderlists"])[0].Title);

            As("supplier");
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TradesendRequest { Orderid = order.OrderID, Outsid = "ZT1", CompanyCode = "ZTO" }).GetStatusCode());
            // A repeat send is reported as ORDER_STATUS_ERROR in the status code rather than as a
            // job error.
            Assert.Equal(TradeResponseStatusCode.ORDER_STATUS_ERROR, Call(new TradesendRequest { Orderid = order.OrderID, Outsid = "ZT1", CompanyCode = "ZTO" }).GetStatusCode());
            var got = Call(new TradegetRequest { Orderid = order.OrderID });
            // The order now shows status 4 and keeps the company code given at shipping.
            Assert.Equal(4, got.Fields["order_status"]);
            Assert.Equal("ZTO", got.Fields["company_code"]);

            decimal before = Balance("supplier");
            As("demo");
            // The log-on password is refused as a pay password. The correct one finishes the order
            // and moves the 50.00 to the supplier's balance.
            Assert.Equal(TradeResponseStatusCode.PAYPASS_ERROR, Call(new TradefinishRequest { Orderid = order.OrderID, Paypass = "123456" }).GetStatusCode());
            Assert.Equal("50.00", Call(new TradefinishRequest { Orderid = order.OrderID, Paypass = "654321" }).Fields["amount"]);
            Assert.Equal(before + 50m, Balance("supplier"));
        }

        [Fact]
        public void PlainRepliesAndFieldMapsConvert()
        {
            // A reply that holds only status 1 parses to SUCCESS.
            Assert.Equal(TradeResponseStatusCode.SUCCESS, new MireVoXmlParser<TradeagreeResponse, TradeResponseStatusCode>().Parse("<tradeinfo><status>1</status></tradeinfo>").GetStatusCode());
            Assert.Equal(2, TradeItem.ConvertQueryResponse(new Dictionary<string, object> { { "postway", 2 } }).PostWay);
            // Contact fields that were never set default to empty strings, not null.
            Assert.Equal(new[] { "", "" }, new[] { new TradeItem().BuyerQQ, new TradeItem().BuyerWangWang });
            Assert.Equal(ActiveCodeStatus.UNKNOWN, new ActiveCode().CodeStatus);
            ShopItem ware = ShopItem.ConvertQueryResponse(new Dictionary<string, object> { { "outprice", "128" } });
            // A missing inprice stays 0, and outprice is parsed from its string.
            Assert.Equal(new[] { 0d, 128d }, new[] { ware.InPrice, ware.OutPrice });
        }

        [Fact]
        public void MireVoRefundLife()
        {
            OrderInfo order = Order();
            // Builds an application of the given refund type for the full 50.00.
            Func<int, TraderefundRequest> apply = type => new TraderefundRequest
            {
                Orderid = order.OrderID, Paypass = "654321", Type = type, Recstate = 1, Retstate = 1, Reason = 1, Amount = 50d, Explain = "质量问题"
            };
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(apply(2)).GetStatusCode());
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TraderefundPublishLeaveMessageRequest { Orderid = order.OrderID, Type = 0, Explain = "请回复" }).GetStatusCode());

            As("supplier");
            // A wrong pay password gives PAYPASS_ERROR, and the agreement is not applied.
            Assert.Equal(TradeResponseStatusCode.PAYPASS_ERROR, Call(new TradeagreeRequest { Orderid = order.OrderID, Paypass = "65432109876" }).GetStatusCode());
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TradeagreeRequest { Orderid = order.OrderID, Paypass = "654321" }).GetStatusCode());
            As("demo");
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TraderefundReturnCargoRequest { Orderid = order.OrderID, Paypass = "654321", Type = 2, CompanyCode = "EMS", OutId = "E1" }).GetStatusCode());
            As("supplier");
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TraderefusePublishLeaveMessageRequest { Orderid = order.OrderID, Type = 2, Explain = "未收到货" }).GetStatusCode());
            Assert.Equal(TradeResponseStatusCode.SUCCESS, Call(new TraderefuseRequest { Orderid = order.OrderID, Paypass = "654321", Type = 2, Explain = "查无此件" }).GetStatusCode());

            var list = (ObservableCollection<TraderfItem>)Call(new TraderflistRequest { Orderid = order.OrderID }).Fields["orderlists"];
            // Every step adds an entry to the refund's list. The agreement text and the return's
            // carrier and tracking number are written by the server, so the list records all six
            // steps in order.
            Assert.Equal(new[] { "质量问题", "请回复", "同意退款，请退货", "已退货 EMS E1", "未收到货", "查无此件" }, list.Select(i => i.Explain));
            // Every entry carries refund status 2, the type chosen when the refund was applied
            // for.
            Assert.All(list, i => Assert.Equal(2, i.Rf_status));
            // An unknown order gives ORDER_NOT_EXIST as the status.
            Assert.Equal(TradeResponseStatusCode.ORDER_NOT_EXIST, Call(new TraderflistRequest { Orderid = "D00000000" }).GetStatusCode());
        }
    }
}
