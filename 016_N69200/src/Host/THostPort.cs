/*
 * Holds one connection's settings, the TNTXPort that carries them and the channels behind that
 * port. OpenPort opens it by COM or LAN according to TXMode and reports the outcome as a code.
 * SetProcess starts or stops the single polling thread that reads every channel through this
 * object. Dispose frees the port.
 */
using CPub;
using CSTX;
using System;
using System.Collections.Generic;
using N69200.APIInstrument;

namespace N69200.Host
{
    /// <summary>
    /// 端口对象类
    /// </summary>
    internal class THostPort : IDisposable
    {
        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
        }

        /// <summary>
        /// 标识，串口|Lanip
        /// </summary>
        public string NID { get; set; }

        /// <summary>
        /// 通讯方式，1：COM ，2：LAN
        /// </summary>
        public int TXMode { get; set; }

        public string PortName
        {
            get;
            set;
        }

        /// <summary>
        /// 波特率或lanport
        /// </summary>
        public int LPOrBoudrate { get; set; }

        /// <summary>
        /// 校验
        /// </summary>
        public int ComCheck { get; set; }

        public int DefSysID { get; set; }

        public void Dispose()
        {
            FPort.Free(false);
        }

        public TNTXPort NTXPort => FPort;

        public THostChlList ChlList => FChlList;

        private bool ChlIsEnabled()
        {
            bool result = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Always closes first. Returns 10 when no channel is enabled, -1 when the connection did
        /// not come up, -2 when the self-check fails and 1 on success. Any TXMode other than 1
        /// opens over LAN.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled())
            {
                return 10;
            }
            if (TXMode == 1)
            {
                FPort.OpenCom(PortName, LPOrBoudrate, ComCheck, DefSysID);
            }
            else
            {
                FPort.OpenLan(PortName, LPOrBoudrate, DefSysID);
            }
            if (!FPort.Connected)
            {
                return -1;
            }
            if (!FPort.CheckSelf())
            {
                return -2;
            }
            return 1;
        }

        public void ClosePort()
        {
            FPort.Close();
        }

        /// <summary>
        /// At most one thread exists per port, so a second activation does nothing. Deactivation
        /// aborts the thread and drops it, so the next activation starts a new one.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                if (FProcess != null)
                {
                    return;
                }
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
                return;
            }
            FProcess?.Abort();
            FProcess = null;
        }

        /// <summary>
        /// true是：外部暂停数据读取
        /// </summary>
        public bool PauseReadData
        {
            get;
            set;
        }

        private TNTXPort FPort;

        private THostChlList FChlList;

        private TThreadOfHostPort FProcess;
    }

    /// <summary>
    /// 硬件端口集合对象管理类
    /// </summary>
    internal class THostPortList : List<THostPort>
    {
    }
}
