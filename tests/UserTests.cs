/*
 * Tests the user jobs of the business engine and the user protocol request classes against a stub
 * server that the "server" collection fixture shares. Tests either run jobs through Jobs by block
 * name, job name and a parameter dictionary, or execute request classes directly with a
 * TestConfig. They then check the returned fields, the engine's current context, or the stub's
 * Store, which is read under a lock on the Store. Most tests register a fresh user under a random
 * name and log on first, so they don't collide in the shared Store. Tests for coupons and question
 * lists log on as the existing "demo" account, whose data the assertions expect. The current
 * context changes with each logon, so a test reads Jobs.Engine.CurrentContext only after its own
 * logon.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Common.FennoNexException;
using FennoNex.Material.DomainModule;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and hands them the same fixture.
    /// These tests depend on that, because they share one engine context and one Store.
    /// </summary>
    [Collection("server")]
    public class UserTests
    {
        /// <summary>
        /// Taken from the fixture, so every test here sees the same Store of users, tokens and
        /// verification codes.
        /// </summary>
        private readonly StubServer.StubServer server;

        public UserTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        /// <summary>
        /// Jobs take their parameters by name, and the key differs per job: "Request", "uq",
        /// "req_update_pwd", "BindJYTRequest". So the key must match what the job reads.
        /// </summary>
        private static Dictionary<string, object> With(string key, object value)
        {
            return new Dictionary<string, object> { { key, value } };
        }

        private static RegisterUserRequest Registration(string name)
        {
            // The password "pass123" and the pay password "pay123" are the ones that later logon,
            // activation and update calls send. A test that wants a field refused changes it on
            // the returned object, as with Mobile "139" further down.
            return new RegisterUserRequest { UserName = name, PassWord = "pass123", TrueName = "张三", IdCard = "11010119900101001X", Mobile = "13900000000", Email = "a@qq.com", PayPass = "pay123" };
        }

        /// <summary>注册一个新用户（REGIST）并以其登录</summary>
        private static string NewUserLoggedOn()
        {
            // "u" plus the first ten hex digits of a Guid gives an 11-character name that is new
            // on each call. A second test therefore never hits an existing user.
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Jobs.Ok("USER", "REGIST", With("Request", Registration(name)));
            // The logon makes this user the engine's current context, which callers then read for
            // Token and UserId.
            Jobs.LogOn(name, "pass123");
            return name;
        }

        private StubServer.User Stored(string name)
        {
            // Single throws when the name is missing or stored twice, so this also asserts that
            // exactly one such user exists.
            lock (server.Store) { return server.Store.Users.Single(u => u.Name == name); }
        }

        private static UserInfo QueryInfo()
        {
            // Besides returning the info, the job stores it as the context's User, as the query
            // test checks with Assert.Same.
            return (UserInfo)Jobs.Ok("USER", "QUERYINFO", With("uq", new QueryUserInfoRequest()))["userInfoContent"];
        }

        private static string Refusal(Outcome outcome)
        {
            // The refusal text of a failed job, compared below with its full server message.
            return outcome.Error.TraceException.Message;
        }

        // ---- one test per job ----

        [Fact]
        public void RegistCreatesAUserWhoLogsOnThroughMireVo()
        {
            string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // This is the UserBlock "registuser" job rather than USER "REGIST". Its UserID is a
            // number, so it is compared as a string with the stored Id.
            var response = (RegisterUserResponse)Jobs.Ok("UserBlock", "registuser", With("Request", Registration(name)))["Response"];
            Assert.Equal(response.UserID.ToString(), Stored(name).Id);
            Assert.Equal(response.UserID.ToString(), Jobs.LogOn(name, "pass123")["userid"]);
            // Masking keeps only the TRIAL bit, so other level bits set by the logon don't affect
            // the check.
            Assert.Equal(UserLevel.TRIAL, Jobs.Engine.CurrentContext.UserLevel & UserLevel.TRIAL);
        }

        [Fact]
        public void GetCurrentVersionAnswersTheHighestVersion()
        {
            var response = (GetCurrentVersionResponse)Jobs.Ok("UserBlock", "getCurrentVersion", With("request", new GetCurrentVersionRequest()))["response"];
            // The stub answers its highest version, and the download link must end in that
            // version's installer name.
            Assert.Equal("2.1.0", response.Version);
            Assert.EndsWith("2.1.0.exe", response.Download);
        }

        [Fact]
        public void SentCodeChangesThePassword()
        {
            string name = NewUserLoggedOn();
            Jobs.Ok("UserBlock", "sendvcode", With("Request", new SendVcodeRequest { UserName = name }));
            string code;
            // The code is read straight from the Store, since the test has no other channel to
            // receive it.
            lock (server.Store) { code = server.Store.Vcodes[name]; }
            Jobs.Ok("UserBlock", "checkvcode", With("Request", new UpdatePwdByVcodeRequest { UserName = name, Vcode = code, NewPwd = "newpass1" }));
            // Logging on with the new password proves the change took effect for the same stored
            // user.
            Assert.Equal(Stored(name).Id, Jobs.LogOn(name, "newpass1")["userid"]);
        }

        [Fact]
        public void CheckFirstUseActivatesTheUser()
        {
            string name = NewUserLoggedOn();
            Jobs.Ok("UserBlock", "checkfirstuse", With("Request", new ActivatesRequest { UserName = name, PayPass = "pay123" }));
            // Activation is keyed by user name and checked against the pay password given at
            // registration.
            Assert.True(Stored(name).Active);
        }

        [Fact]
        public void QueryInfoFillsTheContextUser()
        {
            string name = NewUserLoggedOn();
            var info = QueryInfo();
            var context = Jobs.Engine.CurrentContext;
            Assert.Same(info, context.User);
            Assert.Equal(name, info.UserName);
            Assert.Equal(Stored(name).Id, context.UserId);
            // A fresh user holds exactly these four bits after QUERYINFO. TAOBAO is absent because
            // nothing has been bound yet.
            Assert.Equal(UserLevel.NORMAL | UserLevel.LOGON | UserLevel.TRIAL | UserLevel.JYT, context.UserLevel);
        }

        [Fact]
        public void UpdateInfoChangesTheStoredInfo()
        {
            string name = NewUserLoggedOn();
            // Fields left unset in the request keep their registered values, as the Email check
            // below shows.
            var response = (UpdateUserInfoResponse)Jobs.Ok("USER", "UPDATEINFO", With("Request", new UpdateUserInfoRequest { Mobile = "13711112222", Company = "示例公司" }))["Result"];
            Assert.Equal("13711112222", response.Mobile);
            Assert.Equal("a@qq.com", response.Email);
            Assert.Equal("示例公司", Stored(name).Company);
        }

        [Fact]
        public void UpdatePwdChangesThePassword()
        {
            string name = NewUserLoggedOn();
            Jobs.Ok("USER", "UPDATEPWD", With("req_update_pwd", new FennoNex.Material.ServiceDataContract.User.UpdatePwdRequest { OldPwd = "pass123", NewPwd = "other99" }));
            // The Store keeps passwords in the form PasswordOf produces, so the plain text is
            // passed through it before comparing.
            Assert.Equal(StubServer.Store.PasswordOf("other99"), Stored(name).Password);
        }

        [Fact]
        public void BoundTaobaoNameShowsInQueryInfoAndLevel()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            // Binding needs the token of the current logon, taken from the context.
            Jobs.Ok("USER", "BINDTBPP", With("Request", new BindTaobaoOrPaipaiRequest { UserName = name, Token = context.Token, TaobaoName = "tb_" + name }));
            Assert.Equal("tb_" + name, QueryInfo().TaobaoName);
            // A Taobao name sets the TAOBAO bit and must leave PAIPAI clear.
            Assert.Equal(UserLevel.TAOBAO, context.UserLevel & UserLevel.TAOBAO);
            Assert.Equal((UserLevel)0, context.UserLevel & UserLevel.PAIPAI);
        }

        [Fact]
        public void ANewLogonForgetsTheLastUsersInfo()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            Jobs.Ok("USER", "BINDTBPP", With("Request", new BindTaobaoOrPaipaiRequest { UserName = name, Token = context.Token, TaobaoName = "tb_" + name }));
            QueryInfo();
            // A second user logs on over the first. The TAOBAO bit gained by the first user must
            // not carry over into the new context.
            NewUserLoggedOn();
            Assert.Equal((UserLevel)0, Jobs.Engine.CurrentContext.UserLevel & UserLevel.TAOBAO);
        }

        [Fact]
        public void JbBindJytSetsTheJytAccount()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            // The id is offset from the user's own id, for example stored "7" gives 500007, so the
            // two values cannot be confused.
            int id = int.Parse(Stored(name).Id) + 500000;
            Jobs.Ok("USER", "JBBINDJYT", With("BindJYTRequest", new BindJYTRequest { UserName = name, Token = context.Token, Jytuserid = id }));
            Assert.Equal(id, QueryInfo().Jytuserid);
            // After a Jyt account is bound, the refreshed level lacks the JYT bit that an unbound
            // user has in the query test.
            Assert.Equal((UserLevel)0, context.UserLevel & UserLevel.JYT);
        }

        [Fact]
        public void CouponListGivesTheUsedCoupons()
        {
            Jobs.LogOn("demo", "123456");
            var context = Jobs.Engine.CurrentContext;
            var response = (GetCouponUseListResponse)Jobs.Ok("USER", "COUPONLIST", With("Request", new GetCouponUseListRequest { UserName = "demo", Token = context.Token }))["Result"];
            // The demo account has exactly one used coupon.
            Assert.Equal("C1002", response.CouponUseInfoList.Single().CouponCode);
        }

        [Fact]
        public void VersionSwitchQuestionsAreTheValidOnesInOrder()
        {
            Jobs.LogOn("demo", "123456");
            var context = Jobs.Engine.CurrentContext;
            var parameters = With("Request", new FennoNex.Material.ServiceDataContract.User.GetVersionSwitchQuestionListRequest { UserName = "demo", Token = context.Token });
            var list = (List<VersionSwitchQuestionInfo>)Jobs.Ok("USER", "GETVERSIONSWITHQUESTIONLIST", parameters)["VersionSwitchQuestionInfoList"];
            Assert.Equal(new[] { "如何切换版本？", "切换后订单还在吗？" }, list.Select(q => q.Question));

            // A single-instance module refuses every start while its first run is still going.
            var module = Jobs.Engine["USER"]["GETVERSIONSWITHQUESTIONLIST"];
            // Refusals are counted with Interlocked because the event handlers may run on another
            // thread.
            int refused = 0;
            var done = new ManualResetEventSlim();
            EventHandler<BusinessExceptionEventArgs> failed = (s, e) => Interlocked.Increment(ref refused);
            EventHandler<BusinessModuleExecutedEventArgs> executed = (s, e) => done.Set();
            module.ExceptionEvent += failed;
            module.ExecutedEvent += executed;
            // The three starts are issued back to back. The first runs, and each of the other two
            // raises ExceptionEvent because the first is still running.
            for (int i = 0; i < 3; i++) Jobs.Engine.Execute("USER", "GETVERSIONSWITHQUESTIONLIST", parameters);
            // Checked before waiting, so both refusals must be raised by the time the Execute
            // calls return.
            Assert.Equal(2, refused);
            // Waits up to ten seconds for the first run to raise ExecutedEvent.
            Assert.True(done.Wait(10000));
            // The module belongs to the shared engine, so the handlers are removed to keep them
            // from firing in later tests.
            module.ExceptionEvent -= failed;
            module.ExecutedEvent -= executed;
        }

        [Fact]
        public void LogoutEndsTheTokenAndMakesAGuest()
        {
            string name = NewUserLoggedOn();
            string token = Jobs.Engine.CurrentContext.Token;
            int failures = 0;
            EventHandler<cn.fennonex.desktop.fenxiao.service.business.BusinessExceptionEventArgs> failed = (s, e) => failures++;
            Jobs.Engine["USER"]["LOGOUT"].ExceptionEvent += failed;
            Jobs.LogOut();
            // The fixed pause gives the logout job time to raise any exception before the handler
            // is removed and the count is read.
            Thread.Sleep(300);
            Jobs.Engine["USER"]["LOGOUT"].ExceptionEvent -= failed;
            Assert.Equal(0, failures);
            Assert.Null(Stored(name).Token);
            Assert.Equal(UserLevel.NORMAL, Jobs.Engine.CurrentContext.UserLevel);
            // The old token is sent straight to the service through WSAgent, which must throw
            // because logout ended that token in the Store.
            var ex = Assert.Throws<FennoNexOperateException>(() => WSAgent.Invoke(RequestType.BindTaobaoOrPaipai.Name, new BindTaobaoOrPaipaiRequest { UserName = name, Token = token, TaobaoName = "x" }));
            Assert.Equal("消息:令牌已失效，请重新登录", ex.Message);
        }

        [Fact]
        public void ViewCouponPagesTheFilteredCoupons()
        {
            Jobs.LogOn("demo", "123456");
            // Only status and type vary. Every call asks for page 1 with five items per page.
            Func<int, int, Outcome> view = (status, type) => Jobs.Ok("USER", "VIEWCOUPON", new Dictionary<string, object> { { "status", status }, { "type", type }, { "pageno", 1 }, { "pagesize", 5 } });
            var fields = view(2, 1);
            var coupon = ((ObservableCollection<CouponItem>)fields["couponlist"]).Single();
            Assert.Equal("C1001", coupon.Couponcode);
            Assert.Equal("满100可用", coupon.Condition);
            // total_results is a boxed int, so it is compared with the int 1.
            Assert.Equal(1, fields["total_results"]);
            // With status 1 and type 1 the total is 3.
            Assert.Equal(3, view(1, 1)["total_results"]);
            coupon = ((ObservableCollection<CouponItem>)view(1, 2)["couponlist"]).Single();
            // Type 2 with status 1 yields a single coupon whose status text marks it as used.
            Assert.Equal(new[] { "C1002", "已经使用" }, new[] { coupon.Couponcode, coupon.Status });
        }

        // ---- MireVo user services through the request classes ----

        [Fact]
        public void MireVoRegistUserAndActivate()
        {
            string name = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var regist = new RegistUserRequest { UserName = name, PassWord = "pass123", TrueName = "李四", IdCard = "110101199001010011", Mobile = "13900000001", Email = "b@163.com", PayPass = "pay123" };
            Assert.Equal(UserResponseStatusCode.SUCCESS, regist.Execute(new TestConfig()).GetStatusCode());
            // The same request run a second time meets the name it just registered.
            Assert.Equal(UserResponseStatusCode.USER_EXISTS, regist.Execute(new TestConfig()).GetStatusCode());
            // The activation request carries the pay password in its PassWord field, so a wrong
            // value is refused with PAYPASS_ERROR.
            Assert.Equal(UserResponseStatusCode.PAYPASS_ERROR, new JYTUserActiveRequest { UserName = name, PassWord = "wrong1" }.Execute(new TestConfig()).GetStatusCode());
            Assert.Equal(UserResponseStatusCode.SUCCESS, new JYTUserActiveRequest { UserName = name, PassWord = "pay123" }.Execute(new TestConfig()).GetStatusCode());
            Assert.True(Stored(name).Active);
            // After activation the logon answers status "1".
            Assert.Equal("1", Jobs.LogOn(name, "pass123")["status"].ToString());
        }

        [Fact]
        public void MireVoUpdateInfoPwdAndQuestions()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            // Updating the info takes the pay password as Paypwd, along with the context's id and
            // token.
            var info = new UpdateInfoRequest { UserId = context.UserId, Token = context.Token, Paypwd = "pay123", Mobile = "13122223333", Email = "c@126.com", Idcard = "110101199001010022" }.Execute(new TestConfig());
            Assert.Equal(UserResponseStatusCode.SUCCESS, info.GetStatusCode());
            Assert.Equal("13122223333", Stored(name).Mobile);
            // MType 2 targets the pay password, as the PayPass check below confirms. In the
            // wrong-old-password test, MType 1 targets the logon password.
            var pwd = new cn.fennonex.desktop.fenxiao.service.protocol.request.user.UpdatePwdRequest { UserId = context.UserId, Token = context.Token, MType = 2, Oldpass = "pay123", Newpass = "pay456" };
            Assert.Equal(UserResponseStatusCode.SUCCESS, pwd.Execute(new TestConfig()).GetStatusCode());
            Assert.Equal(StubServer.Store.PasswordOf("pay456"), Stored(name).PayPass);
            var questions = new cn.fennonex.desktop.fenxiao.service.protocol.request.user.GetVersionSwitchQuestionListRequest { UserId = context.UserId, Token = context.Token }.Execute(new TestConfig());
            // total_results counts the same two questions that the job test lists.
            Assert.Equal(2, questions.Fields["total_results"]);
            Assert.Equal("如何切换版本？", ((ObservableCollection<Usr_VersionSwitchQuestionListItem>)questions.Fields["versionSwitchQuestionList"])[0].Question);
        }

        // ---- rules ----

        [Fact]
        public void RegistrationIsRefusedForATakenNameOrABadField()
        {
            // "demo" already exists, so its registration is refused.
            Assert.Equal("消息:用户名已存在", Refusal(Jobs.Run("USER", "REGIST", With("Request", Registration("demo")))));
            var bad = Registration("b" + Guid.NewGuid().ToString("N").Substring(0, 10));
            bad.Mobile = "139";
            // The refusal names the field that failed, here mobile.
            Assert.Equal("消息:参数错误:mobile", Refusal(Jobs.Run("USER", "REGIST", With("Request", bad))));
            // A refused registration must leave no user in the Store.
            lock (server.Store) { Assert.DoesNotContain(server.Store.Users, u => u.Name == bad.UserName); }
        }

        [Fact]
        public void AWrongCodeIsRefused()
        {
            string name = NewUserLoggedOn();
            Jobs.Ok("UserBlock", "sendvcode", With("Request", new SendVcodeRequest { UserName = name }));
            string code;
            lock (server.Store) { code = server.Store.Vcodes[name]; }
            // Picks a code that is sure to differ from the one sent, whatever that was.
            string wrong = code == "000000" ? "000001" : "000000";
            Assert.Equal("消息:验证码错误", Refusal(Jobs.Run("UserBlock", "checkvcode", With("Request", new UpdatePwdByVcodeRequest { UserName = name, Vcode = wrong, NewPwd = "newpass1" }))));
            // The refused code must leave the password as registered.
            Assert.Equal(StubServer.Store.PasswordOf("pass123"), Stored(name).Password);
            // Sending a code to an unknown user is refused as well.
            Assert.Equal("消息:用户不存在", Refusal(Jobs.Run("UserBlock", "sendvcode", With("Request", new SendVcodeRequest { UserName = "nobody_x" }))));
        }

        [Fact]
        public void AWrongOldPasswordIsRefused()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            // The job path and the direct request path must both refuse the wrong old password.
            // The check after them shows neither changed it.
            Assert.Equal("消息:原密码错误", Refusal(Jobs.Run("USER", "UPDATEPWD", With("req_update_pwd", new FennoNex.Material.ServiceDataContract.User.UpdatePwdRequest { OldPwd = "wrong12", NewPwd = "other99" }))));
            var pwd = new cn.fennonex.desktop.fenxiao.service.protocol.request.user.UpdatePwdRequest { UserId = context.UserId, Token = context.Token, MType = 1, Oldpass = "wrong12", Newpass = "other99" };
            Assert.Equal(UserResponseStatusCode.PASSWORD_ERROR, pwd.Execute(new TestConfig()).GetStatusCode());
            Assert.Equal(StubServer.Store.PasswordOf("pass123"), Stored(name).Password);
        }

        [Fact]
        public void AnExpiredTokenLogsTheContextOutOnQueryInfo()
        {
            string name = NewUserLoggedOn();
            var context = Jobs.Engine.CurrentContext;
            string old = context.Token;
            // A second logon made directly with the request class issues a new token, which
            // expires the one the context still holds.
            var other = new UserLogonRequest { UserName = name, PassWord = "pass123", Version = "1.0" }.Execute(new TestConfig());
            Assert.NotEqual(old, other.Token);
            // The context's old token, sent with a direct request, is now answered as expired.
            var questions = new cn.fennonex.desktop.fenxiao.service.protocol.request.user.GetVersionSwitchQuestionListRequest { UserId = context.UserId, Token = old }.Execute(new TestConfig());
            Assert.Equal(UserResponseStatusCode.TOKEN_EXPIRED, questions.GetStatusCode());
            // QUERYINFO with the expired token makes the engine log the context out, though not
            // before the call returns.
            QueryInfo();
            // Polls up to 100 times 50 ms, five seconds in all, for the token to be cleared.
            for (int i = 0; i < 100 && context.Token != null; i++) Thread.Sleep(50);
            Assert.Null(context.Token);
            Assert.Equal(UserLevel.NORMAL, context.UserLevel);
            // The Store keeps the newer token, so logging out the context does not end the other
            // logon.
            Assert.Equal(other.Token, Stored(name).Token);
        }
    }
}
