/*
 * Gives every test class one way to drive BusinessEngine.Default. The Engine getter sets up the
 * shared engine once with TestConfig. Run then subscribes short-lived handlers to the engine's and
 * the module's events, executes the job and blocks until one handler fires, collecting the result
 * or error in an Outcome. LogOn, LogOut and Ok are built on Run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    /// <summary>The caller's configuration: the MireVo back end of the stub server.</summary>
    public class TestConfig : IConfigUtils
    {
        public string BASEURL { get { return ConfigurationManager.AppSettings["MIREVO_BASEURL"]; } }
        /// <summary>
        /// Returns the service name unchanged; no prefix is added here.
        /// </summary>
        public string SERVICEURL(string serviceName) { return serviceName; }
        public string GETKEY { get { return ConfigurationManager.AppSettings["MIREVO_KEY"]; } }
    }

    /// <summary>What one run of a job ended with.</summary>
    public class Outcome
    {
        /// <summary>
        /// Result and Results stay null when a run ends in an exception event, and Error stays null
        /// when it ends in ExecutedEvent.
        /// </summary>
        public BusinessModuleExecuteResult? Result;
        public IDictionary<string, object> Results;
        public BusinessExceptionEventArgs Error;

        /// <summary>
        /// Reads Results directly, so it throws on an error outcome, where Results is null.
        /// </summary>
        public object this[string key] { get { return Results[key]; } }
    }

    /// <summary>Drives BusinessEngine.Default as the desktop client does.</summary>
    public static class Jobs
    {
        /// <summary>
        /// Gate serializes the one-time setup, so InitConfigUtils and then InitUserLogonEngine run
        /// once per process even if Engine is read concurrently.
        /// </summary>
        static readonly object Gate = new object();
        static bool _ready;

        public static BusinessEngine Engine
        {
            get
            {
                lock (Gate)
                {
                    if (!_ready)
                    {
                        BusinessEngine.Default.InitConfigUtils(new TestConfig());
                        BusinessEngine.Default.InitUserLogonEngine();
                        _ready = true;
                    }
                    return BusinessEngine.Default;
                }
            }
        }

        /// <summary>Runs a job and waits for its ExecutedEvent or an ExceptionEvent.</summary>
        public static Outcome Run(string block, string module, IDictionary<string, object> parameters = null)
        {
            var engine = Engine;
            var outcome = new Outcome();
            var done = new ManualResetEventSlim();
            EventHandler<BusinessModuleExecutedEventArgs> executed = (s, e) => { outcome.Result = e.Result; outcome.Results = e.Results; done.Set(); };
            EventHandler<BusinessExceptionEventArgs> failed = (s, e) => { outcome.Error = e; done.Set(); };
            // Only a module that exists can be subscribed; for an unknown block or module, the
            // engine-level ExceptionEvent is the only event that can end the wait.
            BusinessModule target = engine.IsExistModule(block, module) ? engine[block][module] : null;
            // Handlers are added before Execute so that an event raised before Execute returns is
            // not missed. The failed handler sits on both the engine and the module, and whichever
            // fires last sets Error.
            engine.ExceptionEvent += failed;
            if (target != null) { target.ExecutedEvent += executed; target.ExceptionEvent += failed; }
            try
            {
                engine.Execute(block, module, parameters ?? new Dictionary<string, object>());
                // If neither event arrives within thirty seconds, a TimeoutException naming
                // block/module is thrown.
                if (!done.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException(block + "/" + module);
            }
            finally
            {
                // Unsubscribing in finally stops a late event from writing into an Outcome already
                // returned, and keeps handlers from piling up on the shared engine.
                engine.ExceptionEvent -= failed;
                if (target != null) { target.ExecutedEvent -= executed; target.ExceptionEvent -= failed; }
            }
            return outcome;
        }

        /// <summary>Logs on through the hand-registered "UserLogon" module.</summary>
        public static Outcome LogOn(string userName, string password)
        {
            return Run("UserBlock", "UserLogon", new Dictionary<string, object> { { "username", userName }, { "password", password }, { "version", "1.0" } });
        }

        /// <summary>Logs the current user off, if any, so the context is a guest's.</summary>
        public static void LogOut()
        {
            var context = Engine.CurrentContext;
            // A null token means the context is already a guest's, so nothing is run.
            if (context.Token == null) return;
            Ok("USER", "LOGOUT", new Dictionary<string, object> { { "Request", new FennoNex.Material.ServiceDataContract.User.LogoutRequest { UserName = context.UserName, Token = context.Token } } });
        }

        /// <summary>Runs a job that must succeed and returns its results.</summary>
        public static Outcome Ok(string block, string module, IDictionary<string, object> parameters = null)
        {
            var outcome = Run(block, module, parameters);
            // An error becomes an exception with the TraceDescription as its message and the
            // TraceException as its inner exception. A result other than SUCCESS, such as
            // ERROR_STATUS, fails the assertion below.
            if (outcome.Error != null) throw new Exception(outcome.Error.TraceDescription, outcome.Error.TraceException);
            Xunit.Assert.Equal(BusinessModuleExecuteResult.SUCCESS, outcome.Result);
            return outcome;
        }
    }
}
