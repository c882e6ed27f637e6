/*
 * Owns one communication port and its channel list. OpenPort connects over serial or LAN with the
 * stored settings. SetProcess starts or stops a single polling thread, which reads ChlList and
 * PauseReadData from this object. Each channel reaches the port through its FOwnerPort.
 */
using System;

using N6900.APIInstrument;
using FenveDor;
using CSTX;

namespace N6900.Host
{
   /// <summary>
   /// Host的通讯口类
   /// </summary>
   class THostPort:IDisposable
    {
        TNTXPort FNTXPort;
        THostChlList FChlList;
        TThreadOfHostPort FProcess;

        public THostPort()
            : base()
        {
            FNTXPort = new TNTXPort();
            FChlList = new THostChlList();
        }
        public string NID { get; set; }
        public double ProgVer { get; set; }
        public int TXMode { get; set; }//串口还是LAN口 1或0
        public string PortName { get; set; }//串口或者IP地址
        public int LPOrBoudrate { get; set; }//波特率或者IP端口号
        public int ComCheck { get; set; }
        public int DefSysID { get; set; }
        public string DevLX { get; set; }//N6900,N7900

        #region Dispose接口实现
        public void Dispose()
        {
            this.FNTXPort.Free(false);
        }
        #endregion

        public TNTXPort NTXPort
        {
            get { return this.FNTXPort; }
        }
        
        public THostChlList ChlList
        {
            get { return this.FChlList; }
        }

        bool ChlIsEnabled()
        {
            bool Result = false;
            for (int i = 0; i < this.FChlList.Count; i++)
            {
               if (this.FChlList[i].Enabled)
               {
                   Result = true;
                   return Result;
               }
            }
            return Result;
        }


        /// <summary>
        /// Any earlier connection is closed first, so calling this again reopens the port. Returns
        /// 10 when no channel is enabled, leaving the port closed. Returns -1 when connecting
        /// fails, -2 when the self check fails with the port still open, and 1 on success.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled())
            {
                return 10;
            }
            // TXMode 1 opens a serial port using LPOrBoudrate as baud rate. Any other value opens
            // LAN, with PortName as the address and LPOrBoudrate as the port number.
            if (TXMode == 1)
            {
                FNTXPort.OpenCom(PortName,LPOrBoudrate,ComCheck,DefSysID);
            }
            else
            {
                FNTXPort.OpenLan(PortName, LPOrBoudrate, DefSysID);
            }
            if (!FNTXPort.Connected)
            {
                return -1;
            }
            if (!this.FNTXPort.CheckSelf())
            {
                return -2;
            }
            return 1;
        }

        public void ClosePort()
        {
            FNTXPort.Close();
        }

        /// <summary>
        /// Activating while a thread exists keeps that thread. Deactivating aborts it and drops the
        /// reference, so a later activation starts a fresh one.
        /// </summary>
        public void SetProcess(Boolean Active)
        {
            if (Active)
            {
                if (this.FProcess != null)
                {
                    return;
                }
                this.FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                this.FProcess.Start();
            }
            else
            {
                if (this.FProcess != null)
                {
                    this.FProcess.Abort();
                }
                this.FProcess = null;
            }
        }

        public Boolean PauseReadData { get; set; }
    }
}
