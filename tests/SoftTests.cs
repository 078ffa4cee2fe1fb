/*
 * Covers the SOFT block and the funds operations against the stub server. Demo logs demo on and
 * rewrites its balance and codes in the server store, so each test starts from a known balance.
 * The tests then check module outputs and store balances. Some parameter and result keys are taken
 * from StringTable instead of being written out.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.module.funds;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract.Funds;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    [Collection("server")]
    public class SoftTests
    {
        readonly StubServer.Store store;

        public SoftTests(ServerFixture fixture)
        {
            // This is the fixture server's Store object, read here to check balances and change
            // user state.
            store = fixture.Server.Store;
        }

        /// <summary>Logs demo on with the given balance and no codes.</summary>
        Context Demo(decimal balance)
        {
            // Logon comes first. The reset below then sets demo's balance to exactly the given
            // amount and leaves no codes, whatever earlier tests bought or transferred.
            Assert.Null(Jobs.LogOn("demo", "123456").Error);
            lock (store)
            {
                store.Balances.Remove("demo");
                store.Codes.Remove("demo");
                store.Credit("demo", balance);
            }
            return Jobs.Engine.CurrentContext;
        }

        Outcome BuyCode(Context c, int count)
        {
            // Runs without Ok so the caller can inspect a refusal.
            return Jobs.Run("SOFT", "BUYCODE", new Dictionary<string, object> { { "req_buy_code", new BuyActiveCodeRequest { UserName = c.UserName, Token = c.Token, CodeType = "1", Count = count } } });
        }

        List<ActivateInfo> AllCodes(Context c)
        {
            // Both keys come from StringTable by number, and the result is cast to
            // List<ActivateInfo>.
            var outcome = Jobs.Ok("SOFT", "QUERYALLCODE", new Dictionary<string, object> { { StringTable.Get(31286), new GetActiveCodeListRequest { UserName = c.UserName, Token = c.Token } } });
            return (List<ActivateInfo>)outcome[StringTable.Get(31306)];
        }

        [Fact]
        public void MainCloseSucceedsWithNoResults()
        {
            Demo(0);
            // Results is an empty collection, not null.
            Assert.Empty(Jobs.Ok("SOFT", "MAINCLOSE").Results);
        }

        [Fact]
        public void NoticeListsTheNoticesNewestFirst()
        {
            Demo(0);
            var notices = (ObservableCollection<Notice>)Jobs.Ok("SOFT", "NOTICE")["noticelists"];
            Assert.Equal(new[] { "系统升级通知", "春节发货安排" }, notices.Select(n => n.Title));
        }

        [Fact]
        public void NoticeWithAnExpiredTokenAnswersTheTokenResetStatus()
        {
            Demo(0);
            // A new token issued on the server makes the client's current token stale.
            lock (store) store.NewToken(store.Users.First(u => u.Name == "demo"));
            // NOTICE then runs its follow-up module, which the engine refuses after the result: wait
            // for that refusal so that it does not reach the next test's run.
            var followUp = new ManualResetEventSlim();
            EventHandler<BusinessExceptionEventArgs> refused = (s, e) => followUp.Set();
            Jobs.Engine.ExceptionEvent += refused;
            var outcome = Jobs.Run("SOFT", "NOTICE");
            // The wait result is ignored; at most five seconds pass before the handler is removed.
            followUp.Wait(TimeSpan.FromSeconds(5));
            Jobs.Engine.ExceptionEvent -= refused;
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
            Assert.Equal((int)SoftResponseStatusCode.TOKEN_EXPIRED, outcome[StringTable.Get(31514)]);
        }

        [Fact]
        public void SignSucceedsOnceThenAnswersAlreadySigned()
        {
            Demo(0);
            // Clearing demo's signed mark lets the first SIGN succeed regardless of earlier tests.
            lock (store) store.Signed.Remove("demo");
            Assert.Equal((int)SoftResponseStatusCode.SUCCESS, Jobs.Ok("SOFT", "SIGN")["status"]);
            var again = Jobs.Run("SOFT", "SIGN");
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, again.Result);
            // The repeated sign reports its code under respCode rather than status.
            Assert.Equal((int)SoftResponseStatusCode.ALREADY_SIGNED, again["respCode"]);
            // QUERYINFO refreshes the context's user; afterwards Issign is 1 and the SIGN flag is
            // set.
            Jobs.Ok("USER", "QUERYINFO", new Dictionary<string, object> { { "uq", new QueryUserInfoRequest() } });
            Assert.Equal(1, Jobs.Engine.CurrentContext.User.Issign);
            Assert.True((Jobs.Engine.CurrentContext.UserLevel & model.user.UserLevel.SIGN) != 0);
        }

        [Fact]
        public void BoughtCodesArePaidFromTheBalanceAndShowInQueryAllCode()
        {
            var c = Demo(120);
            var bought = ((BuyActiveCodeResponse)Jobs.Ok("SOFT", "BUYCODE", new Dictionary<string, object> { { "req_buy_code", new BuyActiveCodeRequest { UserName = c.UserName, Token = c.Token, CodeType = "1", Count = 2 } } })["res_buy_code"]).ActivateInfoList;
            Assert.Equal(2, bought.Count);
            // Two codes take the balance from 120 down to 20, so each code costs 50.
            Assert.Equal(20m, store.BalanceOf("demo"));
            Assert.Equal(bought.Select(a => a.ActiveCode), AllCodes(c).Select(a => a.ActiveCode));
        }

        [Fact]
        public void JbPaymentTransfersFundsToAnotherUser()
        {
            var c = Demo(30);
            decimal before = store.BalanceOf("supplier");
            bool ok;
            // JbPayment returns the server's message and reports success through ok. Moving the
            // whole 30 leaves demo at 0.
            Assert.Equal("提交成功", JbPaymentModule.JbPayment(new TransferFundsRequest { UserName = c.UserName, Token = c.Token, ToUserName = "supplier", Amount = 30 }, out ok));
            Assert.True(ok);
            Assert.Equal(0m, store.BalanceOf("demo"));
            Assert.Equal(before + 30, store.BalanceOf("supplier"));
        }

        [Fact]
        public void PayInAnswersAPaymentUrlAndLeavesTheBalanceUnpaid()
        {
            var c = Demo(0);
            // Executed directly with a new TestConfig. The answer carries a payment URL that
            // includes the amount, and the balance stays 0 because nothing has been paid.
            var response = new PayInRequest { UserId = c.UserId, Token = c.Token, Amount = 100, PayType = 1 }.Execute(new TestConfig());
            Assert.False(response.StatusInformation.IsError);
            Assert.Contains("amount=100", response.Returl);
            Assert.Equal(0m, store.BalanceOf("demo"));
        }

        [Fact]
        public void BuyingOrTransferringWithTooLittleBalanceIsRefused()
        {
            var c = Demo(60);
            // 60 is less than two codes at 50 each, so the purchase is refused and no code is
            // recorded. The transfer of 61 also exceeds 60, and the balance stays 60.
            Assert.Contains("余额不足", BuyCode(c, 2).Error.TraceDescription);
            Assert.Empty(AllCodes(c));
            bool ok;
            Assert.Contains("余额不足", JbPaymentModule.JbPayment(new TransferFundsRequest { UserName = c.UserName, Token = c.Token, ToUserName = "supplier", Amount = 61 }, out ok));
            Assert.False(ok);
            Assert.Equal(60m, store.BalanceOf("demo"));
        }
    }
}
