/*
 * Owns a single communication port, the channels that share it, and the polling thread that reads
 * them. OpenPort closes any earlier connection and then opens a LAN connection with the stored
 * name, baud-or-port value and default system ID. SetProcess starts or aborts the thread, which
 * calls each channel's ReadData in turn unless PauseReadData is set. The channels reach the port
 * through this object's NTXPort and serialise access with its lock.
 */
using System;
using System.Collections.Generic;
using CPub;
using CPub.Host;
using CSTX;
using N6140.APIInstrument;
using FenveDor;

namespace N6140.Host
{
    struct THostPortTXCS
    {
        public string CardID { get; set; }
        public double Ver { get; set; }
    }
    /// <summary>
    /// Holds the port, the list of its channels, the TXCS list and at most one polling thread.
    /// </summary>
    class THostPort
    {
        public List<THostPortTXCS> FTXCSList;
        private TNTXPort FNTXPort;
        private THostChlList FChlList;

        //================
        private TThreadOfHostPort FProcess;

        #region 创建/释放--------------------------------
        public THostPort()
        {
            FNTXPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        /// <summary>
        /// Empties the TXCS list, then releases the port.
        /// </summary>
        public void Free()
        {
            ClearTXCS();
            NTXPort.Free(false);
        }
        #endregion

        public TNTXPort NTXPort
        {
            get { return FNTXPort; }
        }

        public int FLPOrBoudrate
        {
            get;
            set;
        }

        public int FDefSysID
        {
            get;
            set;
        }

        public String PortName
        {
            get;
            set;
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
            bool vRetValue;
            vRetValue = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    vRetValue = true;
                    break;
                }
                    
            }
            return vRetValue;
        }

        /// <summary>
        /// Returns 10 when no channel is enabled, without opening anything. It returns -1 when the
        /// connection attempt does not report Connected, and 1 when it succeeds.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled())
            {
                return 10;
            }
            NTXPort.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            if (!NTXPort.Connected)
                return -1;
            return 1;
        }

        public void ClosePort()
        {
            // In a debug run the port is left open.
            if (!G_DebugInfo.DebugTXRun)
                NTXPort.Close();
        }

        public void SetProcess(bool Active)
        {
            if (Active)
            {
                // A second activation while a thread already exists does nothing, so only one
                // thread polls the port at a time.
                if (FProcess != null)
                    return;
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                // FProcess is cleared here, so a later SetProcess(true) starts a new
                // thread.
                if (FProcess != null)
                {
                    FProcess.Abort();
                    FProcess = null;
                }

            }
        }

        public bool PauseReadData
        {
            get;
            set;
        }
    }
}
