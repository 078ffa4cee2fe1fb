/*
 * Runs a module's Execute on a background thread, either one run at a time or as several
 * concurrent runs. The mode depends on AllowMultipleInstance in the BusinessModuleAttribute read
 * from the runtime type. StartExecute packs the engine, config, context, parameters and executor
 * into a BusinessModuleExecuteContext and passes it to a new thread. A subclass's Execute is
 * expected to call OnExecute at the start and OnExecuted or OnException at the end. In
 * single-instance mode _ModuleRunning is the lock between these calls: StartExecute sets it, and
 * OnExecuted and both OnException overrides clear it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 定义业务模块
    /// </summary>
    public abstract class BusinessModule : BusinessPart
    {

        /// <summary>
        /// 获取当前模块的执行线程
        /// </summary>
        protected Thread _ModuleThread;

        /// <summary>
        /// Context of the current single-instance run; multi-instance runs pass their own context
        /// to the thread and keep no field for it.
        /// </summary>
        protected BusinessModuleExecuteContext _ModuleContext;

        /// <summary>
        /// 获取模块线程池
        /// </summary>
        protected IList<Thread> _ModuleThreadPool;

        /// <summary>
        /// 获取模块是否正在运行
        /// </summary>
        protected bool _ModuleRunning;

        /// <summary>
        /// 执行模块业务逻辑
        /// </summary>
        /// <param name="context">上下文内容</param>
        protected abstract void Execute(object context);

        /// <summary>
        /// 初始化BusinessModule类的新实例
        /// </summary>
        public BusinessModule()
        {
            this._ModuleRunning = false;
            // Creates an unstarted thread so _ModuleThread is not null before the first start;
            // StartExecute replaces it with a fresh thread on every single-instance run.
            this._ModuleThread = new Thread(new ParameterizedThreadStart(this.Execute));
            this._ModuleThreadPool = new List<Thread>();
        }

        /// <summary>
        /// 开始执行一个当前模块
        /// </summary>
        /// <param name="engine">引擎实例</param>
        /// <param name="config">配置文件实例</param>
        /// <param name="context">当前上下文内容</param>
        /// <param name="parameters">流动参数</param>
        /// <param name="executor">执行人</param>
        /// <param name="block">当前想调用的块名称</param>
        /// <param name="module">当前块的对象名称</param>
        public void StartExecute(BusinessEngine engine, IConfigUtils config, Context context, IDictionary<string, object> parameters, object executor, string block, string module)
        {
            try
            {
                if (ModuleInfo.AllowMultipleInstance)
                {
                    //检测线程池是否有无效超时线程实例
                    for (int i = _ModuleThreadPool.Count - 1; i >= 0; i--)
                    {
                        Thread tmpThread = _ModuleThreadPool[i];
                        // Only threads whose state is exactly Aborted or Stopped are pruned, and
                        // iterating from the end means a removal does not shift entries not yet
                        // visited. With a pool of three where index 1 has stopped, i runs 2, 1, 0,
                        // and the removal at 1 only moves an entry already checked.
                        if (tmpThread.ThreadState.CompareTo(ThreadState.Aborted) == 0 || tmpThread.ThreadState.CompareTo(ThreadState.Stopped) == 0)
                        {
                            this._ModuleThreadPool.Remove(tmpThread);
                        }
                    }

                    /// #### 多线程模式
                    /// <para>添加当前上下文信息</para>
                    BusinessModuleExecuteContext tmpContext = new BusinessModuleExecuteContext();              
                    tmpContext.CurrentConfig = config;
                    tmpContext.CurrentEngine = engine;
                    tmpContext.CurrentContext = context;
                    tmpContext.CurrentParameters = parameters;
                    tmpContext.CurrentExecutor = executor;
                    // Module and Block are filled only in this multi-instance branch; the
                    // single-instance context leaves them unset.
                    tmpContext.Module = module;
                    tmpContext.Block = block;

                    /// #### 以当前上下文内容创建一个新线程
                    Thread newThread = new Thread(new ParameterizedThreadStart(this.Execute));

                    /// #### 将新线程添加到线程池
                    this._ModuleThreadPool.Add(newThread);
                   
                    /// #### 启动线程
                    newThread.Start(tmpContext);                 
                }
                else
                {
                    // _ModuleRunning is set here before the thread starts, and cleared by
                    // OnExecuted or OnException. While it is set, a new start is reported through
                    // the base OnException, which leaves the flag set, instead of running.
                    if (this._ModuleRunning)
                    {
                        base.OnException(new BusinessExceptionEventArgs(new ThreadStateException(string.Format("当前业务模块线程[{0},{1}]不允许重复执行，请等待当前执行完毕后再继续！", ModuleInfo.Name, ModuleInfo.Description)), "模块不允许重复执行", executor));
                    }
                    else
                    {
                        /// <para>添加当前上下文信息</para>
                        this._ModuleContext = new BusinessModuleExecuteContext();
                        this._ModuleContext.CurrentConfig = config;
                        this._ModuleContext.CurrentEngine = engine;
                        this._ModuleContext.CurrentContext = context;
                        this._ModuleContext.CurrentParameters = parameters;
                        this._ModuleContext.CurrentExecutor = executor;
                        // Set before the thread starts, so a second call arriving while this run
                        // is starting is already rejected.
                        this._ModuleRunning = true;

                        /// <para>以当前上下文内容创建一个新线程</para>
                        this._ModuleThread = new Thread(new ParameterizedThreadStart(this.Execute));
                        // The thread receives _ModuleContext itself, so Execute and this field
                        // refer to the same context object.
                        this._ModuleThread.Start(this._ModuleContext);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while starting goes through this class's override, which clears
                // _ModuleRunning in single-instance mode, so a Start that fails after the flag was
                // set does not leave the module locked.
                this.OnException(ex, string.Format("启动当前模块[{0},{1}]时发生异常！", ModuleInfo.Name, ModuleInfo.Description), executor);
            }
        }

        /// <summary>
        /// 发生执行完毕事件
        /// </summary>
        public event EventHandler<BusinessModuleExecutedEventArgs> ExecutedEvent;

        /// <summary>
        /// 当执行完毕时调用
        /// </summary>
        /// <param name="context">当前上下文内容</param>
        /// <param name="result">执行后的返回结果</param>
        protected virtual void OnExecuted(BusinessModuleExecuteContext context, BusinessModuleExecuteResult result, IDictionary<string, object> results)
        {
            if (!ModuleInfo.AllowMultipleInstance)
            {
                // Cleared before ExecutedEvent is raised so a handler can start the module again
                // without being rejected as a duplicate run.
                this._ModuleRunning = false;
            }

            if (this.ExecutedEvent != null)
            {
                try
                {
                    // context must not be null here; its config, context, engine, executor and
                    // parameters are passed along with result and results.
                    this.ExecutedEvent(this, new BusinessModuleExecutedEventArgs(context.CurrentConfig, context.CurrentContext, context.CurrentEngine, context.CurrentExecutor, result, context.CurrentParameters,results));
                }
                catch (Exception)
                {
                    //ignore
                }
            }
        }

        /// <summary>
        /// 发生即将执行事件
        /// </summary>
        public event EventHandler<BusinessModuleExecuteEventArgs> ExecuteEvent;

        /// <summary>
        /// 触发即将执行事件
        /// </summary>
        /// <param name="context">当前上下文内容</param>
        protected virtual void OnExecute(BusinessModuleExecuteContext context)
        {
            if(!ModuleInfo.AllowMultipleInstance)
            {
                // Reasserts the flag that StartExecute already set, so it stays set while Execute
                // runs.
                this._ModuleRunning = true;
            }
            if (this.ExecuteEvent != null)
            {
                try
                {
                    this.ExecuteEvent(this, new BusinessModuleExecuteEventArgs(context.CurrentConfig, context.CurrentContext, context.CurrentEngine, context.CurrentExecutor, context.CurrentParameters));
                }
                catch (Exception)
                {
                    //ignore
                }
            }
        }

        /// <summary>
        /// 获取模块配置信息
        /// </summary>
        public BusinessModuleAttribute ModuleInfo
        {
            get
            {
                // The attribute is looked up by reflection on every access, and the first
                // BusinessModuleAttribute found on the runtime type is returned; with none, the
                // result is null.
                Attribute[] customAttributes = Attribute.GetCustomAttributes(this.GetType());

                foreach (Attribute attr in customAttributes)
                {
                    if (attr is BusinessModuleAttribute)
                    {
                        return attr as BusinessModuleAttribute;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 结束线程
        /// </summary>
        internal void AbortAndClean()
        {
            // The main thread and each pooled thread are aborted in their own try, so one failure
            // does not stop the rest from being aborted.
            try
            {
                //主线程清理（模块自己的线程在刷新引擎时不中止自身）
                if (this._ModuleThread != Thread.CurrentThread)
                {
                    try
                    {
                        this._ModuleThread.Abort();
                    }
                    catch (Exception)
                    {

                    }
                }

                //辅助线程池尝试清理
                foreach (Thread subThread in this._ModuleThreadPool)
                {
                    try
                    {
                        // Pooled threads are aborted without checking their state, including ones
                        // that have already finished.
                        subThread.Abort();
                    }
                    catch (Exception)
                    {

                    }
                }
                // The pool, the single-instance context and the running flag are dropped so a later
                // start begins from an empty state.
                this._ModuleThreadPool.Clear();
                // Only the single-instance context is dropped here; contexts held by pooled
                // threads are not tracked by this class.
                this._ModuleContext = default(BusinessModuleExecuteContext);
                this._ModuleRunning = false;
            }
            catch (Exception)
            {
                
            }
        }

        protected override void OnException(Exception ex, string desc, object executor)
        {
            // Both overrides clear _ModuleRunning in single-instance mode before reporting, so an
            // error ends the current run. The base Exception overload calls the virtual event-args
            // overload, so a report made through this method passes through both overrides before
            // the event is raised once.
            if (!ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = false;
            }
            base.OnException(ex, desc, executor);
        }

        protected override void OnException(BusinessExceptionEventArgs eventArgs)
        {
            if (!ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = false;
            }
            base.OnException(eventArgs);
        }
    }
}
