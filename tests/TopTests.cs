/*
 * Runs TOP (Taobao) jobs and helper calls against the server from ServerFixture, whose
 * TAOBAO_API_URL gateway picks a seller by session key. Results are checked twice: once in the
 * returned Outcome and once in that seller's data in server.Store. The constructor logs on as demo
 * before each test, and the jobs then run through Jobs.Ok or Jobs.Run. Reads of server.Store take
 * its lock because the server writes to the same store. The Collection attribute puts these tests
 * in xUnit's "server" collection, so they share the one fixture and do not run in parallel with
 * the other tests in it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract.User;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Util;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    /// <summary>
    /// 淘宝（TOP）任务：网关为后端替身的 /router/rest，卖家与会话见 data.xml 的 Taobao 区
    /// </summary>
    [Collection("server")]
    public class TopTests
    {
        /// <summary>
        /// Two session keys, each mapped to a different seller. Other provides the foreign seller's
        /// trades and pictures.
        /// </summary>
        const string Demo = "6100a1demo0session", Other = "6100b2other0session";
        private readonly StubServer.StubServer server;

        public TopTests(ServerFixture fixture)
        {
            server = fixture.Server;
            // Runs before every test, because xUnit builds a new instance of the class for each
            // test.
            Jobs.LogOn("demo", "123456");
        }

        /// <summary>
        /// Builds TOP_TRADESOLDGET parameters from name/value arguments given in turn, so
        /// ("PageNo", 2) sets PageNo to 2. A pair named SessionKey or IsPageInfo overwrites the
        /// default set first.
        /// </summary>
        static Outcome SoldGet(string session, params object[] pairs)
        {
            var parameters = new Dictionary<string, object> { { "SessionKey", session }, { "IsPageInfo", true } };
            for (int i = 0; i < pairs.Length; i += 2) parameters[(string)pairs[i]] = pairs[i + 1];
            return Jobs.Ok("TRADE", "TOP_TRADESOLDGET", parameters);
        }

        static Outcome Send(string tid)
        {
            // Ships as the Demo seller with a tracking number built from the tid: tid 30001 gives
            // OutSid 730030001.
            return Jobs.Ok("TRADE", "TOP_TRADESEND", new Dictionary<string, object> { { "Tid", tid }, { "CompanyCode", "ZTO" }, { "OutSid", "7300" + tid }, { "Touch", Demo } });
        }

        XElement Seller(string session)
        {
            // The XElement constructor deep-copies the seller's element while the lock is held, so
            // later assertions read a snapshot rather than live data.
            lock (server.Store) return new XElement(server.Store.TopSeller(session));
        }

        [Fact]
        public void TradeSoldGetFiltersByStatusAndCreatedTime()
        {
            // The end time includes the last second of the day. The expected trades are listed
            // newest first.
            var outcome = SoldGet(Demo, "Status", "TRADE_FINISHED", "StartTime", "2024-03-18", "EndTime", "2024-03-19 23:59:59");
            var trades = (List<Trade>)outcome["TradeListModel"];
            Assert.Equal(new long[] { 30019, 30018 }, trades.Select(t => t.Tid));
            Assert.Equal(2L, outcome["TotalCount"]);
            Assert.Equal("围巾", trades[1].Orders.Single().Title);
        }

        [Fact]
        public void TradeSoldGetPagesByTwenty()
        {
            // This seller has 22 sold trades: page 1 holds 20, and page 2 holds the remaining two,
            // the oldest ones.
            var first = SoldGet(Demo, "PageNo", 1);
            var second = SoldGet(Demo, "PageNo", 2);
            Assert.Equal(20, ((List<Trade>)first["TradeListModel"]).Count);
            Assert.Equal(new long[] { 30002, 30001 }, ((List<Trade>)second["TradeListModel"]).Select(t => t.Tid));
            Assert.Equal(22L, second["TotalCount"]);
        }

        [Fact]
        public void BadOrMissingSessionIsRefused()
        {
            // An unknown session gives an error status, with "27" in the outcome's status code.
            var unknown = Jobs.Run("TRADE", "TOP_TRADESOLDGET", new Dictionary<string, object> { { "SessionKey", "nosuch" }, { "IsPageInfo", false } });
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, unknown.Result);
            Assert.Equal("27", unknown[BusinessModuleParameterConstants.STATUS_CODE]);
            // Leaving IsPageInfo out makes the job fail as well.
            Assert.NotNull(Jobs.Run("TRADE", "TOP_TRADESOLDGET", new Dictionary<string, object> { { "SessionKey", Demo } }).Error);
            // Calling the gateway with a null session returns error code "26".
            var missing = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET")
                .Execute(new UserSellerGetRequest { Fields = "nick" }, null);
            Assert.Equal("26", missing.ErrCode);
        }

        [Fact]
        public void TradeSendShipsAndAddsTheDefaultAddressOnce()
        {
            // Two shipments leave only one Address element, so the default address is added on the
            // first send only.
            Assert.True((bool)Send("30001")["result"]);
            Assert.True((bool)Send("30002")["result"]);
            var seller = Seller(Demo);
            Assert.Equal("WAIT_BUYER_CONFIRM_GOODS", (string)seller.Elements("Trade").Single(t => (string)t.Attribute("tid") == "30001").Attribute("status"));
            var address = seller.Elements("Address").Single();
            Assert.Equal("示例路100号", (string)address.Attribute("addr"));
            Assert.Equal("true", (string)address.Attribute("get_def"));
        }

        [Fact]
        public void SendingAnUnknownOrSentTradeFails()
        {
            var unknown = Send("31001"); // 另一卖家的交易
            Assert.False((bool)unknown["result"]);
            Assert.Contains("不存在", (string)unknown["err"]);
            // 30003 ships once, so the second send finds it no longer awaiting shipment.
            Assert.True((bool)Send("30003")["result"]);
            var again = Send("30003");
            Assert.False((bool)again["result"]);
            Assert.Contains("不是待发货", (string)again["err"]);
        }

        [Fact]
        public void TempAddUploadsTheTemplateForATaobaoUser()
        {
            // Binds the current user to the demo_shop Taobao name and reloads the user info before
            // the template upload.
            var context = Jobs.Engine.CurrentContext;
            var bind = new BindTaobaoOrPaipaiRequest { UserName = context.UserName, Token = context.Token, TaobaoName = "demo_shop" };
            Jobs.Ok("USER", "BINDTBPP", new Dictionary<string, object> { { "Request", bind } });
            Jobs.Ok("USER", "QUERYINFO", new Dictionary<string, object> { { "uq", new QueryUserInfoRequest() } });

            // The multi-part template settings go through as strings, and the stored template
            // keeps template_types exactly as sent.
            var outcome = Jobs.Ok("SHOP", "TOP_TEMP_ADD", new Dictionary<string, object>
            {
                { "SessionKey", Demo }, { "Name", "包邮模板" }, { "Assumer", "0" }, { "Valuation", "0" }, { "Consign_area_id", "310000" },
                { "TemplateTypes", "post,express" }, { "TemplateDests", "1|110000,310000" },
                { "TemplateStartStandards", "1|1,1" }, { "TemplateStartFees", "10|8,6" },
                { "TemplateAddStandards", "1|1,1" }, { "TemplateAddFees", "5|4,3" }
            });
            Assert.Equal("包邮模板", ((DeliveryTemplate)outcome[BusinessModuleParameter.RESULT]).Name);
            Assert.Equal("post,express", (string)Seller(Demo).Element("Template").Attribute("template_types"));
        }

        [Fact]
        public void UploadImgStoresThePictureAndTheSellersOwnImagesStay()
        {
            byte[] content = { 0xFF, 0xD8, 0x00, 0x0D, 0x0A, 0x2D, 0x2D, 0xFF };
            // The returned path is the key under which server.Store.TopPictures keeps the uploaded
            // bytes unchanged.
            string path = OneKeyUpHelper.UploadImg(33287916, new FileItem("a.jpg", content), "图", "a.jpg", Demo);
            lock (server.Store) Assert.Equal(content, server.Store.TopPictures[path]);
            string desc = "<p>说明<img src=\"" + path + "\"></p>";
            // A description whose images already belong to the Demo seller comes back unchanged.
            Assert.Equal(desc, OneKeyUpHelper.GetImagePath(desc, "2000001", Demo, "图"));
            // An .exe file name is refused with an empty path, and no upload happens.
            Assert.Equal("", OneKeyUpHelper.UploadImg(1, new FileItem("a.exe", content), "图", "a.exe", Demo));
        }

        [Fact]
        public void GetImagePathReHostsOtherSellersPicturesThroughTheProxy()
        {
            byte[] a = { 1, 2, 3 }, b = { 4, 5, 6 };
            string own = OneKeyUpHelper.UploadImg(1, new FileItem("o.png", a), "图", "o.png", Demo);
            string[] others = { OneKeyUpHelper.UploadImg(1, new FileItem("a.png", a), "图", "a.png", Other), OneKeyUpHelper.UploadImg(1, new FileItem("b.gif", b), "图", "b.gif", Other) };
            string desc = "<img src=\"" + own + "\"><img src=\"" + others[0] + "\"><img alt=\"b\" src=\"" + others[1] + "\" />";
            // Saves the default proxy before routing the picture host's requests to the gateway's
            // authority. The finally block restores it so later HTTP calls in the process are
            // unaffected.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(new Uri(ConfigurationManager.AppSettings["TAOBAO_API_URL"]).GetLeftPart(UriPartial.Authority)); // 图片主机由后端替身代答
            try { desc = OneKeyUpHelper.GetImagePath(desc, "2000001", Demo, "图"); }
            finally { WebRequest.DefaultWebProxy = proxy; }
            // Collects every src value in order. The third tag puts alt before src, which checks
            // that the match does not depend on attribute position.
            var urls = Regex.Matches(desc, "src=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(own, urls[0]);
            // Each picture from the other seller gets a new path under the target user's folder,
            // 2000001.
            Assert.All(urls.Skip(1), u => Assert.Matches("/imgextra/2000001/", u));
            // The bytes behind each new path equal the originals a and b, so the pictures were
            // copied and not just relinked.
            lock (server.Store) Assert.Equal(new[] { a, b }, urls.Skip(1).Select(u => server.Store.TopPictures[u]));
        }

        [Fact]
        public void CheckStrCountsWideCharsTwiceAndIsNumericWantsSixToTenDigits()
        {
            // With a limit of 4, "a" and "b" count 1 each and 中 counts 2, which makes 4. Adding 文
            // would make 6, so the string is cut before it.
            Assert.Equal("ab中", OneKeyUpHelper.checkStr("ab中文", 4));
            // Six digits pass; five digits, or any letter among them, fail.
            Assert.True(OneKeyUpHelper.IsNumeric("123456"));
            Assert.False(OneKeyUpHelper.IsNumeric("12345"));
            Assert.False(OneKeyUpHelper.IsNumeric("12a456"));
        }

        [Fact]
        public void UserSellerGetAnswersTheSessionsSeller()
        {
            // The gateway answers user.seller.get for the seller behind the given session.
            var rsp = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET")
                .Execute(new UserSellerGetRequest { Fields = "user_id,nick" }, Other);
            Assert.False(rsp.IsError);
            Assert.Equal("other_shop", rsp.User.Nick);
            Assert.Equal(2000002L, rsp.User.UserId);
        }

        [Fact]
        public void FallbackUrlIsValidOnlyWithTheAppSecretsSign()
        {
            // The sign is the base64 of an MD5 over the app key, top_parameters, session and app
            // secret, joined in that order.
            string parameters = Convert.ToBase64String(Encoding.UTF8.GetBytes("visitor_nick=demo_shop&ts=1700000000"));
            string sign = Convert.ToBase64String(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("YOUR_APP_KEY" + parameters + Demo + "YOUR_APP_SECRET")));
            var url = new Uri("http://127.0.0.1/cb?top_appkey=YOUR_APP_KEY&top_parameters=" + Uri.EscapeDataString(parameters)
                + "&top_session=" + Demo + "&top_sign=" + Uri.EscapeDataString(sign));
            Assert.True(MireVoWebUtils.ValidateFallbackUrl(url));
            Assert.Equal("demo_shop", MireVoWebUtils.DecodeTopParameters(url)["visitor_nick"]);
            // Decoding needs only top_parameters, not a valid sign.
            Assert.Equal("demo_shop", MireVoWebUtils.DecodeTopParameters(new Uri("http://127.0.0.1/cb?top_parameters=" + Uri.EscapeDataString(parameters)))["visitor_nick"]);
            // Swapping in a different session without signing again fails validation.
            Assert.False(MireVoWebUtils.ValidateFallbackUrl(new Uri(url.AbsoluteUri.Replace(Demo, Other))));
        }
    }
}
