using System;
using System.Threading;

namespace FenveDor
{
    /// <summary>
    /// 线程同步锁定类...
    /// </summary>
    public class TCriticalSection
    {

        /// <summary>
        /// Holds the object currently locked. Null means this section does not hold a lock.
        /// </summary>
        private volatile object FLockOP;

        /// <summary>
        /// 释放资源.
        /// </summary>
        public void Free()
        {           
            Leave();
        }
        /// <summary>
        /// 进入
        /// </summary>
        /// <param name="AObj"></param>
        public void Enter(object AObj)
        {
            // A second Enter from the thread that already holds the lock is silently ignored,
            // even for a different object. Other threads block until the lock is released.
            object held = FLockOP;
            if (held != null && System.Threading.Monitor.IsEntered(held))
            {
                return;
            }
            System.Threading.Monitor.Enter(AObj);
            FLockOP = AObj;
        }
        /// <summary>
        /// 脱离
        /// </summary>
        public void Leave()
        {
            object held = FLockOP;
            if (held != null)
            {
                if (System.Threading.Monitor.IsEntered(held))
                {
                    FLockOP = null;
                }
                // Monitor.Exit throws if called from a thread other than the one that entered.
                System.Threading.Monitor.Exit(held);
            }
        }
        
    }


    //=======================
    //线程对象扩展类
    public class TCustomMyThread
    {

        /// <summary>
        /// 起始时间
        /// </summary>
        protected DateTime FStartTime = new DateTime();

                
        /// <summary>
        /// 线程运行器
        /// </summary>
        protected Thread FRunner;
        /// <summary>
        /// 线程是否终止
        /// </summary>
        protected bool FIsTerminated;
        public bool ThreadTerminated
        {
            get { return FIsTerminated; }
        }
        /// <summary>
        /// 记录TickCount
        /// </summary>
        protected int FRecTickCount = 0;

        protected int FInterval;

        public event EventHandler OnTerminate;

        public TCustomMyThread()
        {
        }
        public int Interval 
        { 
            get { return FInterval; } 
            set { FInterval = value; } 
        }

        protected void DoThreadRun()
        {
            // OnTerminate is raised on the worker thread after Execute returns. It is not raised
            // if the thread is aborted.
            Execute();
            if (OnTerminate != null)
            {
                OnTerminate(this, new EventArgs());
            }
        }
        /// <summary>
        /// 具体后继实现方法
        /// </summary>
        protected virtual void Execute()
        {
        }
        #region 方法:开始,运行中
        public void Start()
        {
            FIsTerminated = false;

            // A new thread is created on each Start. The old FRunner is replaced without being
            // stopped.
            FRunner = new Thread(DoThreadRun);
            // A background thread does not keep the process alive after the main form closes.
            FRunner.IsBackground = true;

            FRunner.Start();


        }
        #endregion



        public void Abort()
        {
            // The flag is set before the abort so that Execute loops that poll ThreadTerminated
            // can stop.
            FIsTerminated = true;

            if (FRunner != null)
            {
                FRunner.Abort();
            }
            FRunner = null;
        }
        /// <summary>
        /// 延时（Delay）
        /// </summary>
        /// <param name="AValue"></param>
        public void Sleep(int AValue)
        {
            Thread.Sleep(AValue);
        }
        protected void SleepWait()
        {
            Thread.Sleep(1);
        }
    }
}
