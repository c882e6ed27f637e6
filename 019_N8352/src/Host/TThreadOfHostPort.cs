/*
 * Polls a host port on its own thread. Execute calls DoExecute once FInterval milliseconds have
 * passed since the last run, measured with Environment.TickCount. Each run first applies every
 * channel's queued fast ON/OFF and then reads every channel's data, so switches are handled before
 * the reads of the same cycle. Nothing is done while FOwner.PauseReadData is set.
 */
using System;
using CPub;
using FenveDor;

namespace N8352.Host
{
    /// <summary>
    /// 端口采集线程: per cycle, the queued fast ON/OFF switches of all channels, then ReadData.
    /// </summary>
    internal class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;
        public TThreadOfHostPort()
        {
            // A negative speed setting is clamped to 0, which makes DoExecute run on every pass of
            // the loop.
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
                // FRecTickCount is taken after DoExecute returns, so the interval counts from the
                // end of a run: with FInterval 100 and a 30 ms run, runs start about 130 ms apart.
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                // With FInterval 0 and DebugTXRun off, the loop runs with no sleep between passes.
                if (FInterval > 0 || G_DebugInfo.DebugTXRun)
                {
                    Sleep(1);
                }
            }
        }

        /// <summary>
        /// Errors are logged and swallowed so the thread keeps polling.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                if (!FOwner.PauseReadData)
                {
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ThreadFastOnOff();
                        // Termination is checked after each channel, so a stop does not wait for
                        // the rest of the list.
                        if (ThreadTerminated)
                            break;
                    }
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ReadData(AStartTime);
                        if (ThreadTerminated)
                            break;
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
