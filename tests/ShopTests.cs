/*
 * Runs the SHOP block's modules against wares, distributions and templates held by the stub
 * server. Each test logs on as demo or supplier, passes a request under the parameter key that
 * module reads, and casts the response read under that module's result key; these keys differ from
 * module to module. Refusal instead reads the message of the FennoNexOperateException in the
 * error. Shop states set by Manage stay in the server store across tests, so a test sets any state
 * it asserts before reading it.
 */
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business.module.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Common.FennoNexException;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Template;
using FennoNex.Material.ServiceDataContract.Wares;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    [Collection("server")]
    public class ShopTests
    {
        /// <summary>
        /// Kept so tests can read the server store under its lock.
        /// </summary>
        private readonly StubServer.StubServer server;

        public ShopTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        /// <summary>
        /// Goes through Jobs.Ok, so any error or non-SUCCESS result fails the test before the
        /// caller casts the response.
        /// </summary>
        private static Outcome Shop(string module, string key, object request)
        {
            return Jobs.Ok("SHOP", module, new Dictionary<string, object> { { key, request } });
        }

        /// <summary>Fills the credentials that a module or helper leaves to its caller.</summary>
        private static T Signed<T>(T request) where T : UserSecurityRequest
        {
            // Reads the context at call time, so call it after the logon the test relies on.
            request.UserName = Jobs.Engine.CurrentContext.UserName;
            request.Token = Jobs.Engine.CurrentContext.Token;
            return request;
        }

        private static IEnumerable<string> Ids(WaresListResponse response)
        {
            // Keeps the server's order, so tests can compare whole sequences.
            return response.WaresList.Select(w => w.WaresID);
        }

        private static ManageWaresResponse Manage(bool onSale, params string[] ids)
        {
            // OnSale true gives ShopState 2 and false gives 1, as
            // ManageWaresTakesWaresOnAndOffTheShop asserts.
            return (ManageWaresResponse)Shop("MANAGEWARES", "Request", new ManageWaresRequest { WaresIDList = ids.ToList(), OnSale = onSale })["Response"];
        }

        private static string Refusal(string module, string key, object request)
        {
            var outcome = Jobs.Run("SHOP", module, new Dictionary<string, object> { { key, request } });
            // Expects the run to end in an error whose TraceException is a
            // FennoNexOperateException; IsType fails the test for any other type.
            return Assert.IsType<FennoNexOperateException>(outcome.Error.TraceException).Message;
        }

        [Fact]
        public void QueryReadsOneWare()
        {
            Jobs.LogOn("demo", "123456");
            // No credentials are filled in here, unlike the requests passed through Signed.
            var wares = ((QueryWaresByIdResponse)Shop("QUERY", "Request", new QueryWaresByIdRequest { WaresID = "W0000000001003" })["Response"]).Wares;
            Assert.Equal("亚麻休闲裤", wares.Title);
            Assert.Equal("supplier", wares.Supplier);
            Assert.Equal(128m, wares.OutPrice);
        }

        [Fact]
        public void ManageWaresTakesWaresOnAndOffTheShop()
        {
            Jobs.LogOn("demo", "123456");
            Assert.Equal(2, Manage(true, "W0000000001003").WaresList.Single().ShopState);
            Assert.Equal(1, Manage(false, "W0000000001003").WaresList.Single().ShopState);
        }

        [Fact]
        public void SearchAllItemListsTheShopByState()
        {
            Jobs.LogOn("demo", "123456");
            // W0000000001005 is put on sale and then taken off, so its state is 1 whatever earlier
            // tests left.
            Manage(true, "W0000000001001", "W0000000001005");
            Manage(false, "W0000000001005");
            // WaresType 2 lists the wares on sale; WaresType 1 lists stored wares, each with
            // ShopState 1.
            var onSale = (QueryWaresFullInfoListResponse)Shop("SEARCHALLITEM", "Request", new QueryWaresFullInfoListRequest { WaresType = 2, PageIndex = 1, PageSize = 10 })["Response"];
            Assert.Contains("W0000000001001", Ids(onSale));
            Assert.DoesNotContain("W0000000001005", Ids(onSale));
            var stored = (QueryWaresFullInfoListResponse)Shop("SEARCHALLITEM", "Request", new QueryWaresFullInfoListRequest { WaresType = 1, PageIndex = 1, PageSize = 10 })["Response"];
            Assert.Contains("W0000000001005", Ids(stored));
            Assert.All(stored.WaresList, w => Assert.Equal(1, w.ShopState));
        }

        [Fact]
        public void QueryByConditionFiltersAndPages()
        {
            Jobs.LogOn("demo", "123456");
            // Two wares match the condition. Page 2 with size 1 holds only the second one,
            // W0000000001002, while Total still counts both matches.
            var page = (QueryWarseByConditionListResponse)Shop("QUERYBYCANDITION", "QUERYWAURSEBYCONDITIONREQUEST",
                new QueryWarseByConditionListRequest { Condition = "T恤", PageIndex = 2, PageSize = 1 })["RESPONSE"];
            Assert.Equal(2, page.Total);
            Assert.Equal(new[] { "W0000000001002" }, Ids(page));
            var brand = (QueryWarseByConditionListResponse)Shop("QUERYBYCANDITION", "QUERYWAURSEBYCONDITIONREQUEST",
                new QueryWarseByConditionListRequest { Brand = "行者", PageIndex = 1, PageSize = 10 })["RESPONSE"];
            Assert.Equal(new[] { "W0000000001004", "W0000000001005" }, Ids(brand));
        }

        [Fact]
        public void HotStuffListsTheRecommendedWaresInOrder()
        {
            Jobs.LogOn("demo", "123456");
            // The expected order is the server's recommendation order, not id order.
            var response = (QueryRecommandInfoListResponse)Shop("HOTSTUFF", "Request", new QueryRecommandInfoListRequest())["Response"];
            Assert.Equal(new[] { "W0000000001002", "W0000000001001", "W0000000001004" }, Ids(response));
        }

        [Fact]
        public void HotBrandListsTheRecommendedBrands()
        {
            Jobs.LogOn("demo", "123456");
            var response = (QueryBrandRecommandInfoListResponse)Shop("HOTBRAND", "QUERYBRANDINFORMATIONSTOHOMEREQUEST", new QueryBrandRecommandInfoListRequest())["RESPONSE"];
            Assert.Equal(new[] { "supplier", "acme" }, response.BrandList.Select(b => b.UserName));
        }

        [Fact]
        public void SearchApplyOfficialListsTheOfficialWares()
        {
            Jobs.LogOn("demo", "123456");
            var response = (GetOfficialRecommendedWaresListResponse)Shop("SEARCHAPPLYOFFICIAL", "GETOFFICIALRECOMMENDEDWARESLISTREQUEST",
                Signed(new GetOfficialRecommendedWaresListRequest { PageIndex = 1, PageSize = 10 }))["RESPONSE"];
            Assert.Equal(new[] { "W0000000001001", "W0000000001003", "W0000000001004" }, Ids(response));
        }

        [Fact]
        public void SearchSupplierShopListsASuppliersDistributions()
        {
            Jobs.LogOn("demo", "123456");
            var response = (GetDistributionListResponse)Shop("SEARCHSUPPLIERSHOP", "Request",
                Signed(new GetDistributionListRequest { Supplier = "acme", PageIndex = 1, PageSize = 10 }))["Response"];
            var distribution = response.DistributionList.Single();
            Assert.Equal("D2", distribution.DistributionID);
            Assert.Equal(2, distribution.WaresCount);
        }

        [Fact]
        public void SearchOnApplyOfficialShowsADistributionsWaresWithTheShopState()
        {
            Jobs.LogOn("demo", "123456");
            // W0000000001002 is put on sale first, so the second ware of D1 is expected with
            // ShopState 2.
            Manage(true, "W0000000001002");
            var response = (GetDistributionDetailListResponse)Shop("SEARCHONAPPLYOFFICIAL", "Request", Signed(new GetDistributionDetailListRequest { DistributionID = "D1" }))["Result"];
            Assert.Equal(new[] { "W0000000001001", "W0000000001002", "W0000000001003" }, Ids(response));
            Assert.Equal(2, response.WaresList[1].ShopState);
        }

        [Fact]
        public void SupplierSeesWhoDistributesItsWares()
        {
            Jobs.LogOn("demo", "123456");
            Manage(true, "W0000000001001", "W0000000001004");
            // demo's on-sale records are read back while logged on as supplier. W0000000001004 is
            // not this supplier's ware, since UPDATE refuses it in
            // UpdateIsForSuppliersAndTheirOwnWaresOnly, so it must not appear.
            Jobs.LogOn("supplier", "123456");
            // This module reads its request under gdwa and answers under result.
            var records = ((GetDistributionedWaresListResponse)Shop("SEARCHSUPPLIERAPPLYRESULT", "gdwa", Signed(new GetDistributionedWaresListRequest()))["result"]).RecordList;
            Assert.Contains(records, r => r.Distributor == "demo" && r.WaresID == "W0000000001001" && r.ShopState == 2);
            Assert.DoesNotContain(records, r => r.WaresID == "W0000000001004");
        }

        [Fact]
        public void UpdateChangesTheSuppliersWare()
        {
            Jobs.LogOn("supplier", "123456");
            // Title, prices, stock and template are all changed, then read back through QUERY to
            // show the update was stored.
            var wares = new WaresInfo { WaresID = "W0000000001002", Title = "纯棉长袖T恤 新款", InPrice = 30m, OutPrice = 59.9m, Num = 120, TemplateID = "T2" };
            Assert.Equal(59.9m, ((UpdateWaresResponse)Shop("UPDATE", "uwr", new UpdateWaresRequest { Wares = wares })["Result"]).Wares.OutPrice);
            var read = ((QueryWaresByIdResponse)Shop("QUERY", "Request", new QueryWaresByIdRequest { WaresID = "W0000000001002" })["Response"]).Wares;
            Assert.Equal("纯棉长袖T恤 新款", read.Title);
            Assert.Equal("T2", read.TemplateID);
        }

        [Fact]
        public void TempGetByIdReadsAFreightTemplate()
        {
            Jobs.LogOn("demo", "123456");
            var template = ((QueryTemplateByIdResponse)Shop("TEMP_GET_BYID", "Request", new QueryTemplateByIdRequest { TemplateID = "T2" })["Response"]).Template;
            Assert.Equal(1, template.Valuation);
            // Template T2 is expected with Valuation 1 and two fee entries, with start fees 8 then
            // 12.
            Assert.Equal(new[] { 8m, 12m }, template.FeeList.Select(f => f.StartFee));
        }

        [Fact]
        public void StaticHelpersCallTheServiceDirectly()
        {
            Jobs.LogOn("demo", "123456");
            // These static helpers are called outside the engine, so their requests get
            // credentials from Signed.
            Assert.Equal("全国包邮", TemlateModule.getTemplateByTid(Signed(new QueryTemplateByIdRequest { TemplateID = "T1" })).Template.Name);
            Assert.Equal(3, IndexModule.getClassShop(Signed(new QueryRecommandInfoListRequest())).Total);
            // A Condition holding a ware id returns just that ware.
            var byId = IndexModule.QueryByIdOrName(Signed(new QueryWarseByConditionListRequest { Condition = "W0000000001004", PageIndex = 1, PageSize = 10 }));
            Assert.Equal(new[] { "W0000000001004" }, Ids(byId));
        }

        [Fact]
        public void ItemUpdateRequestChangesOnlyTheSuppliersOwnWare()
        {
            Jobs.LogOn("supplier", "123456");
            var context = Jobs.Engine.CurrentContext;
            // This request carries UserId instead of UserName and is executed directly with a new
            // TestConfig, not through a module.
            var own = new ItemUpdateRequest { UserId = context.UserId, Token = context.Token, WId = "W0000000001003", Num = 77 }.Execute(new TestConfig());
            Assert.Equal(ShopResponseStatusCode.SUCCESS, own.GetStatusCode());
            lock (server.Store)
            {
                // The stored num attribute is read under the store's lock and holds the string 77.
                Assert.Equal("77", (string)server.Store.WareElement("W0000000001003").Attribute("num"));
            }
            var other = new ItemUpdateRequest { UserId = context.UserId, Token = context.Token, WId = "W0000000001004", Num = 1 }.Execute(new TestConfig());
            // A ware belonging to another supplier is answered with WARES_NOT_EXIST, not with a
            // permission status.
            Assert.Equal(ShopResponseStatusCode.WARES_NOT_EXIST, other.GetStatusCode());
        }

        [Fact]
        public void UnknownWareIsRefused()
        {
            Jobs.LogOn("demo", "123456");
            Assert.Equal("消息:商品不存在:W9999", Refusal("QUERY", "Request", new QueryWaresByIdRequest { WaresID = "W9999" }));
            // One unknown id among known ones is enough for MANAGEWARES to be refused, with that
            // id in the message.
            Assert.Equal("消息:商品不存在:W9999", Refusal("MANAGEWARES", "Request", new ManageWaresRequest { WaresIDList = new List<string> { "W0000000001001", "W9999" }, OnSale = true }));
        }

        [Fact]
        public void PagingPastTheEndGivesAnEmptyPageAndABadPageIsRefused()
        {
            Jobs.LogOn("demo", "123456");
            // With no conditions Total is 5. Page 3 of size 5 starts past all five, so the page is
            // empty while Total stays 5; PageIndex 0 is refused outright.
            var past = (QueryWarseByConditionListResponse)Shop("QUERYBYCANDITION", "QUERYWAURSEBYCONDITIONREQUEST",
                new QueryWarseByConditionListRequest { PageIndex = 3, PageSize = 5 })["RESPONSE"];
            Assert.Equal(5, past.Total);
            Assert.Empty(past.WaresList);
            Assert.Equal("消息:分页参数错误", Refusal("QUERYBYCANDITION", "QUERYWAURSEBYCONDITIONREQUEST", new QueryWarseByConditionListRequest { PageIndex = 0, PageSize = 5 }));
        }

        [Fact]
        public void UpdateIsForSuppliersAndTheirOwnWaresOnly()
        {
            Jobs.LogOn("demo", "123456");
            // The engine's permission check refuses demo, so the error shows up in the
            // TraceDescription rather than as a FennoNexOperateException.
            var distributor = Jobs.Run("SHOP", "UPDATE", new Dictionary<string, object> { { "uwr", new UpdateWaresRequest() } });
            Assert.Contains("无权限执行“SHOP”组块的“UPDATE”模块", distributor.Error.TraceDescription);
            Jobs.LogOn("supplier", "123456");
            var wares = new WaresInfo { WaresID = "W0000000001004", Title = "帆布双肩包", InPrice = 1m, OutPrice = 2m, Num = 1 };
            Assert.Equal("消息:只能修改自己的商品", Refusal("UPDATE", "uwr", new UpdateWaresRequest { Wares = wares }));
        }

        [Fact]
        public void ARequestWithoutTheCurrentTokenIsRefused()
        {
            Jobs.LogOn("demo", "123456");
            // The request has a UserName but no Token because it skips Signed, and it is refused
            // with the expired-token message.
            Assert.Equal("消息:令牌已失效，请重新登录", Refusal("SEARCHSUPPLIERSHOP", "Request", new GetDistributionListRequest { UserName = "demo", PageIndex = 1, PageSize = 10 }));
        }
    }
}
