/*
 * Runs the polling loop for one THostPort. Every FInterval milliseconds it calls ReadData on each
 * channel in order. An exception is logged and does not end the loop, and the thread stops between
 * channels once it is told to terminate.
 */
using CPub;
using CSTX;
using FenveDor;
using System;

namespace N69200.Host
{
    /// <summary>
    /// 端口数据读取线程类
    /// </summary>
    internal class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort()
        {
            // A negative speed setting is clamped to 0, which means polling on every loop pass.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }

        protected override void Execute()
        {
            FStartTime = DateTime.Now;
            FRecTickCount = Environment.TickCount;
            while (!ThreadTerminated)
            {
                // Integer subtraction of TickCount values still gives the right elapsed time after
                // the counter wraps, as long as the gap is under about 24.8 days.
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                // With an interval of 0 outside debug runs the loop never sleeps and spins
                // continuously.
                bool doSleep = FInterval > 0;
                if (!doSleep)
                {
                    doSleep = G_DebugInfo.DebugTXRun;
                }
                if (doSleep)
                {
                    Sleep(1);
                }
            }
        }

        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                if (!FOwner.PauseReadData)
                {
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ReadData(AStartTime);
                        if (ThreadTerminated)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + ex.Message);
            }
        }
    }
}
