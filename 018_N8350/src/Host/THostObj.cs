/*
 * Builds and drives the connection to the tester hardware from database tables. Connect reads host
 * rows from MC8KIP and turns each into one or more ports via _LoadTXCSPort. It then reads the
 * channels for each card on each port, filling in ranges, version, caption and enabled state in
 * _LoadTXCSChl, and opens every port. Channels are kept both in the object's own list and in their
 * owning port's list. The other methods pause, start, stop or close all ports together, and
 * Disconnect must run before a new Connect will rebuild anything.
 */
using System;
using System.Data;

using CPub;
using CPub.Host;

using FenveDor;

namespace N8350
{
    namespace Host
    {
        //THostObj-----------------------------------------------------------------------
        class THostObj
        {
            bool FConnected;
            THostPortList FPortList;
            THostChlList FChlList;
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
                get { return FConnected; }
            }

            public THostChlList ChlList 
            {
                get { return FChlList; }
            }

            public TStringList PortNameList 
            {
                get { return FPortNameList; }
            }

            /// <summary>
            /// Returns the highest ProgVer among the channels, never less than 1; with no channels,
            /// or channels all at 1 or below, the result is 1.
            /// </summary>
            public double GetChlVer()
            {
                double Result = 1;
                for (int i = 0; i < FChlList.Count; i++)
                {
                    if (FChlList[i].ProgVer > Result)
                        Result = FChlList[i].ProgVer;
                }
                return Result;
            }

            /// <summary>
            /// Frees the channels before the ports that own them, then empties the lists and the
            /// port-name list.
            /// </summary>
            private void ClearChl()
            {
                for (int i = 0; i < FChlList.Count; i++ )
                    FChlList[i].Free();
                FChlList.Clear();
                for (int i = 0; i < FPortList.Count; i++)
                    FPortList[i].Free();  
                FPortList.Clear();
                FPortNameList.Clear();
            }

            /// <summary>
            /// AHint stays empty on success; otherwise it holds the reason, and any ports already
            /// opened are closed by the finally block.
            /// </summary>
            public void Connect(out string AHint)
            {
                AHint = "";
                string strCheckHint, CMDStr;
                // An existing connection is kept as is, so callers must Disconnect first to reload
                // the configuration.
                if (Connected)
                    return;
                int TXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);
                ClearChl();

                CMDStr = "select * from MC8KIP";
                DataTable ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);

                foreach( DataRow ATempRow in ATempTable.Rows )
                {
                    string LanHost = Convert.ToString(ATempRow["LanHost"]);
                    // Rows with an empty LanHost produce no port; LanPort is passed on as the port
                    // number or baud rate.
                    if (LanHost != "")
                    {
                        _LoadTXCSPort(TXMode, LanHost, Convert.ToInt32(ATempRow["LanPort"]));
                    }
                }
                ATempTable.Dispose();

                if (FPortList.Count == 0)
                {
                    AHint = G_AppGlobal.Lang.ReadHint("THostObj_Connect", "无可用设备，请检测硬件配置");
                    return;
                }

                // In MultiPort mode several ports share one host name, so names are added only
                // once.
                for (int i = 0; i < FPortList.Count; i++)
                {
                    if (FPortNameList.IndexOf(FPortList[i].PortName) < 0)
                        FPortNameList.Add(FPortList[i].PortName);
                }              

                try
                {
                    // _CheckProgVer always succeeds and leaves its hint empty, so this branch is
                    // not taken.
                    if (!_CheckProgVer(out strCheckHint))
                    {
                        AHint = strCheckHint;
                        return;
                    }

                    for (int i = 0; i < FPortList.Count; i++)
                    {
                        THostPort APort = FPortList[i];
                        for (int j = 0; j < APort.FTXCSList.Count; j++)
                        {
                            string ACardID = APort.FTXCSList[j].CardID;
                            // Each card on the port contributes one channel per matching MC8KChl
                            // row.
                            CMDStr = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(ACardID);
                            ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);
                            
                            foreach (DataRow ATempRow in ATempTable.Rows)
                            {
                                THostChl AChl = new THostChl();
                                FChlList.Add(AChl);
                                AChl.FDevID = TDevID.MakeDevID(Convert.ToString(ATempRow["NID"]),"");
                                AChl.FDevAddr = Convert.ToInt32(ATempRow["Address"]);
                                // Enabled starts as true and is overridden only when _LoadTXCSChl
                                // finds a matching MCConfigChl row.
                                AChl.FEnabled = true;
                                AChl.FOwnerPort = APort;
                                _LoadTXCSChl(AChl, ACardID);
                                APort.ChlList.Add(AChl);
                            }                           
                        }
                    }

                    for (int i = 0; i < FPortList.Count; i++)
                    {
                        THostPort APort = FPortList[i];
                        // Stops at the first port that fails to open; because FConnected is still
                        // false, the finally block then closes every port, including those opened
                        // before it.
                        if (APort.OpenPort() < 0)
                        {
                            AHint = string.Format("[Port:{0},{1}], connection fail", APort.PortName, APort.FLPOrBoudrate);
                            return;
                        }
                    }

                    FConnected = true;
                }
                finally
                {
                    if (!FConnected)
                        _CloseAllPort();
                }
            }

            /// <summary>
            /// Fills a channel's system ID, voltage, current, power and resistance ranges and
            /// program version from the card's MC8K row, then its enabled flag and caption from
            /// MCConfigChl. A missing row leaves the matching values untouched, and an empty or
            /// invalid range value becomes 0 through ToFloatDef.
            /// </summary>
            private void _LoadTXCSChl(THostChl AChl, string ACardID)
            {
                string CMDStr = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
                DataTable ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);

                if (ATempTable.Rows.Count > 0)
                {
                    DataRow ATempRow = ATempTable.Rows[0];
                    AChl.FSysID = Convert.ToInt32(ATempRow["SystemID"]);
                    AChl.FVRange.Max = PublicSys.ToFloatDef(ATempRow["M_V"], 0);
                    AChl.FVRange.Min = PublicSys.ToFloatDef(ATempRow["M_VMin"], 0);
                    AChl.FIRange.Max = PublicSys.ToFloatDef(ATempRow["M_I"], 0);
                    AChl.FIRange.Min = PublicSys.ToFloatDef(ATempRow["M_IMin"], 0);
                    AChl.FPRange.Max = PublicSys.ToFloatDef(ATempRow["M_P"], 0);
                    AChl.FPRange.Min = PublicSys.ToFloatDef(ATempRow["M_PMin"], 0);
                    AChl.FRRange.Max = PublicSys.ToFloatDef(ATempRow["M_R"], 0);
                    AChl.FRRange.Min = PublicSys.ToFloatDef(ATempRow["M_RMin"], 0);
                    
                    string version1 = Convert.ToString(ATempRow["M_version"]);
                    double version2 = 1;
                    if (version1 != "")
                        version2 = Convert.ToDouble(version1);
                    AChl.FProgVer = version2;
                }
                ATempTable.Dispose();
                
                //read the channel name
                CMDStr = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
                ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);

                if (ATempTable.Rows.Count > 0)
                {
                    DataRow ATempRow = ATempTable.Rows[0];
                    AChl.FEnabled = (Convert.ToInt32(ATempRow["Enabled"]) != 0);
                    AChl.FDevID.PutCaption(Convert.ToString(ATempRow["Caption"]));
                }
                ATempTable.Dispose();
            }
            
            /// <summary>
            /// Builds the MC8K query from TXMode: mode 1 matches ComName and ComBoudrate, any other
            /// mode matches LanHost and LanPort. The given name and number feed both forms.
            /// </summary>
            private void _LoadTXCSPort(int ATXMode, string APortName, int ALPOrBoudrate)
            {
                string CMDStr = "select * from MC8K where";

                if (ATXMode == 1)
                {
                    CMDStr += " ComName=" + TDmDB.QuotedStr(APortName) + " and ComBoudrate=" + ALPOrBoudrate;
                }
                else
                {
                    CMDStr += " LanHost=" + TDmDB.QuotedStr(APortName) + " and LanPort=" + ALPOrBoudrate;
                }

                // In MultiPort mode each matching card gets its own port, whose number is 7000
                // plus the card's SystemID; SystemID 3 gives port 7003. When nothing matches, no
                // port is created.
                if (G_AppGlobal.MultiPort)
                {
                    DataTable ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);
                    foreach (DataRow ATempRow in ATempTable.Rows)
                    {
                        THostPort APort = new THostPort();
                        FPortList.Add(APort);
                        APort.FTXMode = ATXMode;
                        APort.PortName = APortName;
                        APort.FLPOrBoudrate = 7000 + Convert.ToInt32(ATempRow["SystemID"]);
                        APort.FDefSysID = Convert.ToInt32(ATempRow["SystemID"]);
                        APort.FComCheck = Convert.ToInt32(ATempRow["ComCheck"]);

                        THostPortTXCS ATXCSData = new THostPortTXCS();
                        ATXCSData.CardID = Convert.ToString(ATempRow["NID"]);
                       

                        string version1 = Convert.ToString(ATempRow["M_version"]);
                        double version2 = 1;
                        if (version1 != "")
                            version2 = Convert.ToDouble(version1);
                        ATXCSData.Ver = version2;

                        APort.FTXCSList.Add(ATXCSData);
                    }
                    ATempTable.Dispose();
                }
                else
                {
                    // Without MultiPort, a single port is created even when no MC8K row matches,
                    // and every matching card is attached to it.
                    THostPort APort = new THostPort();
                    FPortList.Add(APort);
                    APort.FTXMode = ATXMode;
                    APort.PortName = APortName;
                    APort.FLPOrBoudrate = ALPOrBoudrate;
                    {
                        int i = 0;
                        {
                            DataTable ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CMDStr);
                            foreach (DataRow ATempRow in ATempTable.Rows)
                            {
                                THostPortTXCS ATXCSData = new THostPortTXCS();
                                ATXCSData.CardID = Convert.ToString(ATempRow["NID"]);

                                // Only the first matching row sets the port's default system ID
                                // and ComCheck; later rows add cards only.
                                if (i == 0)
                                {
                                    APort.FDefSysID = Convert.ToInt32(ATempRow["SystemID"]);
                                    APort.FComCheck = Convert.ToInt32(ATempRow["ComCheck"]);
                                }

                                string version1 = Convert.ToString(ATempRow["M_version"]);
                                double version2 = 1;
                                if (version1 != "")
                                    version2 = Convert.ToDouble(version1);
                                ATXCSData.Ver = version2;

                                APort.FTXCSList.Add(ATXCSData);
                                i++;
                            }
                            ATempTable.Dispose();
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
            /// Ports are closed only when a connection exists, but the flag is cleared either way.
            /// </summary>
            public void Disconnect()
            {
                if (FConnected)
                    _CloseAllPort();                
                FConnected = false;
            }

            private void _CloseAllPort( )
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    APort.ClosePort();
                }
            }

            /// <summary>
            /// Returns false without touching the ports when not connected; otherwise it switches
            /// processing on for every port and returns true.
            /// </summary>
            public bool StartProcess()
            {
                bool Result = false;
                if (!Connected)
                    return Result;

                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    APort.SetProcess(true);
                }

                return true;
            }

            /// <summary>
            /// Unlike StartProcess, this does not check the connection and switches processing off
            /// on every port in the list.
            /// </summary>
            public void StopProcess()
            {                
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    APort.SetProcess(false);
                }
            }

            /// <summary>
            /// Re-reads only the captions from MCConfigChl; channels without a row keep their
            /// current caption, and the enabled flags are not refreshed.
            /// </summary>
            public void UpdateChlName()
            {                
                for (int i = 0; i < FChlList.Count; i++)
                {
                    THostChl AChl = FChlList[i];
                    string strCMD = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
                    DataTable ATempTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(strCMD);
                    if (ATempTable.Rows.Count > 0)
                        AChl.FDevID.PutCaption(Convert.ToString(ATempTable.Rows[0]["Caption"]));
                }
            }

            /// <summary>
            /// Sets PauseReadData on every port; EndCmd clears it, so the two are called as a pair
            /// around a command.
            /// </summary>
            public void BeginCmd()
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    APort.PauseReadData = true;
                }
            }
            public void EndCmd()
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort APort = FPortList[i];
                    APort.PauseReadData = false;
                }
            }
        }//THostObj

        //TChlPageINI-----------------------------------------------------------
        class TChlPageINI : TPubChlPageINI_V2
        {
            /// <summary>
            /// Returns the owning page's DevID when that page is a TChlPage; any other owner makes
            /// this throw the exception built by thowExp.
            /// </summary>
            override protected TDevID GetDevID()
            {
                if (FOwnerChlPage is TChlPage)
                    return (FOwnerChlPage as TChlPage).DevID;
                else
                    throw thowExp();
            }
        }
    }
}
