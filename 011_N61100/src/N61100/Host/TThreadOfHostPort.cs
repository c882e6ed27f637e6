/*
 * Runs the polling thread for one port. On each interval it first sends any queued fast on/off
 * value for every channel, then reads data from every channel. It repeats until the thread is
 * terminated, unless the owner's PauseReadData is set.
 */
using System;


using CPub;
using FenveDor;

namespace N61100.Host
{
    internal class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort()
        {
            // FInterval is compared against Environment.TickCount differences, so it is in
            // milliseconds. A negative speed becomes 0, which means a cycle runs on every loop
            // pass.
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
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    // Every cycle passes the same FStartTime, which is captured once when the
                    // thread starts.
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                // FInterval 大于0或仿真时, Sleep(1) 减少CPU占用;
                if (FInterval > 0 || G_DebugInfo.DebugTXRun)
                { 
                    Sleep(1); // 时间分片
                }
            }
        }
        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                if (!FOwner.PauseReadData)  // 2020-2-11 暂停该端口读工作
                {
                    // 执行所有通道的快速开关
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ThreadFastOnOff();
                        if (this.ThreadTerminated)
                        {
                            break;
                        }
                    }
                    // 执行所有通道的信息请求，并向窗口发送报文主题;
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        // Each read is checked against ThreadTerminated, so a stop request ends
                        // the channel loop early.
                        FOwner.ChlList[i].ReadData(AStartTime);
                        if (this.ThreadTerminated)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so one failed cycle does not end the
                // Execute loop.
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + ex.Message);
            }
        }

    }
}
