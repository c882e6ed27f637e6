/*
 * Owns one serial or LAN connection, the channels behind it and a locked queue of channel
 * commands. Callers enqueue through AddCmd via THostChl's PutCmd methods. The background thread
 * started by SetProcess(true) drains the queue with DoCmd and then polls each channel. OpenPort
 * and ClosePort manage the connection, and ClosePort also discards pending commands.
 */
using System.Collections.Generic;

using CPub;
using CSTX;
using ALSAVIA.APIInstrument;
using ALSAVIA.Config;
using FenveDor;

namespace ALSAVIA.Host
{
    struct THostPortTXCS
    {
        public string CardID { get; set; }
        public double Ver { get; set; }
    }

    class THostPort
    {
        private TNTXPort FPort;
        public List<THostPortTXCS> FTXCSList;

        private THostChlCmdList FCmdList;

        /// <summary>
        /// In OpenPort, 1 selects a serial link and any other value selects a LAN link.
        /// </summary>
        public int FTXMode;
        /// <summary>
        /// Passed as the second argument to OpenCom or OpenLan, depending on FTXMode.
        /// </summary>
        public int FLPOrBoudrate;
        public int FComCheck;
        public int FDefSysID;

        private THostChlList FChlList;
        private TThreadOfHostPort FProcess;

        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
            FCmdList = new THostChlCmdList();
            FTXCSList = new List<THostPortTXCS>();
        }

        /// <summary>
        /// Clears the TXCS list and frees the port object; FProcess is not touched here.
        /// </summary>
        public void Free()
        {
            ClearTXCS();
            Port.Free(false);
        }

        public TNTXPort Port
        {
            get { return FPort; }
        }

        public string PortName
        {
            get;set;
        }

        public THostChlList ChlList
        {
            get { return FChlList; }
        }
        
        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        /// <summary>
        /// Returns true as soon as one channel is enabled, and false for an empty list.
        /// </summary>
        private bool ChlIsEnabled()
        {
            bool vR = false;
            for (int i = 0; i < FChlList.Count; i++) {
                if (FChlList[i].Enabled) {
                    vR = true;
                    return vR;
                }
            }
            return vR;
        }

        /// <summary>
        /// Closes first, then returns 10 when no channel is enabled, -1 when the port did not
        /// connect and 1 on success. Outside DebugTXRun, the close also empties the command queue,
        /// so reopening discards pending commands.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled()) return 10; // 没有可用通道		

            if (FTXMode == 1)
            {
                Port.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else
            {
                Port.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            }
            if (!Port.Connected) return -1;

            return 1;
        }

        public void ClosePort()
        {
            // In DebugTXRun, the port stays open and queued commands are kept.
            if (G_DebugInfo.DebugTXRun) return;

            Port.Close();
            ClearCmdList();

        }

        /// <summary>
        /// A repeated true does nothing while a thread exists. False aborts the thread and clears
        /// the reference, so a later true starts a new one.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                if (FProcess != null) return;
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                if (FProcess != null)
                {
                    FProcess.Abort();
                    FProcess = null;
                }
                return;
            }
            
        }

        /// <summary>
        /// When true, the thread still runs DoCmd but skips all channel reads.
        /// </summary>
        public bool PauseReadData { get; set; }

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

        /// <summary>
        /// The queue is touched only under FCmdList's lock, so this can be called from any thread.
        /// </summary>
        public void AddCmd(THostChlCmdItem ACmd)
        {
            FCmdList.Lock();
            try { 
                FCmdList.List.Enqueue(ACmd);
            }
            finally
            {
                FCmdList.Unlock();
            }
        }

        /// <summary>
        /// The Count test outside the lock is repeated inside it before Dequeue, because
        /// ClearCmdList on another thread may empty the queue between the two. Each command runs
        /// outside the lock, so AddCmd callers are not blocked during device I/O. Commands whose
        /// DevID has no channel are dropped.
        /// </summary>
        public bool DoCmd()
        {
            bool vR = false;

            bool vChanged = false;
            while (FCmdList.List.Count > 0)
            {
                THostChlCmdItem vCmd;

                FCmdList.Lock();
                try
                {
                    if (FCmdList.List.Count == 0) break;
                    vCmd = FCmdList.List.Dequeue();
                }
                finally
                {
                    FCmdList.Unlock();
                }

                THostChl vObj = FChlList.FindItem(vCmd.DevID);
                if (vObj != null) {
                    __PutCmd(vCmd, vObj, ref vChanged);
                }
            }

            // __PutCmd resets vChanged on every call, so the result tells whether the last command
            // handled had one of the five known codes.
            if (vChanged)
            {
                vR = true;
            }
            return vR;
        }

        private void __PutCmd(THostChlCmdItem ACmd, THostChl AChl, ref bool ADo)
        { 
            // Stop and OFF both call PutDevON(0); an unknown code leaves ADo false.
            ADo = false;

            switch (ACmd.Cmd)
            {
                case THostChl.CCmdStart:
                {
                    AChl.PutDevInit();
                    ADo = true;
                    break;
                }

                case THostChl.CCmdStop:
                {
                    AChl.PutDevON(0);
                    ADo = true;
                    break;
                }

                case THostChl.CCmdON:
                {
                    AChl.PutDevON(1);
                    ADo = true;
                    break;
                }

                case THostChl.CCmdOFF:
                {
                    AChl.PutDevON(0);
                    ADo = true;
                    break;
                }

                case THostChl.CCmdCCSet:
                {
                    AChl.PutDevSetting(ACmd.SetU, ACmd.SetI);
                    ADo = true;
                    break;
                }
            }
        }
    }

    class THostPortList : List<THostPort>
    {
        
    }
}
