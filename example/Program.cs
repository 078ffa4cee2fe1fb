/*
 * Drives the business engine from a console. It points the engine at the back end named in
 * App.config, then runs registration, logon, a user-info query, an order, an order search and
 * logout one after another, printing each outcome. Every job goes through Run, which blocks until
 * the module reports success or failure. This lets each later job rely on the session that the
 * earlier jobs set up.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Material.ServiceDataContract.User;
using cn.fennonex.desktop.fenxiao.service;

namespace Example
{
    /// <summary>The caller's configuration: the MireVo back end named in App.config.</summary>
    class Config : IConfigUtils
    {
        /// <summary>
        /// AppSettings yields null when the key is absent, so a missing entry reaches the engine as
        /// a null base address rather than as an error here.
        /// </summary>
        public string BASEURL { get { return ConfigurationManager.AppSettings["MIREVO_BASEURL"]; } }
        /// <summary>
        /// Hands the service name back unchanged.
        /// </summary>
        public string SERVICEURL(string serviceName) { return serviceName; }
        public string GETKEY { get { return ConfigurationManager.AppSettings["MIREVO_KEY"]; } }
    }

    /// <summary>
    /// A caller's part: configure the engine, then run a few jobs in a row and print their results.
    /// A new user's balance is zero, so the stub server refuses to pay for the order.
    /// </summary>
    class Program
    {
        /// <summary>
        /// One event is shared by every Run call. As an auto-reset event, each Set releases exactly
        /// one wait, which works only because the jobs run strictly one at a time.
        /// </summary>
        static readonly AutoResetEvent Done = new AutoResetEvent(false);

        static void Run(string block, string module, Dictionary<string, object> parameters)
        {
            BusinessModule target = BusinessEngine.Default[block][module];
            EventHandler<BusinessModuleExecutedEventArgs> executed = (s, e) =>
            {
                Console.WriteLine("{0}/{1}: {2}", block, module, e.Result);
                if (e.Results != null)
                    foreach (var pair in e.Results) Console.WriteLine("  {0} = {1}", pair.Key, pair.Value);
                Done.Set();
            };
            // The module's own events report this job. The engine-wide handler added in Main stays
            // attached throughout.
            EventHandler<BusinessExceptionEventArgs> failed = (s, e) => { Console.WriteLine("{0}/{1} failed: {2}", block, module, e.TraceDescription); Done.Set(); };
            // Handlers are attached before Execute so that a module finishing at once still
            // reports to this job.
            target.ExecutedEvent += executed;
            target.ExceptionEvent += failed;
            BusinessEngine.Default.Execute(block, module, parameters, null);
            // If neither event arrives within 30 seconds, the wait simply ends and the next job
            // starts.
            Done.WaitOne(TimeSpan.FromSeconds(30));
            // Detaching stops a later Run on the same module from printing through these handlers
            // as well.
            target.ExecutedEvent -= executed;
            target.ExceptionEvent -= failed;
        }

        static void Main()
        {
            BusinessEngine engine = BusinessEngine.Default;
            engine.ExceptionEvent += (s, e) => Console.WriteLine("engine: " + e.TraceDescription);
            engine.InitConfigUtils(new Config());
            engine.InitUserLogonEngine();

            // Ticks modulo 100000000 keeps the last eight digits, e.g. ticks ending in 00012345
            // give "ex12345", so repeated runs normally register a different name.
            string name = "ex" + DateTime.Now.Ticks % 100000000;
            Run("UserBlock", "registuser", new Dictionary<string, object> { { "Request", new RegisterUserRequest { UserName = name, PassWord = "pass123", TrueName = "张三", IdCard = "11010119900101001X", Mobile = "13900000000", Email = "example@example.com", PayPass = "pay123" } } });
            Run("UserBlock", "UserLogon", new Dictionary<string, object> { { "username", name }, { "password", "pass123" }, { "version", "1.0" } });
            // Compare with the level printed after logout.
            Console.WriteLine("level: " + engine.CurrentContext.UserLevel);
            Run("USER", "QUERYINFO", new Dictionary<string, object> { { "uq", new QueryUserInfoRequest() } });
            Run("TRADE", "TRADEADD", new Dictionary<string, object> { { "AddOrderRequest", new AddOrderRequest { WaresID = "W0000000001001", Num = 1, ReceiverName = "张三", ReceiverMobile = "13900000000", ReceiverAddress = "北京市东城区" } } });
            Run("TRADE", "TRADESEARCH", new Dictionary<string, object> { { StringTable.Get(30922), new GetOrderListRequest { PageNo = 1, PageSize = 20 } } });
            // The name and token are read from the engine's current context when this line runs,
            // after the logon job.
            Run("USER", "LOGOUT", new Dictionary<string, object> { { "Request", new LogoutRequest { UserName = engine.CurrentContext.UserName, Token = engine.CurrentContext.Token } } });
            Console.WriteLine("level: " + engine.CurrentContext.UserLevel);
        }
    }
}
