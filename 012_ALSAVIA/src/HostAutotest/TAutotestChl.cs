/*
 * Wraps one hardware channel for the automatic test. It owns a THostSEQProc that runs the
 * channel's script, and it sends start, on and stop commands to the bound THostChl. On each tick
 * it posts a progress slice, and once the script reports it is done it posts a stop request
 * carrying its device ID. BindHostChl must be called before DevID, StartTest or StopTest are used.
 */
using System;
using FenveDor;
using ALSAVIA.Host;
using ALSAVIA.UIHost.SEQ;

namespace ALSAVIA.HostAutotest
{
    class TAutotestChl
    {
        private THostChl FHostChl;
        public void BindHostChl(THostChl AChl)
        {
            this.FHostChl = AChl;
        }

        private THostSEQProc FSEQObj;
        public THostSEQProc SEQObj
        {
            get { return FSEQObj; }
        }

        public THostChl HostChl
        {
            get { return FHostChl; }
        }

        // 设备ID
        public TDevID DevID
        {
            get { return FHostChl.DevID; }
        }

        public void DoExecute(DateTime AStartTime)
        {
            // FTestRunning stays true after the script finishes; only StopTest clears it. The
            // finished runner sits in End, so later ticks report bFinish as false and the stop
            // request is posted only once.
            if (this.FTestRunning == true)
            {
                Boolean bFinish;
                this.FSEQObj.DoExecute(out bFinish);

                this.PostSlice();

                if (bFinish == true)
                {
                    this.PostWMStopTest();
                }
            }
        }

        public void PostWMStopTest()
        {
            TRXStopTest xs = new TRXStopTest();
            xs.DevID = this.DevID;
            TMyWMTransferDataHelper.PostMessageObject(xs);
        }

        private void PostSlice()
        {
            TAutotestChlSlice s = new TAutotestChlSlice();
            s.DevID = this.DevID;

            // This is the elapsed milliseconds since the shared start time, clamped at zero. With
            // a start at 10:00:02 and now at 10:00:00.5, the difference is -1500 and is posted as
            // 0; at 10:00:03.25 it is 1250.
            TimeSpan ts = DateTime.Now.Subtract(FTestStartTime);
            s.OnTime = ts.TotalMilliseconds;
            if (s.OnTime < 0)
                s.OnTime = 0;

            TMyWMTransferDataHelper.PostMessageObject(s);
        }

        private bool FTestRunning;
        public bool TestRunning
        {
            get { return FTestRunning; }
        }

        public void LoadXMScript(TSEQScripts ASEQ)
        {
            if (ASEQ == null)
                return;

            // The script runner is created once and reused by later loads; a null script leaves
            // the current one in place.
            if (this.FSEQObj == null)
            {
                this.FSEQObj = new THostSEQProc();
                this.FSEQObj.BindChl(this);          
            }

            this.FSEQObj.LoadXMScript(ASEQ);
        }


        private DateTime FTestStartTime;
        public bool StartTest(DateTime ABeginTime)
        {
            Boolean bRet = false;
            // Returns false without starting when no script is loaded or it has no steps. Setting
            // RunZT to Start makes the runner's next tick begin a new round.
            if (this.FSEQObj == null)
                return bRet;

            if (this.FSEQObj.XMList.Count == 0)
                return bRet;

            this.FHostChl.PutCmdStart();

            this.FTestStartTime = ABeginTime;
            this.FSEQObj.RunZT = THostXMRunZT.Start;

            this.FHostChl.PutAutoTestFlag(true);
            this.FHostChl.PutCmdON();

            this.FTestRunning = true;

            bRet = true;
            return bRet;
        }

        public void StopTest()
        {
            // The runner's own state is left as it is; it simply stops being stepped, because
            // DoExecute checks FTestRunning.
            this.FHostChl.PutCmdStop();
            this.FHostChl.PutAutoTestFlag(false);
            this.FTestRunning = false;
        }
    }
}
