/*
 * Worker loop that drives the test. It records its start time once, then repeatedly calls the
 * owner's DoExecute and sleeps SleepTime ms, or 50 ms when SleepTime is not positive, until it is
 * terminated. FOwner must be set before Start.
 */
using System;
using FenveDor;

namespace ALSAVIA.HostAutotest
{
    class TThreadOfHostXM : TCustomMyThread
    {
        public TAutotest FOwner;
        public int SleepTime { get; set; }

        protected override void Execute()
        {
            this.FStartTime = DateTime.Now;
            while (this.ThreadTerminated == false)
            {
                this.FOwner.DoExecute(this.FStartTime);

                if (this.SleepTime > 0)
                {
                    this.Sleep(this.SleepTime);
                }
                else
                {
                    this.Sleep(50);
                }
            }
        }
    }
}
