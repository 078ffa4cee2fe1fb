/*
 * Tests how BusinessEngine dispatches jobs through the Jobs harness. An unknown block or module
 * ends in the engine's ExceptionEvent, and so does a guest running a logon-only module; each
 * carries a descriptive TraceDescription. A handler object added with AutoAttachHandler receives
 * the USER/REGIST module events until AutoDetachHandler removes it.
 */
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    [Collection("server")]
    public class EngineTests
    {
        /// <summary>
        /// The test expects AutoAttachHandler to wire each method here to the event named by its
        /// attribute. Only OnFail sets Done, because a REGIST run with no parameters is expected to
        /// raise execute and then exception, in that order.
        /// </summary>
        public class Listener : IBusinessEventHandler
        {
            public readonly List<string> Seen = new List<string>();
            public readonly System.Threading.ManualResetEventSlim Done = new System.Threading.ManualResetEventSlim();

            [BusinessEventHandler(Block = "USER", Module = "REGIST", EventArgsType = typeof(BusinessModuleExecuteEventArgs))]
            public void OnStart(object sender, BusinessModuleExecuteEventArgs e) { Seen.Add("execute"); }

            [BusinessEventHandler(Block = "USER", Module = "REGIST", EventArgsType = typeof(BusinessExceptionEventArgs))]
            public void OnFail(object sender, BusinessExceptionEventArgs e) { Seen.Add("exception"); Done.Set(); }
        }

        [Fact]
        public void UnknownBlockOrModuleReachesTheEngineExceptionEvent()
        {
            // No module is found, so Run subscribes only the engine's ExceptionEvent, and that
            // event ends the wait before the 30-second timeout.
            var unknownBlock = Jobs.Run("NOBLOCK", "REGIST");
            Assert.Contains("不存在名为“NOBLOCK”的组块", unknownBlock.Error.TraceDescription);
            var unknownModule = Jobs.Run("USER", "NOMODULE");
            Assert.Contains("不存在名为“NOMODULE”的模块", unknownModule.Error.TraceDescription);
            Assert.Null(unknownModule.Result);
        }

        [Fact]
        public void GuestIsRefusedALogonModuleAndSeesTheGuestText()
        {
            // After LogOut the context is a guest's, whose level is NORMAL alone.
            Jobs.LogOut();
            var context = Jobs.Engine.CurrentContext;
            Assert.Equal(UserLevel.NORMAL, context.UserLevel);
            Assert.StartsWith("游客", context.UserTypeString);
            var outcome = Jobs.Run("USER", "LOGOUT");
            Assert.Contains("无权限执行“USER”组块的“LOGOUT”模块", outcome.Error.TraceDescription);
        }

        [Fact]
        public void AutoAttachedHandlerReceivesTheModuleEventsUntilDetached()
        {
            var listener = new Listener();
            Jobs.Engine.AutoAttachHandler(listener);
            // This runs directly instead of through Run, so only the listener observes it, and the
            // wait allows ten seconds.
            Jobs.Engine.Execute("USER", "REGIST", new Dictionary<string, object>());
            Assert.True(listener.Done.Wait(10000));
            Jobs.Engine.AutoDetachHandler(listener);
            Assert.Equal(new[] { "execute", "exception" }, listener.Seen);
            listener.Done.Reset();
            // Seen stays at two entries, which shows the detached listener gets nothing from this
            // second run.
            Jobs.Run("USER", "REGIST");
            Assert.Equal(2, listener.Seen.Count);
        }
    }
}
