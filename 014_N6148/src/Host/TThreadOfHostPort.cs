/*
 * Polling thread for one THostPort. Once every FInterval ticks it calls ReadData on each of the
 * owner's channels, passing the time the thread started. When the interval is 0 and debug run is
 * off, the loop runs without sleeping.
 */
namespace N6148.Host
{
    using System;
    using FenveDor;
    using CPub;

    internal class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOnwer;
        public TThreadOfHostPort()
        {
            // A negative interval from GetSpeedCLK is clamped to 0, which means polling on every
            // pass of the loop.
            FInterval = TAppPublic.GetSpeedCLK();
            if(FInterval < 0)
            {
                FInterval = 0;
            }
        }

        protected override void Execute()
        {
            this.FStartTime = DateTime.Now;
            bool ok = false;
            this.FRecTickCount = Environment.TickCount;
            while(!ThreadTerminated)
            {
                if(Environment.TickCount - this.FRecTickCount >= FInterval)
                {
                    for(int i = 0; i < this.FOnwer.HostChannels.Count; i++)
                    {
                        this.FOnwer.HostChannels[i].ReadData(this.FStartTime);
                        if(ThreadTerminated)
                        {
                            break;
                        }
                    }
                    this.FRecTickCount = Environment.TickCount;
                }

                ok = FInterval > 0;
                if(!ok)
                {
                    ok = G_DebugInfo.DebugTXRun;
                }
                if(ok)
                {
                    Sleep(1);
                }
            }
        }
    }
}
