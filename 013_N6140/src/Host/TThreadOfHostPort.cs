/*
 * Polls one host port on a background thread.
 */
using System;
using CPub;
using FenveDor;

namespace N6140.Host
{
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;
        //
        public TThreadOfHostPort()
        {
            // The interval is clamped to be at least 0, and it is compared in milliseconds against
            // Environment.TickCount.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
                FInterval = 0;
        }

        protected override void Execute()
        {
            // The start time is fixed once and passed to every poll.
            FStartTime = DateTime.Now;
            FRecTickCount = Environment.TickCount;
            while (!ThreadTerminated)
            {
                // The subtraction gives elapsed milliseconds even across the TickCount wrap.
                if ((Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                // With an interval of 0 outside a debug run, the loop never sleeps and polls back
                // to back.
                if (FInterval > 0 || G_DebugInfo.DebugTXRun)
                    Sleep(1);
            }
        }

        /// <summary>
        /// Reads the channels in list order and stops mid-list if the thread is told to terminate.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            if (!FOwner.PauseReadData)
            {
                for (int i = 0; i < FOwner.ChlList.Count; i++)
                {
                    FOwner.ChlList[i].ReadData(AStartTime);
                    if (ThreadTerminated)
                        break;
                }
            }
        }


    }
}
