/*
 * Runs named business modules grouped into blocks, checks user-level permissions, and relays their
 * events and errors through one process-wide engine. Callers get the engine from Default.
 * InitConfigUtils rebuilds the pools: it drops modules the current user level no longer allows,
 * then scans the assembly for attributed block types and then module types. Execute finds a module
 * by block and module name, checks that the user levels overlap, and starts it. AutoAttachHandler
 * and AutoDetachHandler bind listener methods to module events by reflection, and record each
 * binding in AttachedDelegates so it can be undone.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.module.user;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// Block and module events are forwarded to this engine's own OnException and OnLogging, so one
    /// listener on the engine sees failures from every pooled block.
    /// </summary>
    public class BusinessEngine : BusinessPart
    {
        /// <summary>
        /// 用户组块名称
        /// </summary>
        public const string BUSINESS_NAME_USER = "USER";

        /// <summary>
        /// 用户注销模块名称
        /// </summary>
        public const string BUSINESS_USER_LOGINOUT = "LOGOUT";

        //attach
        private Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate> AttachedDelegates;
        //attach

        #region 字段（单例，引擎用的组块集合，Context，配置接口）

        protected static BusinessEngine _Default;

        /// <summary>
        /// Shared backing dictionary handed out by EmptyParameters; it is created on first use and
        /// cleared on every read.
        /// </summary>
        private static Dictionary<string, object> _EmptyParameters;

        /// <summary>
        /// 用于存储所有的request的信息，便于处理字典key的不区分大小写，故而大写
        /// </summary>
        private Dictionary<string, KeyValuePair<MireVoRequestAttribute, Dictionary<string, MireVoRequestParameterAttribute>>> _RequestsInformation;

        /// <summary>
        /// Block name to block instance; module lookups always go through a block found here first.
        /// </summary>
        private IDictionary<string, BusinessBlock> _BlocksPool;
        /// <summary>
        /// Holds the user level that RefreshBlocks, RefreshEngine and Execute compare against each
        /// block's or module's level.
        /// </summary>
        private Context _CurrentContext;
        /// <summary>
        /// Passed unchanged to every module in StartExecute; stays null until one of the two
        /// Init…ConfigUtils methods runs.
        /// </summary>
        private IConfigUtils _CurrentConfig;

        /// <summary>
        /// Private so instances come only from Default; it starts with empty block and delegate
        /// tables, and the Context is assigned by Default afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private BusinessEngine()
            : base()
        {
            //attach
            this.AttachedDelegates = new Dictionary<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate>();
            //attach
            this.BlocksPool = new Dictionary<string, BusinessBlock>();
        }

        #endregion

        #region 属性（单例，引擎用的组块集合，Context，配置接口）

        /// <summary>
        /// Created lazily on first read together with a new Context, so CurrentContext is never
        /// null when reached through this property.
        /// </summary>
        public static BusinessEngine Default
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (_Default == null)
                {
                    _Default = new BusinessEngine();
                    _Default.CurrentContext = new Context();
                }
                return _Default;
            }
        }

        public IDictionary<string, BusinessBlock> BlocksPool
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _BlocksPool;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _BlocksPool = value;
            }
        }

        /// <summary>
        /// The getter reports a missing name through OnException before throwing, so listeners see
        /// the error even if the caller catches it. The setter replaces an existing entry instead
        /// of letting Add throw on a duplicate key.
        /// </summary>
        public BusinessBlock this[string index]
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (this.BlocksPool.ContainsKey(index))
                {
                    return this.BlocksPool[index];
                }
                else
                {
                    Exception _exception = new NullReferenceException(String.Format("不存在名为“{0}”的组块！", index));
                    OnException(_exception, _exception.Message, this);
                    throw _exception;
                }
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (this.BlocksPool.ContainsKey(index))
                {
                    this.BlocksPool.Remove(index);
                }
                this.BlocksPool.Add(index, value);
            }
        }

        public Context CurrentContext
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (this._CurrentContext);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set
            {
                this._CurrentContext = value;
            }
        }

        public IConfigUtils CurrentConfig
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (this._CurrentConfig);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set
            {
                this._CurrentConfig = value;
            }
        }

        #endregion

        #region 功能函数（1.执行；2.优化配置初始化）


        /// <summary>
        /// 若为非法，引擎会触发OnException事件。
        /// </summary>
        /// <param name="block">请求执行的功能模块组块</param>
        /// <param name="module">请求执行的功能模块</param>
        /// <param name="parameters">功能模块所需要的参数集合</param>
        /// <param name="executor">请求执行的父对象【&lt;= this】</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute(string block, string module, IDictionary<string, object> parameters, object executor=null)
        {

            try
            {
                if (this.IsExistModule(block, module))
                {
                    // UserLevel is combined bitwise, so a module runs when its level shares at
                    // least one bit with the user's. For example, a user of 0b0011 may run a
                    // module of 0b0010 but not one of 0b0100.
                    if ((this.CurrentContext.UserLevel & this.BlocksPool[block][module].ModuleInfo.UserLevel) != 0)
                    {
                        // Passes the block and module names on, together with the engine, config
                        // and context, so the module knows which entry it was started as.
                        this.BlocksPool[block][module].StartExecute(this, this.CurrentConfig, this.CurrentContext, parameters, executor, block, module);
                    }
                    else
                    {
                        throw new Exception(String.Format("当前用户无权限执行“{0}”组块的“{1}”模块！", block, module));
                    }
                }
                else
                {
                    throw new Exception(String.Format("引擎不存在名为“{0}”的组块，该组块也不存在名为“{1}”的模块", block, module));
                }
            }
            catch (Exception _exception)
            {
                // Every failure lands here, whether a missing block or module, a denied level, or
                // an exception from StartExecute. It is reported to OnException with the executor
                // as sender and is not rethrown, so callers must listen for exceptions rather than
                // catch them.
                this.OnException(_exception, string.Format("向引擎提交组块“{0}”模块“{1}”的请求时发生异常：{2}", block, module, _exception.Message), executor);
            }
        }

        /// <summary>
        /// 只用来监听执行单元（Module）产生的事件，不建议用来监听Engine/Block
        /// </summary>
        /// <param name="target"></param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AutoAttachHandler(IBusinessEventHandler target)
        {
            // Each pair is a handler attribute naming the block, module and event-args type,
            // together with the method on the target that should receive the event.
            foreach (KeyValuePair<BusinessEventHandlerAttribute, MethodInfo> _h in target.GetHandlerMethods())
            {
                try
                {
                    // Handlers for modules that are not pooled yet are skipped silently. They are
                    // not retried, so attaching should happen after the engine has been refreshed
                    // or initialised.
                    if (this.IsExistModule(_h.Key.Block, _h.Key.Module))
                    {
                        BusinessModule _module_target = this.BlocksPool[_h.Key.Block][_h.Key.Module];
                        foreach (KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>> _d in this.AttachedDelegates.Keys)
                        {
                            if (_d.Key.Equals(target))
                            {
                                KeyValuePair<BusinessEventHandlerAttribute, MethodInfo> _kv = _d.Value;
                                if (_kv.Key.Equals(_h.Key))
                                {
                                    _d.Value.Value.Equals(_h.Value);
                                }
                            }
                        }
                        Delegate _d2 = null;
                        // The args type picks which of the four module events to bind. A handler
                        // whose args type matches none of them is not subscribed.
                        if (_h.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                        {
                            // Binds the named instance method on the target to the event's
                            // delegate type. If the signature does not fit, this throws and the
                            // catch below skips the handler.
                            _d2 = Delegate.CreateDelegate(_module_target.GetType().GetEvent("ExceptionEvent").EventHandlerType, target, _h.Value.Name);
                            // Recording comes before subscribing. If the same target and handler
                            // pair is already in the table, Add throws, the subscription line is
                            // never reached, and the event is not bound twice.
                            this.AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, _h), _d2);
                            _module_target.GetType().GetEvent("ExceptionEvent").AddEventHandler(_module_target, _d2);
                        }
                        else if (_h.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                        {
                            _d2 = Delegate.CreateDelegate(_module_target.GetType().GetEvent("LoggingEvent").EventHandlerType, target, _h.Value.Name);
                            this.AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, _h), _d2);
                            _module_target.GetType().GetEvent("LoggingEvent").AddEventHandler(_module_target, _d2);
                        }
                        else if (_h.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                        {
                            _d2 = Delegate.CreateDelegate(_module_target.GetType().GetEvent("ExecutedEvent").EventHandlerType, target, _h.Value.Name);
                            this.AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, _h), _d2);
                            _module_target.GetType().GetEvent("ExecutedEvent").AddEventHandler(_module_target, _d2);
                        }
                        else if (_h.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                        {
                            _d2 = Delegate.CreateDelegate(_module_target.GetType().GetEvent("ExecuteEvent").EventHandlerType, target, _h.Value.Name);
                            this.AttachedDelegates.Add(new KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>(target, _h), _d2);
                            _module_target.GetType().GetEvent("ExecuteEvent").AddEventHandler(_module_target, _d2);
                        }
                    }
                    else{continue;}
                }
                catch (Exception){}
            }
        }


        /// <summary>
        /// 只用来取消监听执行单元（Module）产生的事件，不建议用来解除监听Engine/Block；
        /// </summary>
        /// <param name="target">要取消监听引擎相关事件的对象</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AutoDetachHandler(IBusinessEventHandler target)
        {
            // Walks backwards by index because entries are removed inside the loop. Removing while
            // enumerating the dictionary directly would throw.
            for (int i = this.AttachedDelegates.Count - 1; i >= 0; i--)
            {
                KeyValuePair<KeyValuePair<object, KeyValuePair<BusinessEventHandlerAttribute, MethodInfo>>, Delegate> _t = this.AttachedDelegates.ElementAt(i);
                if (_t.Key.Key.Equals(target))
                {
                    // Looks the module up again by the recorded names. If that block or module has
                    // since left the pools, this throws, and the exception reaches the caller
                    // because nothing here catches it.
                    BusinessModule _module_target = this.BlocksPool[_t.Key.Value.Key.Block][_t.Key.Value.Key.Module];
                    if (_t.Key.Value.Key.EventArgsType.Equals(typeof(BusinessExceptionEventArgs)))
                    {
                        _module_target.GetType().GetEvent("ExceptionEvent").RemoveEventHandler(_module_target, _t.Value);
                    }
                    if (_t.Key.Value.Key.EventArgsType.Equals(typeof(BusinessLoggingEventArgs)))
                    {
                        _module_target.GetType().GetEvent("LoggingEvent").RemoveEventHandler(_module_target, _t.Value);
                    }
                    if (_t.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecutedEventArgs)))
                    {
                        _module_target.GetType().GetEvent("ExecutedEvent").RemoveEventHandler(_module_target, _t.Value);
                    }
                    if (_t.Key.Value.Key.EventArgsType.Equals(typeof(BusinessModuleExecuteEventArgs)))
                    {
                        _module_target.GetType().GetEvent("ExecuteEvent").RemoveEventHandler(_module_target, _t.Value);
                    }
                    // Removed whatever its args type was, so the table keeps only the bindings
                    // that still belong to other targets.
                    this.AttachedDelegates.Remove(_t.Key);
                }
            }
        }

        /// <summary>
        /// Builds one block for each attributed type in the executing assembly and pools it under
        /// the attribute's Name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RefreshBlocks()
        {
            foreach (Type _type in Assembly.GetExecutingAssembly().GetTypes())
            {
                foreach (Attribute _attr in Attribute.GetCustomAttributes(_type))
                {
                    // Only the first BusinessBlockAttribute on a type is used, because of the
                    // break below.
                    if (_attr is BusinessBlockAttribute)
                    {
                        BusinessBlockAttribute _ba = _attr as BusinessBlockAttribute;
                        // Three conditions must all hold: the block's level overlaps the user's,
                        // the name is not pooled yet, and there is a public parameterless
                        // constructor. Existing blocks are therefore never replaced, and
                        // refreshing again only adds blocks.
                        if ((this.CurrentContext.UserLevel & _ba.UserLevel) != 0 && !this.BlocksPool.ContainsKey(_ba.Name) && _type.GetConstructor(Type.EmptyTypes) != null)
                        {
                            this.BlocksPool.Add(_ba.Name, _type.GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as BusinessBlock);
                            // Blocks get both exception and logging forwarding; modules added
                            // elsewhere in this class get logging only.
                            this.BlocksPool[_ba.Name].ExceptionEvent += new EventHandler<BusinessExceptionEventArgs>(BusinessEngine_ExceptionEvent);
                            this.BlocksPool[_ba.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Depends on RefreshBlocks having run first: a module is only placed into a block that is
        /// already pooled, and modules of missing blocks are dropped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RefreshModules()
        {
            foreach (Type _type in Assembly.GetExecutingAssembly().GetTypes())
            {
                foreach (Attribute _attr in Attribute.GetCustomAttributes(_type))
                {
                    if (_attr is BusinessModuleAttribute)
                    {
                        BusinessModuleAttribute _ma = _attr as BusinessModuleAttribute;
                        foreach (BusinessBlock _bb in this.BlocksPool.Values)
                        {
                            // Matches the block's exact runtime type, so a module declared for a
                            // base block type is not placed into a derived block.
                            if (_ma.BlockType.Equals(_bb.GetType()))
                            {
                                // Keeps the first instance pooled under a name, and needs a public
                                // parameterless constructor. Unlike blocks, modules are not
                                // filtered by user level here; Execute does that check.
                                if (!_bb.ModulesPool.ContainsKey(_ma.Name) && _type.GetConstructor(Type.EmptyTypes) != null)
                                {
                                    _bb.ModulesPool.Add(_ma.Name, _type.GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as BusinessModule);
                                    _bb.ModulesPool[_ma.Name].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Re-aligns the pools after a user-level change. Modules the new level cannot use are
        /// aborted but stay pooled, and Execute refuses them. Blocks and modules the new level
        /// allows are then added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RefreshEngine()
        {
            try
            {
                foreach (BusinessBlock _bb in this.BlocksPool.Values)
                {
                    foreach (BusinessModule _bm in _bb.ModulesPool.Values)
                    {
                        if ((_bm.ModuleInfo.UserLevel & this.CurrentContext.UserLevel) == 0)
                        {
                            _bm.AbortAndClean();
                        }
                    }
                }
                this.RefreshBlocks();
                this.RefreshModules();
            }
            catch (Exception) { }
            finally
            {
                // Forces a collection after every refresh, whether it succeeded or not.
                GC.Collect();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="configUtils"></param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitConfigUtils(IConfigUtils configUtils)
        {
            // The config is set before the refresh so that modules created during the scan can
            // read it through this engine.
            this.CurrentConfig = configUtils;
            this.RefreshEngine();
        }

        /// <summary>
        /// Replaces the config without refreshing, so the pools stay as they are; this suits the
        /// login-time setup made by InitUserLogonEngine.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UserLogonInitConfigUtils(IConfigUtils configUtils)
        {
            this.CurrentConfig = configUtils;
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Registers a fixed block under the key "UserBlock" without scanning the assembly, so
        /// these modules work before any user level is set. A second call throws, because Add
        /// rejects the existing key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitUserLogonEngine()
        {

            UserBlock _logon = new UserBlock();
            _logon.ExceptionEvent += new EventHandler<BusinessExceptionEventArgs>(BusinessEngine_ExceptionEvent);
            _logon.LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(BusinessEngine_LoggingEvent);
            // Module keys are case-sensitive dictionary keys, so Execute must be given exactly
            // these spellings.
            _logon.ModulesPool.Add("UserLogon", new UserLogonModule());
            _logon.ModulesPool.Add("checkfirstuse", new JYTUserActiveModule());
            _logon.ModulesPool.Add("registuser", new RegistUserModule());
            _logon.ModulesPool.Add("sendvcode", new SendVcodeModule());
            _logon.ModulesPool.Add("checkvcode", new VerificationVCodeModule());
            _logon.ModulesPool.Add("getCurrentVersion", new GetCurrentVersionModule()); 
            // Only logging is forwarded from these modules; the block itself also forwards
            // exceptions.
            foreach (string _key in _logon.ModulesPool.Keys)
            {
                _logon.ModulesPool[_key].LoggingEvent += new EventHandler<BusinessLoggingEventArgs>(this.BusinessEngine_LoggingEvent);
            }
            this.BlocksPool.Add("UserBlock", _logon);

        }


        #endregion

        #region 判断有无（块，模块）执行单元

        /// <summary>
        /// 
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsExistBlock(string block)
        {
            return this.BlocksPool.ContainsKey(block);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="block"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsExistModule(string block, string module)
        {
            // Checking the block first keeps the indexer below from throwing when the block name
            // is unknown.
            if (!this.IsExistBlock(block)) { return false; }
            return this.BlocksPool[block].ModulesPool.ContainsKey(module);
        }

        #endregion

        #region 事件函数

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void BusinessEngine_LoggingEvent(object sender, BusinessLoggingEventArgs e)
        {
            // Passes module and block logs on to the engine's own listeners unchanged.
            this.OnLogging(e);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void BusinessEngine_ExceptionEvent(object sender, BusinessExceptionEventArgs e)
        {
            // Passes block exceptions on to the engine's own listeners unchanged.
            this.OnException(e);
        }
        #endregion



        /// <summary>
        /// Every read clears and returns the same dictionary instance. Anything added to a
        /// previously returned reference is therefore lost at the next read anywhere.
        /// </summary>
        public static Dictionary<string, object> EmptyParameters
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (BusinessEngine._EmptyParameters == null)
                {
                    BusinessEngine._EmptyParameters = new Dictionary<string, object>();
                }
                BusinessEngine._EmptyParameters.Clear();
                return BusinessEngine._EmptyParameters;
            }
        }

        /// <summary>
        /// Built once, on first read, by scanning the executing assembly. Request names and
        /// parameter names are stored upper-cased, so lookups must upper-case their key. For
        /// example, a FullName of "a.b" is found only as "A.B".
        /// </summary>
        public Dictionary<string, KeyValuePair<MireVoRequestAttribute, Dictionary<string, MireVoRequestParameterAttribute>>> RequestsInformation
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (this._RequestsInformation == null)
                {
                    this._RequestsInformation = new Dictionary<string, KeyValuePair<MireVoRequestAttribute, Dictionary<string, MireVoRequestParameterAttribute>>>();
                    try
                    {
                        foreach (Type _type in Assembly.GetExecutingAssembly().GetTypes())
                        {
                            foreach (Attribute _attr in Attribute.GetCustomAttributes(_type))
                            {
                                if (_attr is MireVoRequestAttribute)
                                {
                                    MireVoRequestAttribute _requestinfor = _attr as MireVoRequestAttribute;
                                    Dictionary<string, MireVoRequestParameterAttribute> _settingparam = new Dictionary<string, MireVoRequestParameterAttribute>();
                                    foreach (PropertyInfo _propertyinfo in _type.GetProperties())
                                    {
                                        foreach (Attribute _attr2 in Attribute.GetCustomAttributes(_propertyinfo))
                                        {
                                            // Only the first MireVoRequestParameterAttribute on a
                                            // public property counts. When two properties map to
                                            // the same upper-cased name, the first one found is
                                            // kept.
                                            if (_attr2 is MireVoRequestParameterAttribute)
                                            {
                                                MireVoRequestParameterAttribute _paraminfor = _attr2 as MireVoRequestParameterAttribute;
                                                if (!_settingparam.ContainsKey(_paraminfor.ApplyParam.ToUpper()))
                                                {
                                                    _settingparam.Add(_paraminfor.ApplyParam.ToUpper(), _paraminfor);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // When two request types share an upper-cased FullName, the
                                    // first one scanned is kept.
                                    if (!_RequestsInformation.ContainsKey(_requestinfor.FullName.ToUpper()))
                                    {
                                        _RequestsInformation.Add(_requestinfor.FullName.ToUpper(), new KeyValuePair<MireVoRequestAttribute, Dictionary<string, MireVoRequestParameterAttribute>>(_attr as MireVoRequestAttribute, _settingparam));
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception) { }
                }
                return this._RequestsInformation;
            }
        }
    }
}
