/*
 * Polls one host port in a loop until terminated. Every FInterval ticks it runs DoExecute, which
 * first runs queued commands and pauses 10 ticks if any were run, then reads each channel in
 * order. With interval 0 outside debug mode, the loop never sleeps.
 */
using System;
using FenveDor;
using N8330.APIInstrument;
using CPub;
namespace N8330.Host
{
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;
        public TThreadOfHostPort()
        {
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0) FInterval = 0;
        }
        override protected void Execute()
        {
            FStartTime = DateTime.Now;
            FRecTickCount = Environment.TickCount;

            while (!ThreadTerminated)
            {
                // Integer subtraction of TickCount values still gives the elapsed time after
                // TickCount wraps, because C# arithmetic is unchecked by default.
                if ((Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                bool tmp = (FInterval > 0);
                if (!tmp) tmp = G_DebugInfo.DebugTXRun;
                if (tmp)
                {
                    Sleep(1);
                }
            }
        }

        public void DoExecute(DateTime AStartTime)
        {
            if (FOwner.DoCmd()) Sleep(10);
            for (int i=0;i<FOwner.ChlList.Count;i++)
            {
                FOwner.ChlList[i].ReadData(AStartTime);
                if (ThreadTerminated) break;
            }
         }
     }
}
