/*
 * Checks logon through the UserLogon module against the stub server. A successful logon fills the
 * context with token, name and level, and makes further blocks available. A wrong password or a
 * refused sign ends in ERROR_STATUS with the server's status code. A too-short user name fails
 * with an error that names the parameter.
 */
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    [Collection("server")]
    public class LogonTests
    {
        private readonly StubServer.StubServer server;

        public LogonTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        [Fact]
        public void LogonGivesTokenAndLevelAndOpensTheLoggedOnBlocks()
        {
            Jobs.LogOut();
            var outcome = Jobs.LogOn("demo", "123456");
            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, outcome.Result);
            var context = Jobs.Engine.CurrentContext;
            Assert.Equal(32, context.Token.Length);
            Assert.Equal("demo", context.UserName);
            // demo's level is the OR of the NORMAL, LOGON and SALE flags.
            Assert.Equal(UserLevel.NORMAL | UserLevel.LOGON | UserLevel.SALE, context.UserLevel);
            Assert.StartsWith("销售商", context.UserTypeString);
            Assert.True(Jobs.Engine.IsExistBlock("SHOP") && Jobs.Engine.IsExistBlock("FUNDS"));
            Jobs.Ok("SOFT", "MAINCLOSE");
        }

        [Fact]
        public void WrongPasswordIsAnErrorStatusAndLeavesAGuest()
        {
            Jobs.LogOut();
            var outcome = Jobs.LogOn("demo", "654321");
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
            // The status code is read from the run's Results; the level stays NORMAL, so the
            // context is still a guest's.
            Assert.Equal(202, outcome[BusinessModuleParameterConstants.STATUS_CODE]);
            Assert.Equal(UserLevel.NORMAL, Jobs.Engine.CurrentContext.UserLevel);
        }

        [Fact]
        public void ParameterOutsideItsLengthIsReportedWithItsName()
        {
            // "d" has one character, outside the allowed username length, so no ExecutedEvent
            // arrives and Result stays null.
            var outcome = Jobs.LogOn("d", "123456");
            Assert.Null(outcome.Result);
            Assert.Contains("参数[username]", outcome.Error.TraceDescription);
        }

        [Fact]
        public void SignTheServerRefusesIsAnErrorStatus()
        {
            Jobs.LogOut();
            string key = server.MireVoKey;
            // With a different key on the server, the client's sign no longer matches and the
            // server answers status 101. The finally block restores the key for later tests.
            server.MireVoKey = "another-key";
            try
            {
                var outcome = Jobs.LogOn("demo", "123456");
                Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, outcome.Result);
                Assert.Equal(101, outcome[BusinessModuleParameterConstants.STATUS_CODE]);
            }
            finally
            {
                server.MireVoKey = key;
            }
        }
    }
}
