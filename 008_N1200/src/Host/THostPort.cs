/*
 * Represents one acquisition card reached over LAN: it owns the connection object, the channel
 * list, the data reader and, while running, one reading thread. The connection settings are filled
 * in from the database before OpenPort is called, and CardID is the NID of FDevID, so FDevID must
 * be set first. LoadDevConfig may raise the stored version from the firmware, and that version
 * decides whether ReadData also checks the OV registers.
 */
namespace N1200.Host
{
    using System.Collections.Generic;
    using CPub;
    using FenveDor;
    using N1200.APIInstrument;

    class THostPort
    {
        private CSTX.TTXCSPort FNTXPort;
        private TThreadOfHostPort FProcess;
        private THostReadData FReadObj;
        public TDevID FDevID;
        private THostChlList FChlList;
        public double FPropVer;

        public THostPort() : base()
        {
            FNTXPort = new TNTXPort();
            FChlList = new THostChlList();
            FReadObj = new THostReadData();
            FReadObj.PutOnwer(this);
            // A digit count of 3 is used when the Device section of the ini file does not give
            // one.
            Vxsw = PublicSys.ReadIniInt("Device", "Vxsw", 3);
            Axsw = PublicSys.ReadIniInt("Device", "Axsw", 3);
        }

        public string PortName
        { get; set; }
        public int LanPort
        { get; set; }
        public int SysID
        { get; set; }
        public TDevID DevID
        {
            get { return FDevID; }
        }
        public int CapValueLB
        { get; set; }
        public int Vxsw 
        { get; set; }
        public int Axsw
        { get; set; }

        public string CardID
        {
            get { return FDevID.NID; }
        }
        public CSTX.TTXCSPort NTXPort
        {
            get { return FNTXPort; }
        }
        public THostReadData RCore
        {
            get { return FReadObj; }
        }
        public THostChlList ChlList
        {
            get { return FChlList; }
        }

        public bool Enabled
        {
            // A port counts as enabled only if it has at least one channel.
            get { return FChlList.Count > 0; }
        }

        public void Free()
        {
            if(FNTXPort != null)
            {
                FNTXPort.Free();
            }
        }
        public bool CapOV { get; set; }

        public bool OpenPort()
        {
            // Success is judged from the connection state after the open call, not from a return
            // value.
            FNTXPort.OpenLan(PortName, LanPort, SysID);
            return FNTXPort.Connected;
        }

        public void ClosePort()
        {
            FNTXPort.Close();
        }

        public void LockPort()
        {
            // The null-conditional calls skip locking and unlocking when there is no port object.
            FNTXPort?.LockOP(SysID);
        }

        public void UnlockPort()
        {
            FNTXPort?.UnlockOP();
        }

        public void ClearDevError()
        {
            //清除底压; 软件开始时清除,以确认驱动正常工作
            if(FNTXPort.Connected)
            {
                // Register 1219 is written with 0 only on a live connection; the channel flags are
                // cleared in either case.
                FNTXPort.WriteInteger(1219, 0);
            }
            ClearChlOV();
        }

        public void ClearChlOV()
        {
            //清除所有通道底压标志
            for(int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].OV = false;
            }
        }

        public void SetProcess(bool Active)
        {
            if (Active)
            {
                // A second start does nothing while a thread exists.
                if (FProcess != null)
                    return;
                FProcess = new TThreadOfHostPort();
                FProcess.FOnwer = this;
                FProcess.Start();
                return;
            }
            if (FProcess != null)
            {
                // Stopping sets the thread's terminate flag and aborts the thread; FProcess is
                // cleared so that a later SetProcess(true) starts a fresh thread.
                FProcess.Abort();
                FProcess = null;
            }
        }

        public double PropVer
        {
            get { return FPropVer; }
        }

        public void LoadDevConfig()
        {
            //读取硬件版本
            double LTmpVer = NTXPort.ReadFirmwareVER(2);
            // The version can only go up: a firmware value lower than the database value is
            // ignored.
            if(LTmpVer > FPropVer)
            {
                FPropVer = LTmpVer;
            }
        }

        public bool EnabledLimitV()
        {
            //启用底压监视
            if (G_DebugInfo.DebugTXRun)
                return true;
            // Example: version 1.5 from the database gives false, while 1.6 read from the firmware
            // gives true; debug run mode turns it on regardless of version.
            return PropVer > 1.51;
        }
    }

    class THostPortList : List<THostPort>
    {
        public THostPortList() : base()
        {
        }
    }
}
