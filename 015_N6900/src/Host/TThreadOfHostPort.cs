/*
 * Polls all channels of one host port on a background thread. Execute loops until termination, and
 * each time the interval has elapsed it runs DoExecute. DoExecute calls ReadData on every channel
 * of the owner port, in list order. FOwner must be set before Start, as THostPort.SetProcess does.
 */
using System;
using System.Threading;

using FenveDor;
using CPub;
using N6900.APIInstrument;


namespace N6900.Host
{
    /// <summary>
    /// 处理数据采集的线程
    /// </summary>
    class TThreadOfHostPort: TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort():base()
        {
            // Compared against Environment.TickCount, so the interval is in milliseconds. Negative
            // values are clamped to 0, which starts a pass as soon as the previous one ends.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }

        protected override void  Execute()
        {
            this.FStartTime = DateTime.Now;
            this.FRecTickCount = Environment.TickCount;
            bool IsSleep;
            while (!this.ThreadTerminated)
            {
                if (System.Environment.TickCount - this.FRecTickCount >= this.FInterval)
                {                       
                    DoExecute(this.FStartTime);
                    // The mark is taken after the pass, so the interval runs from the end of one
                    // pass. Example: with an interval of 500 and a 120 ms pass, passes start about
                    // 620 ms apart.
                    this.FRecTickCount = System.Environment.TickCount;
                }
                //线程挂起1ms，重新判断。
                IsSleep = this.FInterval > 0;
                // With interval 0 outside debug mode there is no sleep, so the loop polls without
                // pause.
                if (!IsSleep)
                {
                    IsSleep = G_DebugInfo.DebugTXRun;
                }
                if (IsSleep)
                {
                    this.Sleep(1);
                }
            }
        }

        public void DoExecute(DateTime AStartTime)
        {
            try{
                if(!this.FOwner.PauseReadData)
                {
                    for(int i=0; i<this.FOwner.ChlList.Count; i++)
                    {
                        this.FOwner.ChlList[i].ReadData(AStartTime);
                        if ((this.ThreadTerminated))
                        {
                            break;
                        }
                    }
                }
            }catch(Exception E){
                // The exception ends the current pass but is only written to debug output, so the
                // thread keeps polling.
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + E.Message);
            }
        }
    }
}
