/*
 * Runs the polling loop for one THostPort: each time FInterval milliseconds have passed, it calls
 * ReadData on every channel of the owner in list order. The interval comes from
 * TAppPublic.GetSpeedCLK, with negative values clamped to 0. FOwner must be set before Start, as
 * SetProcess does.
 */
namespace N8350.Host
{
    using CPub;
    using N8350.APIInstrument;
    using FenveDor;
    using System;

    /// <summary>
    /// 仪器数据处理线程:这个线程时跑在后台，全程运行的。不注重数据线程的启动与暂停。
    /// </summary>
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;
        public TThreadOfHostPort() : base()
        {

            //每个周期实际的毫秒
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0) { FInterval = 0; }

        }

        protected override void Execute()
        {
            //第一次运行时，直接采集
            FStartTime = DateTime.Now;

            //精度不高
            FRecTickCount = Environment.TickCount;

            while (!ThreadTerminated)
            {
                // With FInterval 0 every pass of the loop runs a cycle.
                if ((Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    DoExecute(FStartTime);

                    FRecTickCount = Environment.TickCount;
                }

                //退出时，正常和debug模式的区别
                bool RunCondition = FInterval > 0;
                if (!RunCondition)
                {
                    RunCondition = G_DebugInfo.DebugTXRun;
                }

                if (RunCondition)
                {
                    Sleep(1);
                }

            }
        }


        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                // While paused, the thread keeps looping but reads nothing.
                if (!FOwner.PauseReadData)
                {
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ReadData(AStartTime);
                        // Checked after each channel, so a stop request ends the cycle without
                        // reading the remaining channels.
                        if (ThreadTerminated) { break; }

                    }
                }
            }
            catch (Exception E)
            {
                // An exception from one channel ends the cycle; the remaining channels wait for
                // the next one.
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + E.Message);
            }

        }

    }
}
