/*
 * Starts one in-process stub server at the STUB_PREFIX address for every class in the "server"
 * collection, and stops it after the last one. The assembly attribute runs tests one at a time
 * because they share the engine and the server store.
 */
using System;
using System.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    /// <summary>
    /// 整个测试运行共用的一个进程内后端替身（地址取设置 STUB_PREFIX）
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
            Server = new StubServer.StubServer();
            Server.Start(ConfigurationManager.AppSettings["STUB_PREFIX"]);
        }

        public StubServer.StubServer Server { get; private set; }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
