/*
 * Runs the polling loop for one THostPort. Every FInterval milliseconds it executes queued
 * commands and then reads each channel in list order. The interval comes from the application
 * speed setting, clamped to zero or more.
 */
using System;
using System.Collections.Concurrent;

using CPub;
using FenveDor;

namespace ALSAVIA.Host {
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort()
        {
            FInterval = TAppPublic.GetSpeedCLK();
            // A negative setting becomes 0, so DoExecute runs on every loop pass.
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }

        // 子类实现该方法，表明该处默认实现是一种while读循环
        protected override void Execute()
        {
            FStartTime = DateTime.Now;

            // 避免在开始时就更新了状态时间，这样导致第一个就跳过执行了
            FRecTickCount = Environment.TickCount;
            while (!ThreadTerminated)
            {
                // The subtraction uses unchecked int arithmetic, so the difference stays correct
                // when Environment.TickCount wraps.
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    // 如果当前和上次比，已经过去了 FInterval 个毫秒，那么就可以执行方法了
                    DoExecute(FStartTime);

                    // 避免在开始时就更新了状态时间，这样导致第一个就跳过执行了
                    FRecTickCount = Environment.TickCount;
                }

                // With FInterval 0 and no debug run, the loop never sleeps.
                bool vNeedSleep = FInterval > 0;
                if (!vNeedSleep) vNeedSleep = G_DebugInfo.DebugTXRun;

                // 4-19 修正当为最高速会导致UI无法刷新，但每次为1，则没有这个问题
                if (vNeedSleep) Sleep(1);
            }
        }

        /// <summary>
        /// After DoCmd reports a handled command, the thread waits 20 ms before reading.
        /// Termination is checked after each channel, so a stop request need not wait for the whole
        /// list.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            // 采集数据前，先处理命令
            if (FOwner.DoCmd())
            {
                Sleep(20);
            }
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
        
    }
}
