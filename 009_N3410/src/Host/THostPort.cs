/*
 * Owns one communication port, the channels on it and a background polling thread. OpenPort opens
 * a serial link when TXMode is 1 and a LAN link otherwise, using the configured properties.
 * SetProcess(true) starts TThreadOfHostPort, which every FInterval ms calls ReadData on each
 * channel of ChlList in order. SetProcess(false) aborts and drops the thread, and ClosePort is
 * skipped in debug mode.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CSTX;
using FenveDor;
using N3410.APIInstrument;

namespace N3410.Host
{
    /// <summary>
    /// The interval comes from GetSpeedCLK, and negative values are clamped to 0.
    /// </summary>
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOnwer;
        public TThreadOfHostPort()
        {
            this.FInterval = CPub.TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }

        protected override void Execute()
        {
            this.FStartTime = DateTime.Now;
            this.FRecTickCount = Environment.TickCount;
            while (this.ThreadTerminated == false)
            {
                // Example: with an interval of 100, a last mark of 5000 and a current tick of
                // 5100, a poll runs.
                if ((Environment.TickCount - this.FRecTickCount) >= this.FInterval)
                {
                    this.DoExecute(this.FStartTime);
                    // The mark is taken after the poll, so a 40 ms poll with a 100 ms interval
                    // gives roughly a 140 ms period.
                    this.FRecTickCount = Environment.TickCount;
                }

                // With a zero interval the loop runs without sleeping unless DebugTXRun is set.
                bool bSleep = this.FInterval > 0;
                if (!bSleep)
                {
                    bSleep = CPub.G_DebugInfo.DebugTXRun;
                }
                if (bSleep)
                {
                    this.Sleep(1);
                }
            }
        }

        /// <summary>
        /// All channels in one pass share a single SysTime. An exception from any channel ends the
        /// rest of that pass, and it is only logged, so the next pass tries again.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                DateTime dtSysTime = DateTime.Now;
                for (int i = 0; i < FOnwer.ChlList.Count; i++)
                {

                    FOnwer.ChlList[i].ReadData(this.FStartTime, dtSysTime);

                    if (this.ThreadTerminated)
                    {
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                CPub.G_DebugInfo.DebugOutputString("Thread Execute Exp=" + ex.Message);

            }

        }

    }

    class THostPort:IDisposable
    {
        List<THostPortTXCS> FTXCSList;

        private TNTXPort FPort;
        private THostChlList FChlList;

        private TThreadOfHostPort FProcess;

        private TDevID FDevID;

        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        /// <summary>
        /// Clears the TXCS list and frees the port; Dispose frees the port too.
        /// </summary>
        public void Free()
        {
            this.ClearTXCS();
            NTXPort.Free(false);
        }

        public TDevID DevID { get { return this.FDevID; } }

        public int TXMode { get; set; }
        public string PortName { get; set; }
        public int LPOrBoudrate { get; set; }
        public int ComCheck { get; set; }
        public int DefSysID { get; set; }

        public void Dispose()
        {
            this.FPort.Free(false);
        }

        /// <summary>
        /// Uses the same string for both arguments of MakeDevID.
        /// </summary>
        public void PutDevID(string ANID)
        {
            this.FDevID = TDevID.MakeDevID(ANID, ANID);
        }

        public THostChlList ChlList { get { return FChlList; } }
        public List<THostPortTXCS> TXCSList { get { return FTXCSList; } }
        public TNTXPort NTXPort { get { return FPort; } }

        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        public bool OpenPort()
        {
            if (TXMode == 1)
            {
                NTXPort.OpenCom(PortName, LPOrBoudrate, ComCheck, DefSysID);
            }
            else
            {
                NTXPort.OpenLan(PortName, LPOrBoudrate, DefSysID);
            }
            return NTXPort.Connected;
        }

        public void ClosePort()
        {
            // 如果的是调试模式时，不能关闭
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                return;
            }
            this.NTXPort.Close();
        }

        /// <summary>
        /// Starting is ignored while a thread exists. Stopping nulls the field, so a later start
        /// creates a new thread.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                if (this.FProcess!=null)
                {
                    return;
                }
                FProcess = new TThreadOfHostPort();
                FProcess.FOnwer = this;
                FProcess.Start();
            }
            else
            {
                if (this.FProcess != null)
                {
                    FProcess.Abort();
                    FProcess = null;
                }
            }

        }
    }
}
