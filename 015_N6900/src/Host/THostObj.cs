/*
 * Connects the host to its devices using port and channel records from the database, and passes
 * process and pause settings to every port. Connect first releases earlier objects and loads the
 * port table for the configured transfer mode. It then builds each port's channels from the
 * channel table and each channel's config, opens every port, reads device info and checks program
 * versions. Any failure or exception before the end leaves Connected false, and the finally block
 * closes all ports. Every channel is kept in ChlList, but only enabled ones join their port's own
 * list.
 */
using System;
using System.Linq;
using System.Data;
using FenveDor;
using N6900.APIInstrument;
using CPub;
using System.Collections.Concurrent;
using System.Windows.Forms;
using N6900.Config;

namespace N6900.Host
{
    class THostObj
    {
        /// <summary>
        /// Set to true only at the very end of a complete Connect. Disconnect sets it back to
        /// false.
        /// </summary>
        bool FConnected;
        THostPortList FPortList;
        THostChlList FChlList;
        /// <summary>
        /// Distinct port names, filled in Connect. A name shared by several ports appears once.
        /// </summary>
        TStringList FPortNameList;
        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

        /// <summary>
        /// Frees the channels and disposes the ports through ClearChl. FConnected is left as it is.
        /// </summary>
        public void Free()
        {
            this.ClearChl();
        }
        public bool Connected
        {
            get { return FConnected; }
        }

        public THostPortList PortList
        {
            get { return FPortList; }
        }
        public THostChlList ChlList
        {
            get { return FChlList; }
        }
        public TStringList PortNameList
        {
            get { return FPortNameList; }
        }
        #region 连接/断开连接
        /// <summary>
        /// Frees every channel before clearing the list and disposes every port, so objects from an
        /// earlier connection are released before Connect rebuilds them.
        /// </summary>
        private void ClearChl()
        {
            for (int k = 0; k < FChlList.Count; k++)
            {
                FChlList[k].Free();
            }
            FChlList.Clear();
            for (int k = 0; k < FPortList.Count; k++)
            {
                FPortList[k].Dispose();
            }
            FPortList.Clear();
            FPortNameList.Clear();
        }
        /// <summary>
        /// A call while already connected returns at once with an empty hint. On failure AHint
        /// holds the message and the method returns normally. Exceptions from the database or ports
        /// propagate after the finally block has closed the ports.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            if (this.Connected)
            {
                return;
            }
            ClearChl();
            int ATXMode = AfxAppConfig.GetTXMode();
            this._LoadPortConfig(ATXMode);
            if (FPortList.Count == 0)
            {
                AHint = LangMRs.THostObj_Connect;
                return;
            }
            for (int k = 0; k < FPortList.Count; k++)
            {
                if (FPortNameList.IndexOf(FPortList[k].PortName) < 0)
                {
                    FPortNameList.Add(FPortList[k].PortName);
                }
            }
            string ASQL;
            try
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];

                    // A channel belongs to the port whose NID matches its CardID. The row's NID
                    // becomes the channel's device ID and its Address becomes DevAddr.
                    ASQL = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(APort.NID);
                    foreach (DataRow RData in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(ASQL).Rows)
                    {
                        THostChl AChl = new THostChl();
                        AChl.FDevID = TDevID.MakeDevID(Convert.ToString(RData["NID"]), "");
                        AChl.DevAddr = Convert.ToInt32(RData["Address"]);
                        AChl.FOwnerPort = APort;
                        AChl.ProgVer = APort.ProgVer;
                        AChl.DevLX = APort.DevLX;
                        FChlList.Add(AChl);
                        // Config is loaded after the channel joins FChlList. Enabled decides only
                        // whether the channel also joins the port's list, so disabled channels
                        // stay in FChlList.
                        this._LoadConfig(AChl);
                        if (AChl.Enabled)
                        {
                            APort.ChlList.Add(AChl);
                        }
                    }
                }
                // Ports are opened only after all channels are attached. The first port that fails
                // ends the connect, and ports already opened are closed in finally.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    if (APort.OpenPort() < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail", APort.PortName, APort.LPOrBoudrate);
                        return;
                    }
                }
                // Device info is read for every channel in FChlList, enabled or not.
                for (int i = 0; i < FChlList.Count; i++)
                {
                    FChlList[i].ReadDevInfo();
                }
                // The first channel whose program version is too low stops the connect. The hint
                // gives its caption, its version and the version it needs.
                if (!AfxAppConfig.IgnoreVerCheck)
                {
                    for (int i = 0; i < FChlList.Count; i++)
                    {
                        var AChl = FChlList[i];
                        if (!AChl.CheckLowProgVer())
                        {
                            AHint = AChl.DevID.GetCaption() + "," + LangMRs.CheckProgVer1 + PubTypes.NewLines + LangMRs.CheckProgVer2 + AChl.ProgVer.ToString() + PubTypes.NewLines + LangMRs.CheckProgVer3 + AChl.LowPropVer().ToString();
                            return;
                        }
                    }
                }
                FConnected = true;
            }
            finally
            {
                if (!FConnected)
                {
                    this._CloseAllPort();
                }
            }
        }
        /// <summary>
        /// Only the first matching row is used. With no row, the channel's caption and FEnabled are
        /// left as they were.
        /// </summary>
        private void _LoadConfig(THostChl AChl)
        {
            string ASQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(ASQL);
            if (ATable.Rows.Count > 0)
            {
                FenveDor.DB.TField AField = new FenveDor.DB.TField();
                AField.PutData(ATable.Rows[0]);
                AChl.FDevID.PutCaption(AField.DBAsString("Caption"));
                AChl.FEnabled = AField.DBAsInteger("Enabled") != 0;
            }
            ATable.Dispose();
        }
        /// <summary>
        /// With ATXMode 1, each port takes the serial name, baud rate and check fields. Any other
        /// mode takes the LAN host and port and leaves ComCheck unset. ProgVer is parsed from
        /// M_version, with 1 passed to StrToFloatDef as the fallback.
        /// </summary>
        private void _LoadPortConfig(int ATXMode)
        {
            string ASQL = "select * from MC8K";
            DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(ASQL);
            FenveDor.DB.TField AField = new FenveDor.DB.TField();
            THostPort APort;
            string Ss;
            for (int i = 0; i < ATable.Rows.Count; i++)
            {
                APort = new THostPort();
                AField.PutData(ATable.Rows[i]);
                APort.TXMode = ATXMode;
                APort.NID = AField.DBAsString("NID");
                Ss = AField.DBAsString("M_version");
                APort.ProgVer = PublicSys.StrToFloatDef(Ss, 1);
                if (ATXMode == 1)
                {
                    APort.PortName = AField.DBAsString("ComName");
                    APort.LPOrBoudrate = AField.DBAsInteger("ComBoudrate");
                    APort.ComCheck = AField.DBAsInteger("ComCheck");
                }
                else
                {
                    APort.PortName = AField.DBAsString("LanHost");
                    APort.LPOrBoudrate = AField.DBAsInteger("LanPort");
                }
                APort.DefSysID = AField.DBAsInteger("SystemID");
                APort.DevLX = AField.DBAsString("DevLX");
                this.FPortList.Add(APort);
            }
            ATable.Dispose();
        }

        /// <summary>
        /// Ports are closed only when connected. Channels and ports stay in their lists until the
        /// next Connect or Free.
        /// </summary>
        public void Disconnect()
        {
            if (FConnected)
            {
                this._CloseAllPort();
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
        #endregion

        /// <summary>
        /// Returns false without touching ports when not connected. Otherwise every port's process
        /// is switched on and the method returns true.
        /// </summary>
        public bool StartProcess()
        {
            bool Result = false;
            if (!Connected)
            {
                return Result;
            }
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        /// <summary>
        /// Runs on every port even when not connected.
        /// </summary>
        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }
        /// <summary>
        /// Refreshes captions from MCConfigChl. A channel with no row keeps its current caption.
        /// </summary>
        public void UpdateChlName()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                var AChl = FChlList[i];
                string ASQL = "select * from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
                DataTable ATable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(ASQL);
                if (ATable.Rows.Count > 0)
                {
                    AChl.FDevID.PutCaption(Convert.ToString(ATable.Rows[0]["Caption"]));
                }
            }
        }
        #region 暂停命令
        /// <summary>
        /// PauseReadData is a plain flag, not a count, so one EndCmd resumes reading on every port
        /// even after several BeginCmd calls.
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
        #endregion
    }
}
