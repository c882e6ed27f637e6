/*
 * Builds and runs the chassis connection. Connect reads host entries from MC8KIP, creates
 * THostPort objects from the matching MC8K card rows, and creates a THostChl for each MC8KChl row
 * of each card. It then opens every port and reads each channel's device info. The port, channel
 * and port-name lists are rebuilt from scratch on each Connect, and every channel is held both in
 * FChlList and in its owner port's ChlList. Once Connected is true, StartProcess and StopProcess
 * switch the port threads on or off, and BeginCmd and EndCmd pause and resume their data reading.
 */
using System;
using FenveDor;
using System.Data;
using CPub;

namespace ALSAVIA.Host
{
    /// <summary>
    /// 机箱总
    /// </summary>
    internal class THostObj
    {
        /// <summary>
        /// Set to true only at the end of a fully successful Connect and reset by Disconnect; the
        /// finally block in Connect reads it to decide whether to close the ports.
        /// </summary>
        private bool FConnected;
        private THostPortList FPortList;
        private THostChlList FChlList;
        /// <summary>
        /// Holds the distinct port names from FPortList in first-seen order; in MultiPort mode
        /// several ports share one host name.
        /// </summary>
        private TStringList FPortNameList;

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

        /// <summary>
        /// Frees and clears the channel and port objects without calling ClosePort or changing
        /// FConnected.
        /// </summary>
        public void Free()
        {
            ClearChl();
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
        /// <summary>
        /// 获取最高的控道版本
        /// </summary>
        /// <returns></returns>
        public double GetChlVer()
        {
            // The result starts at 1, so it is never below 1: channels at 0.5 and 2.1 give 2.1,
            // and an empty list gives 1.
            double vRet = 1;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Ver > vRet)
                {
                    vRet = FChlList[i].Ver;
                }
            }
            return vRet;
        }

        public TStringList PortNameList
        {
            get { return FPortNameList; }
        }

        /// <summary>
        /// Channels are freed before the ports that own them, and each list is cleared only after
        /// its items are freed.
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
                FPortList[i].Free();
            }
            FPortList.Clear();
            FPortNameList.Clear();
        }
        /// <summary>
        /// AHint stays empty on success and when already connected; in every other case it carries
        /// the reason and FConnected stays false.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            if (Connected)
            {
                return;
            }
            // A TXMode of 1 makes _LoadTXCSPort match cards by ComName and ComBoudrate; any other
            // value matches them by LanHost and LanPort.
            int vTXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);

            // Clearing first makes a reconnect after Disconnect rebuild every list from the
            // database instead of appending to the old objects.
            ClearChl();
            string vSQL = "select * from MC8KIP";
            DataTable vTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
            foreach (DataRow vR in vTab.Rows)
            {
                string vIP = Convert.ToString(vR["LanHost"]);
                // Rows whose LanHost is empty or DBNull (Convert.ToString gives "") are skipped
                // and create no port.
                if (vIP != "")
                {
                    _LoadTXCSPort(vTXMode, vIP, Convert.ToInt32(vR["LanPort"]));
                }
            }
            vTab.Dispose();

            // This return comes before the try block, so no port has been opened and nothing needs
            // closing.
            if (FPortList.Count == 0)
            {
                AHint = G_AppGlobal.Lang.ReadHint("THostObj_Connect", "无可用设备，请检测硬件配置");
                return;
            }
            for (int i = 0; i < FPortList.Count; i++)
            {
                if (FPortNameList.IndexOf(FPortList[i].PortName) < 0)
                {
                    FPortNameList.Add(FPortList[i].PortName);
                }
            }

            // Any early return or exception from here on leaves FConnected false, so the finally
            // block closes all ports, including those opened before a failing one.
            try
            {
                string vErr;
                if (!_CheckProgVer(out vErr))
                {
                    AHint = vErr;
                    return;
                }

                //读取通道列表
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort vHost = FPortList[i];

                    for (int j = 0; j < vHost.FTXCSList.Count; j++)
                    {
                        string vCardID = vHost.FTXCSList[j].CardID;
                        vSQL = "select * from MC8KChl where CardID=" +
                            TDmDB.QuotedStr(vCardID);
                        DataTable vTab2 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
                        foreach (DataRow vR2 in vTab2.Rows)
                        {
                            THostChl vChl = new THostChl();
                            // The channel is listed before its fields are filled. Each channel
                            // starts enabled and may be disabled by its MCConfigChl row in
                            // _LoadTXCSChl.
                            FChlList.Add(vChl);
                            vChl.FDevID = TDevID.MakeDevID(Convert.ToString(vR2["NID"]), "");
                            vChl.FDevAddr = Convert.ToInt32(vR2["Address"]);
                            vChl.FEnabled = true;
                            vChl.FOwnerPort = vHost;
                            _LoadTXCSChl(vChl, vCardID);
                            vHost.ChlList.Add(vChl);
                        }
                    } 
                }
                // Ports open in list order, and the first negative OpenPort result stops the loop;
                // the hint shows that port's name and its FLPOrBoudrate value.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort vH = FPortList[i];
                    if (vH.OpenPort() < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail",vH.PortName,vH.FLPOrBoudrate);
                        return;
                    }
                }
                //先检测控道通信正常
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // If ReadDevInfo throws, FConnected is never set, so the finally block closes
                    // the ports and the exception propagates to the caller.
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
        private void _LoadTXCSChl(THostChl AChl, string ACardID)
        {
            string vSQL = "select * from MC8K where NID=" +
    TDmDB.QuotedStr(ACardID);
            DataTable vT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
            if (vT.Rows.Count > 0)
            {
                DataRow vR = vT.Rows[0];
                AChl.FSysID = Convert.ToInt32(vR["SystemID"]);
                //量程范围
                AChl.FVRange.Max = PublicSys.ToFloatDef(vR["M_V"], 0);
                AChl.FVRange.Min = PublicSys.ToFloatDef(vR["M_VMin"], 0);
                AChl.FIRange.Max = PublicSys.ToFloatDef(vR["M_I"], 0);
                AChl.FIRange.Min = PublicSys.ToFloatDef(vR["M_IMin"], 0);
                AChl.FPRange.Max = PublicSys.ToFloatDef(vR["M_P"], 0);
                AChl.FPRange.Min = PublicSys.ToFloatDef(vR["M_PMin"], 0);
                AChl.FRRange.Max = PublicSys.ToFloatDef(vR["M_R"], 0);
                AChl.FRRange.Min = PublicSys.ToFloatDef(vR["M_RMin"], 0);
                string vM_version = Convert.ToString(vR["M_version"]);
                double vVer = 1;
                if (!string.IsNullOrEmpty(vM_version))
                {
                    vVer = Convert.ToDouble(vM_version);
                }
                AChl.FVer = vVer;
            }
            vT.Dispose();
            vSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            vT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
            if (vT.Rows.Count > 0)
            {
                DataRow vR = vT.Rows[0];
                AChl.FEnabled = Convert.ToInt32(vR["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(vR["Caption"]));
            }
            vT.Dispose();
        }
        /// <summary>
        /// Adds the ports for one host entry; the ALPOrBoudrate argument is matched in the query
        /// and stored on the port only in single-port mode.
        /// </summary>
        private void _LoadTXCSPort(int ATXMode, string APortName, int ALPOrBoudrate)
        {
            string vSQL = "select * from MC8K where";
            if (ATXMode == 1)
            {
                vSQL += " ComName=" + TDmDB.QuotedStr(APortName) + " and ComBoudrate=" + ALPOrBoudrate.ToString();
            }
            else
            {
                vSQL += " LanHost=" + TDmDB.QuotedStr(APortName) + " and LanPort=" + ALPOrBoudrate.ToString();
            }
            // In MultiPort mode, each matching MC8K row becomes its own port holding one card,
            // with FLPOrBoudrate set to 7000 plus SystemID. For example, SystemID 3 gives 7003
            // whatever LanPort was passed.
            if (G_AppGlobal.MultiPort)
            {
                int vp = 0;
                DataTable vTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
                foreach (DataRow vR in vTab.Rows)
                {
                    THostPort vH = new THostPort();
                    FPortList.Add(vH);
                    vH.FTXMode = ATXMode;
                    vH.PortName = APortName;
                    vH.FLPOrBoudrate = 7000 + Convert.ToInt32(vR["SystemID"]);
                    vH.FDefSysID = Convert.ToInt32(vR["SystemID"]);
                    vH.FComCheck = Convert.ToInt32(vR["ComCheck"]);

                    THostPortTXCS vTXCS = default(THostPortTXCS);
                    vTXCS.CardID = Convert.ToString(vR["NID"]);
                    string vM_version = Convert.ToString(vR["M_version"]);
                    double vVer = 1;
                    if (vM_version != "")
                    {
                        vVer = Convert.ToDouble(vM_version);
                    }
                    vTXCS.Ver = vVer;
                    vH.FTXCSList.Add(vTXCS);
                    vp++;
                }
                vTab.Dispose();
            }
            else
            {
                // In single-port mode, one port for the host holds every matching card, and only
                // the first row sets the default system ID and ComCheck. With no matching rows the
                // port is still added, with an empty card list.
                THostPort vH = new THostPort();
                FPortList.Add(vH);
                vH.FTXMode = ATXMode;
                vH.PortName = APortName;
                vH.FLPOrBoudrate = ALPOrBoudrate;
                {
                    int vp = 0;
                    {
                        DataTable vTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
                        foreach (DataRow vR in vTab.Rows)
                        {

                            THostPortTXCS vTXCS = default(THostPortTXCS);
                            vTXCS.CardID = Convert.ToString(vR["NID"]);
                            if (vp == 0)
                            {
                                vH.FDefSysID = Convert.ToInt32(vR["SystemID"]);
                                vH.FComCheck = Convert.ToInt32(vR["ComCheck"]);
                            }
                            string vM_version = Convert.ToString(vR["M_version"]);
                            double vVer = 1;
                            if (vM_version != "")
                            {
                                vVer = Convert.ToDouble(vM_version);
                            }
                            vTXCS.Ver = vVer;
                            vH.FTXCSList.Add(vTXCS);
                            vp++;
                        }
                        vTab.Dispose();
                    }
                }
            }
            }
        private bool _CheckProgVer(out string AHint)
        {
            AHint = "";
            return true;
        }

        /// <summary>
        /// ClosePort runs only when connected. The channel and port lists are kept, and the next
        /// Connect replaces them through ClearChl.
        /// </summary>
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
        /// 通知各个Port线程可以开始运行了
        /// </summary>
        /// <returns>True-表示启动过程</returns>
        public bool StartProcess()
        {
            // Returns false without touching any port when not connected; otherwise every port is
            // told to run and the method returns true.
            bool vRet = false;
            if (!Connected)
            {
                return vRet;
            }

            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }
            return true;
        }
        /// <summary>
        /// Unlike StartProcess, this does not check Connected and signals every listed port.
        /// </summary>
        public void StopProcess()
        {
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        /// <summary>
        /// Refreshes only the captions from MCConfigChl; channels without a row keep their current
        /// caption, and the enabled flag is not read again.
        /// </summary>
        public void UpdateChlName()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                THostChl vH = FChlList[i];
                string vSQL = "select Caption from MCConfigChl Where ChlNID=" +
                    TDmDB.QuotedStr(vH.DevID.NID);
                DataTable vTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
                if (vTab.Rows.Count > 0)
                {
                    vH.FDevID.PutCaption(Convert.ToString(vTab.Rows[0]["Caption"]));
                }
            }
        }

        /// <summary>
        /// 某些特定命令需要停止读数据,如检测主库是否在线,读主从库版本等.
        /// 在读命令之前先要求停止读数据,然后再读主库在线及版本,再结束读数据
        /// </summary>
        public void BeginCmd()
        {
            // The pause flag stays set on every port until EndCmd clears it, so each BeginCmd must
            // be followed by EndCmd.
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
