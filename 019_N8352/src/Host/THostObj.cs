/*
 * Builds the instrument's ports and channels from database tables, opens them and runs one polling
 * thread per port. Connect clears any earlier build, turns every MC8KIP row with a host into a
 * port, gives each port its cards from MC8K, and gives each card its channels from MC8KChl with
 * limits from MC8K and settings from MCConfigChl. It then opens the ports and loads the port
 * config, then the channel config, and only then marks itself connected. StartProcess and
 * StopProcess start and stop the port threads, and BeginCmd and EndCmd pause and resume their
 * reads around commands.
 */
using System;
using System.Data;
using System.Data.SQLite;
using CPub;
using CPub.LangV2;
using FenveDor;

namespace N8352.Host
{
    /// <summary>
    /// 主机对象: the ports of MC8KIP, the channels of their cards (MC8KChl), connect and the
    /// polling threads.
    /// </summary>
    internal class THostObj
    {
        /// <summary>
        /// Set only at the end of a Connect that got through every step; the finally block in
        /// Connect closes all ports while this stays false.
        /// </summary>
        private bool FConnected;
        /// <summary>
        /// Each channel object sits both in FChlList, across all ports, and in the ChlList of the
        /// port that owns it.
        /// </summary>
        private THostPortList FPortList;
        private THostChlList FChlList;

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
        }

        public void Free()
        {
            ClearChl();
        }

        public bool Connected
        {
            get { return FConnected; }
        }

        public THostChlList ChlList
        {
            get { return FChlList; }
        }

        public THostPortList PortList
        {
            get { return FPortList; }
        }

        /// <summary>
        /// Each port is freed, which clears its card list and frees its communication object,
        /// before the port list is emptied.
        /// </summary>
        private void ClearChl()
        {
            FChlList.Clear();
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].Free();
            }
            FPortList.Clear();
        }

        /// <summary>
        /// Builds ports from MC8KIP, then channels per card, opens every port and loads device
        /// config. On failure AHint holds the reason and any opened ports are closed again.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            // A call while connected returns with an empty hint and keeps the current ports and
            // channels.
            if (Connected)
                return;
            // Rebuilding from empty keeps a reconnect after Disconnect from adding the same ports
            // and channels twice.
            ClearChl();
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KIP");
            foreach (DataRow row in dataTable.Rows)
            {
                string host = Convert.ToString(row["LanHost"]);
                // A row with an empty host adds no port.
                if (host != "")
                {
                    THostPort hostPort = new THostPort();
                    FPortList.Add(hostPort);
                    hostPort.PortName = host;
                    // FTXMode is not set here and keeps its default of 0, so OpenPort takes the
                    // LAN branch for these ports.
                    hostPort.FLPOrBoudrate = Convert.ToInt32(row["LanPort"]);
                    _LoadTXCSPort(hostPort);
                }
            }
            dataTable.Dispose();
            // Nothing is open yet when this returns, so the early exit before the try block needs
            // no cleanup.
            if (FPortList.Count == 0)
            {
                AHint = CommonRs.C_ConnectNoneDev;
                return;
            }
            try
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort hostPort = FPortList[i];
                    for (int n = 0; n < hostPort.FTXCSList.Count; n++)
                    {
                        string sCardID = hostPort.FTXCSList[n].CardID;
                        string sqlStr = "select * from MC8KChl where CardID=@CardID";
                        foreach (DataRow row in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr, new SQLiteParameter("@CardID", sCardID)).Rows)
                        {
                            THostChl chl = new THostChl();
                            FChlList.Add(chl);
                            // The NID must be set before _LoadTXCSChl, which looks up MCConfigChl
                            // by DevID.NID.
                            chl.FDevID = TDevID.MakeDevID(Convert.ToString(row["NID"]), "");
                            chl.FDevAddr = Convert.ToInt32(row["Address"]);
                            chl.FOwnerPort = hostPort;
                            _LoadTXCSChl(chl, sCardID);
                            hostPort.ChlList.Add(chl);
                        }
                    }
                }
                // Every channel is built before any port opens, because OpenPort checks its
                // ChlList for an enabled channel and returns 10 without connecting if it finds
                // none.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort hostPort = FPortList[i];
                    // 10 (no enabled channel on the port) is not a failure.
                    if (hostPort.OpenPort() < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail", hostPort.PortName, hostPort.FLPOrBoudrate);
                        // The first port that fails ends Connect; the finally block then closes
                        // every port, including those opened earlier in this loop.
                        return;
                    }
                }
                // Port config runs before channel config; on the N83524 variant it copies the
                // test-delay board flag onto each channel of the port.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].LoadDevConfig();
                }
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].LoadDevConfig();
                }
                // An exception from a query or a config load leaves this flag false and goes on to
                // the caller after the finally block has closed the ports.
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
        /// System ID, limits and ratings from the card's MC8K row (missing values give 0); Enabled
        /// and the caption from MCConfigChl.
        /// </summary>
        private void _LoadTXCSChl(THostChl AChl, string ACardID)
        {
            string sqlStr = "select * from MC8K where NID=@NID";
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr, new SQLiteParameter("@NID", ACardID));
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                // SystemID goes through Convert.ToInt32 and throws on a value it cannot convert,
                // while the limit and rating fields use ToFloatDef and fall back to 0.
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
            sqlStr = "select * from MCConfigChl where ChlNID=@ChlNID";
            dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr, new SQLiteParameter("@ChlNID", AChl.DevID.NID));
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                // Any nonzero Enabled value counts as enabled; without a MCConfigChl row, Enabled
                // and the caption are left unchanged.
                AChl.FEnabled = Convert.ToInt32(row["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(row["Caption"]));
            }
            dataTable.Dispose();
        }

        /// <summary>
        /// Every MC8K row with the port's host and port adds one card; system ID and ComCheck come
        /// from the first row.
        /// </summary>
        private void _LoadTXCSPort(THostPort APort)
        {
            int count = 0;
            string sqlStr = "select * from MC8K where LanHost=@LanHost and LanPort=@LanPort";
            // The lookup matches the port's host and port number, so several MC8K rows on the same
            // LAN endpoint become cards of one port.
            DataTable dataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr, new SQLiteParameter("@LanHost", APort.PortName), new SQLiteParameter("@LanPort", APort.FLPOrBoudrate));
            foreach (DataRow row in dataTable.Rows)
            {
                THostPortTXCS txcsInfo = new THostPortTXCS();
                txcsInfo.CardID = Convert.ToString(row["NID"]);
                // Only the first matching row sets the port's default system ID and check value;
                // later rows on the same endpoint add cards only.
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

        public void Disconnect()
        {
            // Ports are closed only when connected; polling threads are not touched here and are
            // stopped by StopProcess.
            if (FConnected)
            {
                _CloseAllPort();
            }
            FConnected = false;
        }

        private void _CloseAllPort()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].ClosePort();
            }
        }

        /// <summary>
        /// Starts one polling thread per port; false when not connected.
        /// </summary>
        public bool StartProcess()
        {
            if (!Connected)
            {
                return false;
            }
            for (int i = 0; i < FPortList.Count; i++)
            {
                // SetProcess(true) does nothing on a port that already has a thread, so calling
                // StartProcess again does not start a second thread.
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        public void StopProcess()
        {
            // Runs whether or not connected; ports without a thread are skipped by
            // SetProcess(false).
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        public void UpdateChlName()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                THostChl chl = FChlList[i];
                string sqlStr = "select Caption from MCConfigChl Where ChlNID=@ChlNID";
                DataTable dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sqlStr, new SQLiteParameter("@ChlNID", chl.DevID.NID));
                // A channel without a MCConfigChl row keeps its current caption.
                if (dt.Rows.Count > 0)
                    chl.FDevID.PutCaption(Convert.ToString(dt.Rows[0]["Caption"]));
            }
        }

        /// <summary>
        /// Polling threads skip their reads while paused, so commands sent between BeginCmd and
        /// EndCmd do not mix with data reads on the same port.
        /// </summary>
        public void BeginCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = true;
            }
        }

        /// <summary>
        /// Every port's flag is cleared whatever was set before, so with nested BeginCmd calls the
        /// first EndCmd already lets reads resume.
        /// </summary>
        public void EndCmd()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].PauseReadData = false;
            }
        }

        /// <summary>
        /// 是否显示 DVM: some channel has DVM enabled.
        /// </summary>
        public bool IsVisibleDVM()
        {
            // Returns at the first channel with DVM enabled; with no channels the result is false.
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].GetDVMEnabled())
                    return true;
            }
            return false;
        }
    }
}
