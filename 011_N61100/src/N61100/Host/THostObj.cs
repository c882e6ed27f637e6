/*
 * Builds and drives the set of host ports and channels from database tables. Connect reads the
 * port rows, groups cards into THostPort objects, creates a THostChl for each channel row, and
 * then opens every port and reads each channel's device info, marking the object connected only if
 * all of that succeeds. Channels sit both in FChlList and in their owning port's ChlList. After
 * connecting, StartProcess and StopProcess switch port processing, BeginCmd and EndCmd pause and
 * resume reading around commands, and Disconnect closes the ports while keeping the lists until
 * Free or the next Connect.
 */
using CPub;
using CPub.Host;
using CPubN611.APIInstrument;
using FenveDor;
using LangV2 = CPub.LangV2;

namespace N61100.Host
{
    class THostObj
    {
        /// <summary>
        /// Set only at the end of a successful Connect and cleared by Disconnect.
        /// </summary>
        bool FConnected;
        THostPortList FPortList;
        THostChlList FChlList;
        /// <summary>
        /// Distinct port names, one entry even when several ports share a name.
        /// </summary>
        TStringList FPortNameList;

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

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

        #region
        public double GetChlVer()
        {
            // Highest program version across all channels, never below 1. For example, versions
            // 1.2 and 2.0 give 2.0, a single 0.5 gives 1, and an empty list gives 1.
            double rsSoftVer = 1;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].ProgVer > rsSoftVer)
                {
                    rsSoftVer = FChlList[i].ProgVer;
                }
            }
            return rsSoftVer;
        }

        private void ClearChl()
        {
            // Frees channels first and then ports, and empties all three lists, so a later Connect
            // starts from nothing.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].Free();
            }
            FChlList.Clear();

            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].Free();
            }
            FPortList.Clear();

            FPortNameList.Clear();
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        public void Connect(out string AHint)
        {
            // AHint stays empty on success and when already connected; otherwise it carries the
            // reason the connection stopped.
            AHint = "";
            string strSQL;

            if (Connected)
            {
                return;
            }
            int vTXMode = 0;
            // The TXMode key in the Common section, defaulting to 0, picks serial matching (1) or
            // LAN matching (anything else) in _LoadTXCSPort.
            vTXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);

            // Earlier channels and ports are dropped before reloading, so repeated Connect calls
            // after a Disconnect do not create duplicates.
            ClearChl();
            //读取测试通道设置
            strSQL = "select * from MC8KIP";
            System.Data.DataTable vTXCS_DT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
            foreach (System.Data.DataRow row_txcs in vTXCS_DT.Rows)
            {
                // Rows with an empty LanHost are skipped. The LanHost and LanPort values are
                // passed on whichever TXMode is set.
                string vLanHost = System.Convert.ToString(row_txcs["LanHost"]);
                if (vLanHost != "")
                {
                    _LoadTXCSPort(vTXMode, vLanHost, System.Convert.ToInt32(row_txcs["LanPort"]));
                }
            }
            vTXCS_DT.Dispose();

            // With no ports found, this returns before any port is opened, so there is nothing for
            // the finally block to close.
            if (FPortList.Count == 0)
            {
                AHint = LangV2.CommonRs.C_ConnectNoneDev;
                return;
            }

            //检测使用的主机端口
            for (int i = 0; i < FPortList.Count; i++)
            {
                // Several ports can share a name (each card gets its own port in MultiPort mode),
                // so each name is added only once.
                if (FPortNameList.IndexOf(FPortList[i].PortName) < 0)
                    FPortNameList.Add(FPortList[i].PortName);

            }

            // Any early return or exception inside leaves FConnected false, and the finally block
            // then closes every port, including ports that opened before a failure.
            try
            {
                string vHint;
                if (!_CheckProgVer(out vHint))
                {
                    AHint = vHint;
                    return;
                }

                //装入通道相关设置
                for (int iP = 0; iP < FPortList.Count; iP++)
                {
                    THostPort vOwnerPort = FPortList[iP];
                    for (int iCS = 0; iCS < vOwnerPort.FTXCSList.Count; iCS++)
                    {
                        string vCardID = vOwnerPort.FTXCSList[iCS].CardID;
                        // For each card on each port, its channel rows are loaded and each one
                        // becomes a THostChl tied to that port.
                        strSQL = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(vCardID);

                        System.Data.DataTable chl_dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
                        foreach (System.Data.DataRow row_chl in chl_dt.Rows)
                        {
                            THostChl vChl = new THostChl();
                            FChlList.Add(vChl);
                            vChl.FDevID = TDevID.MakeDevID(System.Convert.ToString(row_chl["NID"]), "");
                            vChl.FDevAddr = System.Convert.ToInt32(row_chl["Address"]);
                            // Starts enabled; _LoadTXCSChl can switch it off from MCConfigChl.
                            vChl.FEnabled = true;
                            vChl.FOwnerPort = vOwnerPort;
                            _LoadTXCSChl(vChl, vCardID);
                            // The same channel object is also in FChlList, so it is reachable from
                            // the host-wide list and from its port.
                            vOwnerPort.ChlList.Add(vChl);
                        }
                    }
                }

                for (int iP = 0; iP < FPortList.Count; iP++)
                {
                    THostPort vPort = FPortList[iP];
                    // Stops at the first port that returns a negative code; the hint names that
                    // port and its port number or baud rate.
                    int iErrCode = vPort.OpenPort();
                    if (iErrCode < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail",
                                   vPort.PortName, vPort.FLPOrBoudrate);
                        return;
                    }
                }

                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Runs only after every port has opened.
                    FChlList[i].ReadDevInfo();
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
        /// Fills the channel's system ID, ranges and version from its card row, then its Enabled
        /// flag and caption from its channel config row. If either row is missing, those fields
        /// keep their earlier values.
        /// </summary>
        private void _LoadTXCSChl(THostChl AChl, string ACardID)
        {
            string strSQL;
            System.Data.DataTable dt;
            System.Data.DataRow rowData;

            strSQL = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
            if (dt.Rows.Count > 0)
            {
                rowData = dt.Rows[0];
                AChl.FSysID = System.Convert.ToInt32(rowData["SystemID"]);
                AChl.FVRange.Max = PublicSys.ToFloatDef(rowData["M_V"], 0);
                AChl.FVRange.Min = PublicSys.ToFloatDef(rowData["M_VMin"], 0);
                AChl.FIRange.Max = PublicSys.ToFloatDef(rowData["M_I"], 0);
                AChl.FIRange.Min = PublicSys.ToFloatDef(rowData["M_IMin"], 0);
                AChl.FPRange.Max = PublicSys.ToFloatDef(rowData["M_P"], 0);
                AChl.FPRange.Min = PublicSys.ToFloatDef(rowData["M_PMin"], 0);
                AChl.FRRange.Max = PublicSys.ToFloatDef(rowData["M_R"], 0);
                AChl.FRRange.Min = PublicSys.ToFloatDef(rowData["M_RMin"], 0);

                string vTXCSVer = System.Convert.ToString(rowData["M_version"]);
                double vChlVer = 1.0;
                if (!string.IsNullOrEmpty(vTXCSVer))
                {
                    vChlVer = System.Convert.ToDouble(vTXCSVer);
                }
                AChl.FProgVer = vChlVer;
            }
            dt.Dispose();


            strSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
            if (dt.Rows.Count > 0)
            {
                rowData = dt.Rows[0];
                // Any non-zero Enabled value counts as enabled.
                AChl.FEnabled = System.Convert.ToInt32(rowData["Enabled"]) != 0;
                AChl.FDevID.PutCaption(System.Convert.ToString(rowData["Caption"]));
            }
            dt.Dispose();

        }

        private void _LoadTXCSPort(int ATXMode, string APortName, int ALPOrBoudrate)
        {
            string strSQL = "select * from MC8K where";
            // TXMode 1 matches cards by serial port name and baud rate; any other value matches by
            // LAN host and port.
            if (ATXMode == 1)
            {
                strSQL += " ComName=" + TDmDB.QuotedStr(APortName) + " and ComBoudrate=" + ALPOrBoudrate.ToString();
            }
            else
            {
                strSQL += " LanHost=" + TDmDB.QuotedStr(APortName) + " and LanPort=" + ALPOrBoudrate.ToString();
            }

            //方法1，每个板卡一个IO线程
            if (G_AppGlobal.MultiPort)
            {
                // In MultiPort mode each card row gets its own port with one card. That port's
                // number is derived from the card's SystemID and ignores ALPOrBoudrate.
                int i = 0;
                System.Data.DataTable dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    THostPort vPort = new THostPort();
                    FPortList.Add(vPort);
                    vPort.FTXMode = ATXMode;
                    vPort.PortName = APortName;
                    // For example, SystemID 3 gives port 7003.
                    vPort.FLPOrBoudrate = 7000 + System.Convert.ToInt32(row["SystemID"]);
                    vPort.FDefSysID = System.Convert.ToInt32(row["SystemID"]);
                    vPort.FComCheck = System.Convert.ToInt32(row["ComCheck"]);

                    THostPortTXCS vTXCS;
                    vTXCS = new THostPortTXCS();
                    vTXCS.CardID = System.Convert.ToString(row["NID"]);
                    vPort.FTXCSList.Add(vTXCS);
                    i++;
                }

                dt.Dispose();
                return;
            }

            //方法2，同一端口n个板卡一个IO线程
            {
                // Otherwise all matching cards share one port that uses the given port number or
                // baud rate. If no rows match, the port is still added with an empty card list.
                THostPort vPort = new THostPort();
                FPortList.Add(vPort);
                vPort.FTXMode = ATXMode;
                vPort.PortName = APortName;
                vPort.FLPOrBoudrate = ALPOrBoudrate;
                {
                    int i = 0;
                    System.Data.DataTable dt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        THostPortTXCS vTXCS;
                        vTXCS = new THostPortTXCS();
                        vTXCS.CardID = System.Convert.ToString(row["NID"]);
                        // Only the first card row sets the port's default system ID and ComCheck
                        // value.
                        if (i == 0)
                        {
                            vPort.FDefSysID = System.Convert.ToInt32(row["SystemID"]);
                            vPort.FComCheck = System.Convert.ToInt32(row["ComCheck"]);
                        }

                        vPort.FTXCSList.Add(vTXCS);
                        i++;
                    }
                    dt.Dispose();
                }
            }
        }

        private bool _CheckProgVer(out string AHint)
        {
            AHint = "";
            return true;
        }

        public void Disconnect()
        {
            // Ports are closed only when connected. The channel and port lists stay until Free or
            // the next Connect rebuilds them.
            if (FConnected)
            {
                _CloseAllPort();
            }
            FConnected = false;
        }

        private void _CloseAllPort()
        {
            for (int iP = 0; iP < FPortList.Count; iP++)
            {
                THostPort vPort = FPortList[iP];
                vPort.ClosePort();
            }
        }

        /// <summary>
        /// 开始指令解调模式
        /// </summary>
        public bool StartProcess()
        {
            // Returns false and changes nothing when not connected; otherwise every port is
            // switched into processing and true is returned.
            bool rsValue = false;
            if (!Connected)
            {
                return rsValue;
            }

            for (int i = 0; i < FPortList.Count; i++)
            {
                THostPort vPort = FPortList[i];
                vPort.SetProcess(true);
            }

            return true;
        }

        public void StopProcess()
        {
            // Unlike StartProcess, this runs whether or not the host is connected.
            for (int i = 0; i < FPortList.Count; i++)
            {
                THostPort vPort = FPortList[i];
                vPort.SetProcess(false);
            }
        }

        /// <summary>
        /// 从db中读取通道名称
        /// </summary>
        public void UpdateChlName()
        {
            // Re-reads only the caption for each channel from its config row; channels without a
            // row keep their current caption.
            for (int iChl = 0; iChl < FChlList.Count; iChl++)
            {
                THostChl vChl = FChlList[iChl];
                string strSQL = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(vChl.DevID.NID);
                System.Data.DataTable vData = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strSQL);
                if (vData.Rows.Count > 0)
                {
                    vChl.FDevID.PutCaption(System.Convert.ToString(vData.Rows[0]["Caption"]));
                }
            }
        }
        #endregion

        #region 设置参数
        /// <summary>
        /// 发送指令时设置
        /// </summary>
        public void BeginCmd()
        {
            // Sets PauseReadData on every port; EndCmd must follow to clear it again.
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

        public void PutOneKeyON(int AValue)
        {
            // Reading is paused on all ports before the input value goes out to each port.
            BeginCmd();
            try
            {
                // A 100 ms wait after pausing and before the first command.
                System.Threading.Thread.Sleep(100);
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].PutInput(AValue);
                }
            }
            finally
            {
                // Runs even if a PutInput call throws, so reading always resumes.
                EndCmd();
            }
        }
        #endregion
    }
}
