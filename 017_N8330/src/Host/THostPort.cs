/*
 * Owns one communication port, its channels and a locked command queue. OpenPort connects over COM
 * when FTXMode is 1 and over LAN otherwise, but only if some channel is enabled. SetProcess starts
 * or stops the polling thread, which calls DoCmd to drain queued commands and then polls each
 * channel. ClosePort also clears the queue, so commands queued before a reopen are lost.
 */
using System.Collections.Generic;
using N8330.APIInstrument;
using CPubBattery;
using CPub;
namespace N8330.Host
{
    //一个COM/LAN口
    struct THostPortTXCS
    {
        public string CardID { get; set; }
    }
    class THostPort
    {
        private TNTXPort FPort;
        private TThreadOfHostPort FProcess;
        private List<THostPortTXCS> FTXCSList;
        //指令队列
        private THostChlCmdList FCmdList;
        //通道
        private THostChlList FChlList;
        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
            FCmdList = new THostChlCmdList();
        }
        public void Free()
        {
            this.ClearTXCS();
            this.FPort.Free(false);
        }
        public int FTXMode { get; set; }                            //如1'tm COM, 2'tm LAN
        public int FLPOrBoudrate { get; set; }
        public int FComCheck { get; set; }
        public int FDefSysID { get; set; }
        public TNTXPort Port { get { return FPort; } }          //USB/COM/LAN
        //串口
        public List<THostPortTXCS> TXCSList { get { return FTXCSList; } }
        //port
        public string PortName { get; set; }
        //通道
        public THostChlList ChlList { get { return FChlList; } }
        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }
        //通道是否可用
        private bool ChlIsEnabled()
        {
            bool ret = false;
            for (int i=0;i<FChlList.Count;i++)
            {
                if (FChlList[i].Enabled)
                {
                    ret = true;
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns 10 when no channel is enabled, -1 when the connection failed and 1 on success;
        /// any existing connection is closed first.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled()) return 10;
            if (FTXMode == 1) FPort.OpenCom(PortName, FLPOrBoudrate, FComCheck,FDefSysID);
            else FPort.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            if ((!FPort.Connected)) return -1;
            return 1;
        }
        public void ClosePort()
        {
            // In debug mode, neither the port nor the command queue is touched.
            if (G_DebugInfo.DebugTXRun) return;
            FPort.Close();

            this.ClearCmdList();         //清除指令
        }
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                // A second activation while the thread exists does nothing.
                if (FProcess != null) return;
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                // FProcess is cleared after abort, so a later SetProcess(true) starts
                // a new thread.
                if (FProcess != null) { FProcess.Abort(); FProcess = null; }
            }
        }
        protected void ClearCmdList()
        {
            if (FCmdList != null)
            {
                FCmdList.Lock();
                try
                {
                    FCmdList.Clear();
                }
                finally
                {
                    FCmdList.Unlock();
                }
            }
        }
        public void AddCmd(THostChlCmdItem ACmd)
        {
            FCmdList.Lock();
            try
            {
                FCmdList.List.Enqueue(ACmd);
            }
            finally
            {
                FCmdList.Unlock();
            }
        }
        public bool DoCmd()
        {
            bool ret = false;
            bool adoret = false;
            // The count is checked without the lock, but each dequeue is locked. Commands added
            // during the loop are also run before it exits.
            while (FCmdList.List.Count > 0)
            {
                THostChlCmdItem obj;
                THostChl chl;
                FCmdList.Lock();
                try
                {
                    obj = FCmdList.List.Dequeue();
                }
                finally
                {
                    FCmdList.Unlock();
                }
                chl = FChlList.FindItem(obj.DevID);
                // Commands whose device caption matches no channel are discarded.
                if (chl != null)
                {
                    this._PutCmd(obj, chl, ref adoret);
                }
            }
            // _PutCmd resets its flag on each call, so the result reflects only the last command
            // actually passed to it; an unknown command code yields false.
            if (adoret) ret = true;
            return ret;
        }
        private void _PutCmd(THostChlCmdItem ACmd, THostChl AChl, ref bool ADo)
        {
            ADo = false;
            switch (ACmd.Cmd)
            {
                case THostChl.C_AOP_ON:
                    this._DevON(AChl);
                    ADo = true;
                    break;
                case THostChl.C_AOP_OFF:
                    this._DevOFF(AChl);
                    ADo = true;
                    break;
                case THostChl.C_AOP_SetVI:
                    this._DevPutSet(AChl, ACmd.SetU, ACmd.SetI, ACmd.ARange);
                    ADo = true;
                    break;
            }
        }
        private void _DevON(THostChl AChl)
        {
            AChl.PutInput(1);
        }
        private void _DevOFF(THostChl AChl)
        {
            AChl.PutInput(0);
        }
        private void _DevPutSet(THostChl AChl, double AU, double AI, int ARange)
        {
            AChl.LockPort();
            try
            {
                string err;
                // The range is written whenever ARange is 0 or more. The first failed write stops
                // the sequence, so a failed voltage write leaves the current unwritten.
                if ((ARange >= 0) && (!AChl.WriteInt(THostChl.C_RCA_DLRange, ARange, out err))) return;
                if (!AChl.WriteFloat(THostChl.C_RCA_VSet, AU, out err)) return;
                AChl.WriteFloat(THostChl.C_RCA_ISet, AI, out err);
            }
            finally
            {
                AChl.UnlockPort();
            }
        }
    }
}
