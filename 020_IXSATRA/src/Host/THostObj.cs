using System;
using System.Data;
using System.Data.SQLite;
using CPub;
using CPub.LangV2;
using FenveDor;

namespace IXSATRA.Host
{
    /// <summary>
    /// 设备接口层: builds the ports and channels from the device configuration (MC8KIP, MC8K,
    /// MC8KChl, MCConfigChl), opens them, runs one poll thread per port and pauses the polls
    /// around commands (BeginCmd/EndCmd).
    /// </summary>
    internal class THostObj
    {
        /// <summary>
        /// Set only at the end of a Connect that got through every step; the finally block in
        /// Connect closes all ports while this stays false.
        /// </summary>
        private bool FConnected;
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
        /// Channels are dropped before their ports are freed.
        /// </summary>
        private void ClearChl()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
                FPortList[i].Free();
            }
            FPortList.Clear();
        }

        /// <summary>
        /// Builds a port per MC8KIP row, a channel per MC8KChl row of its cards, opens every port
        /// and loads the device configuration. On failure AHint holds the reason and any opened
        /// ports are closed again.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            if (Connected)
            {
                return;
            }
            // TXMode 1 opens PortName as a COM port; any other value as a LAN host.
            int ATXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);
            ClearChl();

            DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KIP");
            foreach (DataRow ARow in ATable.Rows)
            {
                string AHost = Convert.ToString(ARow["LanHost"]);
                if (!string.IsNullOrEmpty(AHost))
                {
                    THostPort APort = new THostPort();
                    FPortList.Add(APort);
                    APort.TXMode = ATXMode;
                    APort.PortName = AHost;
                    APort.LPOrBoudrate = Convert.ToInt32(ARow["LanPort"]);
                    _LoadTXCSPort(APort);
                }
            }
            ATable.Dispose();
            if (FPortList.Count == 0)
            {
                AHint = CommonRs.C_ConnectNoneDev;
                return;
            }
            try
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    for (int n = 0; n < APort.FTXCSList.Count; n++)
                    {
                        string ACardID = APort.FTXCSList[n].CardID;
                        ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KChl where CardID=@CardID", new SQLiteParameter("@CardID", ACardID));
                        foreach (DataRow ARow in ATable.Rows)
                        {
                            THostChl AChl = new THostChl();
                            FChlList.Add(AChl);
                            AChl.FDevID = TDevID.MakeDevID(Convert.ToString(ARow["NID"]), "");
                            AChl.FDevAddr = Convert.ToInt32(ARow["Address"]);
                            AChl.FOwnerPort = APort;
                            _LoadTXCSChl(AChl, ACardID);
                            APort.ChlList.Add(AChl);
                        }
                        ATable.Dispose();
                    }
                }
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    // 10 (no enabled channel) is not an error; a negative result aborts.
                    if (APort.OpenPort() < 0)
                    {
                        AHint = string.Format("[{0},{1}]", APort.PortName, APort.LPOrBoudrate) + PubTypes.NewLines + CommonRs.C_ConnectFailed;
                        return;
                    }
                }
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].LoadDevConfig();
                }
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].LoadDevConfig();
                    FChlList[i].PutCheckPDConfig();
                    FChlList[i].LoadSEQFile();
                }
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
        /// Limits come from the card's MC8K row; Enabled and the caption from MCConfigChl. With no
        /// row the channel keeps its defaults.
        /// </summary>
        private void _LoadTXCSChl(THostChl AChl, string ACardID)
        {
            DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where NID=@NID", new SQLiteParameter("@NID", ACardID));
            if (ATable.Rows.Count > 0)
            {
                DataRow ARow = ATable.Rows[0];
                AChl.FSysID = Convert.ToInt32(ARow["SystemID"]);
                AChl.FVRange.Max = PublicSys.ToFloatDef(ARow["M_V"], 0);
                AChl.FVRange.Min = PublicSys.ToFloatDef(ARow["M_VMin"], 0);
                AChl.FIRange.Max = PublicSys.ToFloatDef(ARow["M_I"], 0);
                AChl.FIRange.Min = PublicSys.ToFloatDef(ARow["M_IMin"], 0);
                AChl.FPRange.Max = PublicSys.ToFloatDef(ARow["M_P"], 0);
                AChl.FPRange.Min = PublicSys.ToFloatDef(ARow["M_PMin"], 0);
                AChl.FRRange.Max = PublicSys.ToFloatDef(ARow["M_R"], 0);
                AChl.FRRange.Min = PublicSys.ToFloatDef(ARow["M_RMin"], 0);
                AChl.FRatedV = PublicSys.ToFloatDef(ARow["M_RatedV"], 0);
                AChl.FRatedA = PublicSys.ToFloatDef(ARow["M_RatedA"], 0);
                AChl.FRatedP = PublicSys.ToFloatDef(ARow["M_RatedP"], 0);
            }
            ATable.Dispose();
            ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", AChl.DevID.NID));
            if (ATable.Rows.Count > 0)
            {
                DataRow ARow = ATable.Rows[0];
                AChl.Enabled = Convert.ToInt32(ARow["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(ARow["Caption"]));
            }
            ATable.Dispose();
        }

        /// <summary>
        /// Every MC8K row with the port's host and port adds one card; the system ID and ComCheck
        /// of the port come from the first row.
        /// </summary>
        private void _LoadTXCSPort(THostPort APort)
        {
            int ACount = 0;
            DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K where LanHost=@LanHost and LanPort=@LanPort", new SQLiteParameter("@LanHost", APort.PortName), new SQLiteParameter("@LanPort", APort.LPOrBoudrate));
            foreach (DataRow ARow in ATable.Rows)
            {
                THostPortTXCS ATXCS = new THostPortTXCS();
                ATXCS.CardID = Convert.ToString(ARow["NID"]);
                if (ACount == 0)
                {
                    APort.FDefSysID = Convert.ToInt32(ARow["SystemID"]);
                    APort.FComCheck = Convert.ToInt32(ARow["ComCheck"]);
                }
                APort.FTXCSList.Add(ATXCS);
                ACount++;
            }
            ATable.Dispose();
        }

        public void Disconnect()
        {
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
        /// Starts one poll thread per port; false and nothing started when not connected.
        /// </summary>
        public bool StartProcess()
        {
            if (!Connected)
            {
                return false;
            }
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        public void UpdateChlName()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                THostChl AChl = FChlList[i];
                DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select Caption from MCConfigChl where ChlNID=@ChlNID", new SQLiteParameter("@ChlNID", AChl.DevID.NID));
                if (ATable.Rows.Count > 0)
                {
                    AChl.FDevID.PutCaption(Convert.ToString(ATable.Rows[0]["Caption"]));
                }
                ATable.Dispose();
            }
        }

        /// <summary>
        /// Poll threads skip their reads while paused, so commands sent between BeginCmd and
        /// EndCmd do not mix with data reads on the same port.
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
}
