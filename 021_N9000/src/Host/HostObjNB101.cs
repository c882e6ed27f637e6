/*
 * Connects to NB101 devices using database tables. It reads the MC8KIP rows whose DevLX is NB101
 * into THostPort objects. For each port it loads its cards from MC8K and each card's channels from
 * MC8KChl, then opens every port and loads device config, first for the ports and then for the
 * channels. If Connect leaves the try block without setting FConnected, its finally closes every
 * port. Once connected, StartProcess gives each port one polling thread. That thread runs
 * ThreadFastOnOff and then ReadData on the port's channels, and skips both while BeginCmd has set
 * PauseReadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using FenveDor;
using CPub;
using CPub.LangV2;

namespace N9000.Host
{
    //control port for NB101 device
    class THostObj
    {
        /// <summary>
        /// Set only as the last step of a Connect that succeeds, and cleared by Disconnect.
        /// </summary>
        bool FConnected;
        /// <summary>
        /// Ports owned by this object; ClearChl disposes them.
        /// </summary>
        THostPortList FPortList;
        /// <summary>
        /// Flat list of every channel across all ports; each channel is also held in its owner
        /// port's ChlList.
        /// </summary>
        THostChlList FChlList;
        /// <summary>
        /// Distinct PortName (LanHost) values taken from FPortList.
        /// </summary>
        TStringList FPortNameList;
        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

        /// <summary>
        /// Only calls ClearChl; it does not reset FConnected.
        /// </summary>
        public void Free()
        {
            ClearChl();
        }

        public bool Connected
        {
            get
            {
                return FConnected;
            }
        }

        public THostChlList ChlList
        {
            get
            {
                return FChlList;
            }
        }

        public TStringList PortNameList
        {
            get
            {
                return FPortNameList;
            }
        }

        /// <summary>
        /// Empties the channel list, disposes each port (which clears its card list and frees its
        /// TNTXPort), then empties the port and name lists, so a new Connect rebuilds everything
        /// from the database.
        /// </summary>
        void ClearChl()
        {
            FChlList.Clear();
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].Dispose();
            }
            FPortList.Clear();
            FPortNameList.Clear();
        }

        public void Connect(out string AHint)
        {
            AHint = "";
            // An existing connection is kept as is and the hint stays empty.
            if (Connected)
                return;
            ClearChl();
            //------------------------------------------------------------------
            string sqlStr = "";
            sqlStr = "select * from MC8KIP where DevLX=" + TDmDB.QuotedStr("NB101");
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr);
            // One port per row with a non-empty LanHost, so duplicate rows give duplicate ports.
            foreach (DataRow row in dataTable.Rows)
            {
                string host = Convert.ToString(row["LanHost"]);
                if (host != "")
                {
                    THostPort hostPort = new THostPort();
                    FPortList.Add(hostPort);
                    hostPort.PortName = host;
                    // FTXMode is not assigned here, so it keeps its default 0 and OpenPort takes
                    // the OpenLan branch with this value as the LAN port.
                    hostPort.FLPOrBoudrate = Convert.ToInt32(row["LanPort"]);
                    // Fills the port's card list and its default SystemID and ComCheck from the
                    // matching MC8K rows.
                    _LoadTXCSPort(hostPort);
                }
            }
            dataTable.Dispose();
            // -----------------------
            if (FPortList.Count == 0)
            {
                // This return comes before the try block, so no ports were opened and nothing
                // needs closing.
                AHint = CommonRs.C_ConnectNoneDev;
                return;
            }
            //将端口口名称提取出来用于串口通讯控制器
            for (int i = 0; i < FPortList.Count; i++)
            {
                // IndexOf removes duplicates: ports HostA:502 and HostA:503 add only one name,
                // HostA.
                if (FPortNameList.IndexOf(FPortList[i].PortName) < 0)
                    FPortNameList.Add(FPortList[i].PortName);
            }
            //--------------------------------------------------------------------------
            try
            {
                string sHint = null;
                // _CheckProgVer always returns true; a false result would return inside the try,
                // and the finally would close the ports.
                if (!_CheckProgVer(out sHint))
                {
                    AHint = sHint;
                    return;
                }
                // Channels must be built before the ports are opened, because OpenPort checks the
                // Enabled flags in each port's ChlList.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort hostPort = FPortList[i];
                    for (int n = 0; n < hostPort.FTXCSList.Count; n++)
                    {
                        string sCardID = hostPort.FTXCSList[n].CardID;
                        sqlStr = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(sCardID);
                        foreach (DataRow row in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr).Rows)
                        {
                            THostChlNB101 chl = new THostChlNB101();
                            FChlList.Add(chl);
                            // The DevID is made from the NID with an empty second argument;
                            // Address is the channel's device address on its port.
                            chl.FDevID = TDevID.MakeDevID(Convert.ToString(row["NID"]), "");
                            chl.FDevAddr = Convert.ToInt32(row["Address"]);
                            chl.FOwnerPort = hostPort;
                            chl.DevLX = Convert.ToString(row["DevLX"]);
                            // Loads the card's ranges and rated values, plus Enabled and Caption
                            // from MCConfigChl, before the channel joins its port's list.
                            _LoadTXCSChl(chl, sCardID);
                            hostPort.ChlList.Add(chl);
                        }
                    }
                }
                //------------------------------------------------------------------
               for (int i = 0; i < FPortList.Count; i++)
               {
                    THostPort hostPort = FPortList[i];
                    // Only a negative result aborts. A port with no enabled channel returns 10,
                    // stays closed and counts as success.
                    if (hostPort.OpenPort() < 0)
                    {
                        // For example "[Port:HostA,502], connection fail"; ports already opened
                        // are closed by the finally.
                        AHint = string.Format("[Port:{0},{1}], connection fail", hostPort.PortName, hostPort.FLPOrBoudrate);
                        return;
                    }
                }
                // Port config runs after every port is open and before the channel config; it may
                // set IsTXBoardTestDelay on channels.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].LoadDevConfig();
                }
                //------------------------------------------------------------------
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].LoadDevConfig();
                }
                // Setting this last means any early return or exception above leaves it false, so
                // the finally closes all ports. Exceptions still propagate to the caller.
                FConnected = true;
            }
            finally
            {
                if (!FConnected)
                {
                    _CloseAllPort();
                }
            }
        }

        /// <summary>
        /// Takes the first MC8K row for the card and the first MCConfigChl row for the channel; a
        /// missing row leaves those fields unchanged. ToFloatDef turns values it cannot read into
        /// 0.
        /// </summary>
        void _LoadTXCSChl(THostChlNB101 AChl, string ACardID)
        {
            string sqlStr = "";
            sqlStr = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr);
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                AChl.FSysID = Convert.ToInt32(row["SystemID"]);
                AChl.FVRange.Max = PublicSys.ToFloatDef(row["M_V"], 0);
                AChl.FVRange.Min = PublicSys.ToFloatDef(row["M_VMin"], 0);
                AChl.FIRange.Max = PublicSys.ToFloatDef(row["M_I"], 0);
                AChl.FIRange.Min = PublicSys.ToFloatDef(row["M_IMin"], 0);
                AChl.FPRange.Max = PublicSys.ToFloatDef(row["M_P"], 0);
                AChl.FPRange.Min = PublicSys.ToFloatDef(row["M_PMin"], 0);
                AChl.FRRange.Max = PublicSys.ToFloatDef(row["M_R"], 0);
                AChl.FRRange.Min = PublicSys.ToFloatDef(row["M_RMin"], 0);
                AChl.FRatedV = PublicSys.ToFloatDef(row["M_RatedV"], 0);
                AChl.FRatedA = PublicSys.ToFloatDef(row["M_RatedA"], 0);
                AChl.FRatedP = PublicSys.ToFloatDef(row["M_RatedP"], 0);
            }
            dataTable.Dispose();
            //------------------------------------------------------------------
            sqlStr = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr);
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                // Any nonzero integer counts as enabled.
                AChl.FEnabled = Convert.ToInt32(row["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(row["Caption"]));
            }
            dataTable.Dispose();
        }

        /// <summary>
        /// Adds one card entry per MC8K row matching both host and port. Only the first row (count
        /// 0) sets FDefSysID and FComCheck, so with three cards on one port, the first row's
        /// SystemID becomes the port default.
        /// </summary>
        void _LoadTXCSPort(THostPort APort)
        {
            int count = 0;
            string sqlStr = "";
            sqlStr = "select * from MC8K where LanHost=" + TDmDB.QuotedStr(APort.PortName) + " and LanPort=" + APort.FLPOrBoudrate.ToString();
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr);
            foreach (DataRow row in dataTable.Rows)
            {
                THostPortTXCS txcsInfo = new THostPortTXCS();
                txcsInfo.CardID = Convert.ToString(row["NID"]);
                if (count == 0)
                {
                    APort.FDefSysID = Convert.ToInt32(row["SystemID"]);
                    APort.FComCheck = Convert.ToInt32(row["ComCheck"]);
                }
                APort.FTXCSList.Add(txcsInfo);
                count++;
            }
            dataTable.Dispose();
        }

        /// <summary>
        /// Always succeeds with an empty hint.
        /// </summary>
        bool _CheckProgVer(out string AHint)
        {
            AHint = "";
            return true;
        }

        /// <summary>
        /// Closes the ports only when connected; the flag is cleared either way.
        /// </summary>
        public void Disconnect()
        {
            if (FConnected)
            {
                _CloseAllPort();
            }
            FConnected = false;
        }

        void _CloseAllPort()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].ClosePort();
            }
        }

        /// <summary>
        /// Returns false when not connected. Otherwise it asks each port for a polling thread;
        /// ports that already have one keep it.
        /// </summary>
        public bool StartProcess()
        {
            bool bRes = false;
            if (Connected == false)
            {
                return bRes;
            }
            //-------------------------
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        /// <summary>
        /// Aborts and drops each port's thread, whatever the connection state.
        /// </summary>
        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }
        /// <summary>
        /// Re-reads every channel's caption; a channel with no MCConfigChl row keeps its current
        /// caption.
        /// </summary>
        public void UpdateChlName()
        {
            string sqlStr = "";
            for (int i = 0; i < FChlList.Count; i++)
            {
                TCustomHostChl chl = FChlList[i];
                sqlStr = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(chl.DevID.NID);
                DataTable dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr);
                if (dt.Rows.Count > 0)
                    chl.FDevID.PutCaption(Convert.ToString(dt.Rows[0]["Caption"]));
            }
        }
        /// <summary>
        /// Case-insensitive match done by lowering both sides; with no channels the result is
        /// false.
        /// </summary>
        public bool HasDevLX(string ADevLX)
        {
            bool bHasIt = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].DevLX.ToLower() == ADevLX.ToLower())
                {
                    bHasIt = true;
                    break;
                }
            }
            return bHasIt;
        }

        /// <summary>
        /// Pauses reading on every port; the polling threads skip a whole cycle while this is set.
        /// Pair each call with EndCmd.
        /// </summary>
        public void BeginCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = true;
            }
        }

        public void EndCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = false;
            }
        }
    }

    /// <summary>
    /// Per-port polling thread; FOwner must be assigned before Start, and SetProcess does this.
    /// </summary>
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;
        public TThreadOfHostPort()
        {
            // Minimum milliseconds between polling cycles; a negative setting is clamped to 0.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }

        #region 进程处理
        /// <summary>
        /// Runs a cycle once FInterval ms have passed since the previous cycle ended. For example,
        /// with an interval of 100, a cycle that ends at tick 1030 lets the next one start at 1130
        /// or later. With an interval of 0 it loops without sleeping unless DebugTXRun is set.
        /// </summary>
        protected override void Execute()
        {
            FStartTime = DateTime.Now;
            FRecTickCount = Environment.TickCount;
            while (!ThreadTerminated)
            {
                if (Environment.TickCount - FRecTickCount >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = Environment.TickCount;
                }
                if (FInterval > 0 || G_DebugInfo.DebugTXRun)
                {
                    Sleep(1);
                }
            }
        }

        /// <summary>
        /// Runs every channel's ThreadFastOnOff before any ReadData, and checks for termination
        /// after each channel. Exceptions are logged and swallowed, so the thread tries again next
        /// cycle.
        /// </summary>
        public void DoExecute(DateTime AStartTime)
        {
            try
            {
                if (!FOwner.PauseReadData)
                {
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        TCustomHostChl chl = FOwner.ChlList[i];
                        if (chl is THostChlNB101)
                        {
                            (chl as THostChlNB101).ThreadFastOnOff();
                        }
                        if (ThreadTerminated)
                            break;
                    }
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ReadData(AStartTime);
                        if (ThreadTerminated)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + ex.Message);
            }
        }
        #endregion
    
    }


    /// <summary>
    /// One card attached to a port, identified by its MC8K NID.
    /// </summary>
    struct THostPortTXCS
    {
        public string CardID { get; set; }
    }

    /// <summary>
    /// Owns the TNTXPort connection, its card list, its channel list and an optional polling
    /// thread.
    /// </summary>
    class THostPort:IDisposable
    {
        private N9000.APIInstrument.TNTXPort FNTXPort;
        public List<THostPortTXCS> FTXCSList;

        /// <summary>
        /// 1 opens a serial link (FLPOrBoudrate used as the baud rate, with FComCheck); any other
        /// value opens LAN (FLPOrBoudrate used as the port).
        /// </summary>
        public int FTXMode;
        public int FLPOrBoudrate;
        public int FComCheck;
        public int FDefSysID;
        private THostChlList FChlList;
        private TThreadOfHostPort FProcess;
        public THostPort()
        {
            FNTXPort = new N9000.APIInstrument.TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        /// <summary>
        /// Clears the card list and frees the TNTXPort with false; it does not touch the polling
        /// thread.
        /// </summary>
        public void Dispose()
        {
            ClearTXCS();
            NTXPort.Free(false);
        }

        public N9000.APIInstrument.TNTXPort NTXPort
        {
            get
            {
                return FNTXPort;
            }
        }

        public String PortName
        {
            get;
            set;
        }

        public THostChlList ChlList
        {
            get
            {
                return FChlList;
            }
        }

        void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        /// <summary>
        /// True if at least one channel is enabled; an empty list gives false.
        /// </summary>
        bool ChlIsEnabled()
        {
            bool bRes = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    bRes = true;
                    break;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Returns 10 when no channel is enabled (the port is left closed), 1 when NTXPort reports
        /// connected, and -1 otherwise. It closes first, so it can be called again on an open port.
        /// </summary>
        public int OpenPort() 
        {
            int iRes = 0;
            ClosePort();
            if (!ChlIsEnabled())
            {
                return 10;
            }
            if (FTXMode == 1)
            {
                NTXPort.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else
            {
                NTXPort.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            }
            //------------------------------------------------------------------
            if (NTXPort.Connected)
            {
                iRes = 1;
            }
            else
            {
                iRes = -1;
            }
            //------------------------------------------------------------------
            return iRes;
        }

        public void ClosePort()
        {
            NTXPort.Close();
        }

        /// <summary>
        /// Starting is ignored if a thread already exists; stopping aborts the thread and clears
        /// the reference so a later start creates a new one.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                if (FProcess != null)
                    return;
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
            }
        }
        /// <summary>
        /// Read by the polling thread at the start of every cycle.
        /// </summary>
        public bool PauseReadData { get; set; }

        #region DevConfig

        /// <summary>
        /// Called by THostObj.Connect after OpenPort.
        /// </summary>
        public void LoadDevConfig()
        {
            _NB108_2();
        }
       
        //判断固件寄存器，开启延迟检测
        private void _NB108_2()
        {
            // Runs only when G_AppGlobal.IsN83524 is true; otherwise the channels keep their delay
            // flag.
            if (!G_AppGlobal.IsN83524())
            {
                return;
            }
            N9000.APIInstrument.TNTXPort xp = FNTXPort;
            // The lock is held for the whole read sequence and released in the finally, even if a
            // read throws.
            xp.LockOP(0);
            try
            {
                // Needs firmware version 1.12 or later for register 2, and register 2 must exist.
                // The value read from it sets the delay flag on every NB101 channel of this port:
                // 1 turns it on, any other value turns it off.
                if (xp.ReadFirmwareVER(2) >= 1.12 && xp.RegAddrExist(2))
                {
                     int dataTemp = 0;
                     xp.ReadInteger(2, out dataTemp);
                     for (int iChl = 0; iChl < FChlList.Count; iChl++)
                     {
                         if (FChlList[iChl] is THostChlNB101)
                         {
                             (FChlList[iChl] as THostChlNB101).IsTXBoardTestDelay = dataTemp == 1;
                         }
                     }
                }
            }
            finally
            {
                xp.UnlockOP();
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain list type used for a THostObj's ports.
    /// </summary>
    class THostPortList : List<THostPort>
    {

    }
}
