/*
 * Sends trace and error logs through LogHelper, and a raw request through WSAgent, to the stub
 * server, then reads the server store under its lock. Each test tags its entry with a fresh GUID,
 * so Single finds only that entry among the ones other tests left behind.
 */
using System;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.FennoNexException;
using FennoNex.Material.ServiceDataContract;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    [Collection("server")]
    public class SoapTests
    {
        private readonly StubServer.StubServer server;

        public SoapTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        [Fact]
        public void TraceLogReachesServer()
        {
            string detail = Guid.NewGuid().ToString();
            // The description contains <, & and >, so the test shows these characters reach the
            // server unchanged.
            LogHelper.WriteTraceLog("订单", "发货", "描述 <&>", detail, "tester");

            TraceLogRequest log;
            lock (server.Store)
            {
                // Single fails if the entry is missing or stored twice.
                log = server.Store.TraceLogs.Single(l => l.OpDetail == detail);
            }
            Assert.Equal("订单", log.BizType);
            Assert.Equal("发货", log.OpType);
            Assert.Equal("描述 <&>", log.OpDesc);
            Assert.Equal("tester", log.OperatorName);
        }

        [Fact]
        public void ErrorLogReachesServer()
        {
            string message = Guid.NewGuid().ToString();
            LogHelper.WriteErrorLog(message, "ex", "at X.Y()");

            ErrorLogRequest log;
            lock (server.Store)
            {
                log = server.Store.ErrorLogs.Single(l => l.Message == message);
            }
            Assert.Equal("ex", log.ExMessage);
            Assert.Equal("at X.Y()", log.ExStackTrace);
        }

        [Fact]
        public void WrongSignIsRefused()
        {
            string key = server.SignKey;
            // With a different sign key on the server, the write is refused with a
            // FennoNexOperateException and no entry is stored. The finally block restores the key.
            server.SignKey = "ANOTHER_KEY";
            try
            {
                string detail = Guid.NewGuid().ToString();
                var ex = Assert.Throws<FennoNexOperateException>(() => LogHelper.WriteTraceLog("b", "o", "d", detail, "u"));
                Assert.Equal("消息:签名错误", ex.Message);
                lock (server.Store)
                {
                    Assert.DoesNotContain(server.Store.TraceLogs, l => l.OpDetail == detail);
                }
            }
            finally
            {
                server.SignKey = key;
            }
        }

        [Fact]
        public void UnknownRequestTypeIsRefused()
        {
            // An unknown request type name is refused with a message that names it.
            var ex = Assert.Throws<FennoNexOperateException>(() => WSAgent.Invoke("NoSuchType", new TraceLogRequest()));
            Assert.Equal("消息:未知的请求类型:NoSuchType", ex.Message);
        }
    }
}
