/*
 * Represents one communication port, serial or network, together with its channels and polling
 * thread. OpenPort closes any earlier connection, refuses to open when no channel is enabled, then
 * opens a serial or LAN connection depending on FTXMode. SetProcess starts or stops the
 * TThreadOfHostPort that polls ChlList through this port's shared TNTXPort. PutInput writes the
 * input register under the all-address ID rather than through any channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using CPub;
using CPubN611.APIInstrument;

namespace N61100.Host
{
    // 端口类
    ///<summary>档位表</summary>
    internal struct THostPortTXCS
    {
        public String CardID { get; set; }
    }
    internal class THostPort
    {
        /// <summary>串口资源</summary>
        private TNTXPort FPort;
        /// <summary>档位集合</summary>
        public System.Collections.Generic.List<THostPortTXCS> FTXCSList;
        /// <summary>1.串口; 其他.网口</summary>
        public Int32 FTXMode;        //1.串口; 其他.网口
        /// <summary>波特率--或者IP尾部地址</summary>
        public Int32 FLPOrBoudrate;
        public Int32 FComCheck;     //.串口校验类型
        public Int32 FDefSysID;     //默认系统ID
        /// <summary>通道集合</summary>
        private THostChlList FChlList;
        /// <summary>执行线程</summary>
        private TThreadOfHostPort FProcess;

        /// <summary>所有地址</summary>
        const Int32 C_AllSysID = 255;

        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();

            FTXCSList = new List<THostPortTXCS>();
        }
        public void Free()
        {
            // The setting list is cleared and the port freed. The channels in ChlList are left as
            // they are.
            ClearTXCS();
            FPort.Free(false);
        }
        /// <summary>端口资源</summary>
        public TNTXPort NTXPort
        {
            get { return FPort; }
        }
        /// <summary>档位中文名,如COM1,IP地址. 网口时，COM1需要COM1@M</summary>
        public String PortName { get; set; }
        /// <summary>通道集合</summary>
        public THostChlList ChlList
        {
            get { return FChlList; }
        }
        /// <summary>清空档位信息</summary>
        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }
        /// <summary>档位是否有效</summary>
        private Boolean ChlIsEnabled()
        {
            Boolean rAns = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    rAns = true;
                    return rAns;
                }
            }
            return rAns;
        }
        /// <summary>打开端口</summary>
        public int OpenPort()
        {
            // Closing first makes OpenPort safe to call again for a reopen.
            ClosePort();
            // 档位是否有效?
            if (!ChlIsEnabled())
            {
                // Return codes: 10 means no enabled channel (the port stays closed), -1 means the
                // open did not connect, and 1 means connected.
                return 10;
            }
            // FTXMode 1 opens serial with the rate and check type. Any other value opens LAN,
            // passing FLPOrBoudrate and the default system ID.
            if (FTXMode == 1)
            {
                this.NTXPort.OpenCom(this.PortName, this.FLPOrBoudrate, this.FComCheck, this.FDefSysID);
            }
            else
            {
                this.NTXPort.OpenLan(this.PortName, FLPOrBoudrate, FDefSysID);
            }
            if (!NTXPort.Connected)
            {
                return -1;
            }

            return 1;
        }
        /// <summary>关闭端口</summary>
        public void ClosePort()
        {
            this.NTXPort.Close();
        }
        /// <summary>开启/关闭端口工作线程</summary>
        public void SetProcess(Boolean Active) 
        {
            if (Active)
            {
                // Starting twice does nothing, and the running thread is kept.
                if (FProcess != null) return;
                FProcess = new TThreadOfHostPort();
                // FOwner must be set before Start, because the thread reads FOwner on its first
                // cycle.
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                // Stopping aborts the thread and clears the reference, so a later SetProcess(true)
                // creates a fresh one.
                if (FProcess != null) FProcess.Abort();
                FProcess = null;
            }
        }

        /// <summary> 2020-2-11 暂停该端口读工作(删除当前设备，需要暂停读取才能使用CloseNull)</summary>
        public bool PauseReadData { get; set; }

        //====================================命令实现=======================
        public void PutInput(int AValue)
        {
            // Locks with C_AllSysID instead of a channel's FSysID and writes register 2 at once.
            // This bypasses each channel's fast queue and error flag.
            this.NTXPort.LockOP(C_AllSysID);
            try
            {
                this.NTXPort.WriteInteger(2, AValue);
            }
            finally
            {
                this.NTXPort.UnlockOP();
            }
        }
    }
}
