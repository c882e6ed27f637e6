/*
 * Builds the host's port and channel model from database tables and handles connecting,
 * disconnecting and process control. Connect first clears old state. It then makes one port per
 * MC8KIP row that has a LanHost, loads each port's cards from MC8K, and makes one channel per
 * MC8KChl row of each card, filling in ranges, version, enabled flag and caption. Last, it opens
 * the ports. After the ports are built, any early return or exception closes every port in the
 * finally block. Process, command-pause and rename calls then run over the same port and channel
 * lists.
 */
using System;
using System.Linq;
using FenveDor;
using CPub;
using System.Data;
using CPub.Config;
using CPub.Host;


namespace N6140.Host
{
    class THostObj
    {
        /// <summary>
        /// Set only when Connect opens every port; cleared by Disconnect.
        /// </summary>
        bool FConnected;
        THostPortList FPortList;  //端口列表
        THostChlList FChlList;  //通道列表
        /// <summary>
        /// Holds distinct host names, so several LanPorts on one host add a single entry.
        /// </summary>
        TStringList FPortNameList;  //端口名列表

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();
            FPortNameList = new TStringList();
        }

        /// <summary>
        /// Frees every channel and port object and empties all three lists; the connected flag is
        /// left as it is.
        /// </summary>
        public void Free()
        {
            ClearChl();
        }

        
        public bool Connected
        {
            get { return FConnected; }
        }

        //端口列表
        public THostPortList PortList
        {
            get { return FPortList; }
        }

        //通道列表
        public THostChlList ChlList
        {
            get { return FChlList; }
        }


        /// <summary>
        /// Gives the highest channel version, never below 1: versions 0.5, 1.2 and 1.1 give 1.2,
        /// and an empty list gives 1.
        /// </summary>
        public double GetChlVer()
        {
            double LVer = 1;
            for (int LI = 0; LI < FChlList.Count; LI++)
            {
                if (FChlList[LI].Ver > LVer)
                {
                    LVer = FChlList[LI].Ver;
                }
            }

            return LVer;
        }

        //端口名列表
        public TStringList PortNameList
        {
            get { return FPortNameList; }
        }

        void ClearChl()
        {
            // Each object's Free runs before its list is cleared, and the name list is emptied
            // too, so Connect rebuilds everything from the database.
            for (int LI = 0; LI < FChlList.Count; LI++)
            {
                FChlList[LI].Free();
            }
            FChlList.Clear();


            for (int LI = 0; LI < FPortList.Count; LI++)
            {
                FPortList[LI].Free();
            }
            FPortList.Clear();
            FPortNameList.Clear();
        }

        //连接设备
        public void Connect(out string AHint)
        {
            AHint = "";
            string LStr, LS0 = "";

            // A second Connect returns at once with an empty hint and does not reload anything.
            if(Connected)
            {
                return;
            }

            int LTXMode = 0;

            // Clears the model so a reconnect after Disconnect picks up the current database rows.
            ClearChl();

            LS0 = "select * from MC8KIP";
            DataTable LTable0, LTable1;
            LTable0 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
            foreach (DataRow LRow in LTable0.Rows)
            {
                String LPort = Convert.ToString(LRow["LanHost"]);
                // Rows with an empty LanHost are skipped.
                if(LPort!="")
                {
                    _LoadTXCSPort(LTXMode, LPort, Convert.ToInt32(LRow["LanPort"]));
                }
            }
            LTable0.Dispose();

            // Returns before the try block, so nothing was opened and nothing needs closing.
            if (FPortList.Count == 0)
            {
                AHint = CPub.LangV2.CommonRs.C_ConnectNoneDev;
                return;
            }

            //创建端口列表.........
            for (int LI = 0; LI < FPortList.Count; LI++)
            {
                // Ports hostA:4001 and hostA:4002 add a single "hostA".
                if (FPortNameList.IndexOf(FPortList[LI].PortName) < 0)
                {
                    FPortNameList.Add(FPortList[LI].PortName);
                }
            }

            try
            {
                // On failure the hint is returned and the finally block closes the ports.
                if (!_CheckProgVer(out LStr))
                {
                    AHint = LStr;
                    return;
                }

                for (int LI = 0; LI < FPortList.Count; LI++)
                {
                    THostPort LPortObj = FPortList[LI];
                    for (int LJ = 0; LJ < LPortObj.FTXCSList.Count; LJ++)
                    {
                        String LCardID = LPortObj.FTXCSList[LJ].CardID;

                        LS0 = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(LCardID);
                        LTable1 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
                        foreach (DataRow LRow in LTable1.Rows)
                        {
                            // Each channel goes into the host-wide list and also into its owning
                            // port's ChlList.
                            THostChl LHostChl = new THostChl();
                            FChlList.Add(LHostChl);

                            LHostChl.FDevID = TDevID.MakeDevID(Convert.ToString(LRow["NID"]),"");
                            LHostChl.FDevAddr = Convert.ToInt32(LRow["Address"]);
                            LHostChl.FOwnerPort = LPortObj;

                            _LoadTXCSChl(LHostChl, LCardID);

                            LPortObj.ChlList.Add(LHostChl);
                        }
                    }
                }

                //连接端口
                for (int LI = 0; LI < FPortList.Count; LI++)
                {
                    // A negative result counts as failure. The loop stops at the first failing
                    // port, and ports already opened are closed by the finally block.
                    if (FPortList[LI].OpenPort() < 0)
                    {
                        AHint = string.Format("[Port:{0},{1}], connection fail", FPortList[LI].PortName, FPortList[LI].FLPOrBoudrate);
                        return;
                    }
                }
                
                FConnected = true;
            }
            finally
            {
                if(!FConnected)
                {
                    // ClosePort is called on every port, including ones that were never opened.
                    _CloseAllPort();                  
                }
            }
        }

        /// <summary>
        /// Takes the first MC8K row for the card (system ID, V/I/P/R min and max with 0 as default,
        /// version), then the first MCConfigChl row for the channel NID (enabled flag, caption).
        /// Fields with no matching row keep their current values.
        /// </summary>
        void _LoadTXCSChl(THostChl AChl, String ACardID)
        {
            String LS0 = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            DataTable LTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
            if (LTable.Rows.Count > 0)
            {
                DataRow LRow = LTable.Rows[0];
                AChl.FSysID = Convert.ToInt32(LRow["SystemID"]);
                AChl.FVRange.Max = PublicSys.ToFloatDef(LRow["M_V"], 0);
                AChl.FVRange.Min = PublicSys.ToFloatDef(LRow["M_VMin"], 0);
                AChl.FIRange.Max = PublicSys.ToFloatDef(LRow["M_I"], 0);
                AChl.FIRange.Min = PublicSys.ToFloatDef(LRow["M_IMin"], 0);
                AChl.FPRange.Max = PublicSys.ToFloatDef(LRow["M_P"], 0);
                AChl.FPRange.Min = PublicSys.ToFloatDef(LRow["M_PMin"], 0);
                AChl.FRRange.Max = PublicSys.ToFloatDef(LRow["M_R"], 0);
                AChl.FRRange.Min = PublicSys.ToFloatDef(LRow["M_RMin"], 0);

                String LStr = Convert.ToString(LRow["M_version"]);
                double LVer = 1;
                if (LStr != "")
                {
                    LVer = Convert.ToDouble(LStr);
                }
                AChl.FVer = LVer;
            }
            LTable.Dispose();


            LS0 = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            LTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
            if(LTable.Rows.Count>0)
            {
                DataRow LRow = LTable.Rows[0];
                // Any nonzero Enabled value turns the channel on.
                AChl.Enabled = Convert.ToInt32(LRow["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(LRow["Caption"]));
            }
            LTable.Dispose();
        }

        /// <summary>
        /// One port per host and LanPort pair, with one card entry per MC8K row matching both. The
        /// port is added before the query runs, so a pair with no cards still gets a port that
        /// Connect opens.
        /// </summary>
        void _LoadTXCSPort(int ATXMode, String APortName, int ALPOrBoudrate)
        {
 
            String LS0 = "select * from MC8K where LanHost=" + TDmDB.QuotedStr(APortName) + " and LanPort=" + ALPOrBoudrate.ToString();
            THostPort LHostPort = new THostPort();
            FPortList.Add(LHostPort);

            LHostPort.PortName = APortName;
            LHostPort.FLPOrBoudrate = ALPOrBoudrate;

            int LI = 0;
            DataTable LTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
            foreach (DataRow LRow in LTable.Rows)
            {
                THostPortTXCS LPortTXCS;
                LPortTXCS = new THostPortTXCS();
                LPortTXCS.CardID = Convert.ToString(LRow["NID"]);
                // FDefSysID comes only from the first row, so it depends on the order the query
                // returns rows.
                if (LI == 0)
                {
                    LHostPort.FDefSysID = Convert.ToInt32(LRow["SystemID"]);
                }
                
                String LStr = Convert.ToString(LRow["M_version"]);
                double LVer = 1f;
                if (LStr != "")
                {
                    LVer = Convert.ToDouble(LStr);
                }
                LPortTXCS.Ver = LVer;

                LHostPort.FTXCSList.Add(LPortTXCS);
                LI++;
            }
            LTable.Dispose();
        }

        //检查程序版本
        bool _CheckProgVer(out String AHint)
        {
            AHint = "";
            return true;
        }

        //断开设备连接
        public void Disconnect()
        {
            // Ports are closed only when connected, but the flag is always cleared. The lists stay
            // until the next Connect or Free.
            if (FConnected)
            {
                _CloseAllPort();
            }

            FConnected = false;
        }

        void _CloseAllPort()
        {
            for (int LI = 0; LI < FPortList.Count; LI++)
            {
                FPortList[LI].ClosePort();
            }
        }

        //开始测试
        public bool StartProcess()
        {
            bool Lresult = false;

            // Returns false without touching any port when not connected.
            if (!Connected)
                return Lresult;

            // Every port is switched on, and the result is true whatever SetProcess does.
            for (int LI = 0; LI < FPortList.Count; LI++)
                FPortList[LI].SetProcess(true);

            return true;
        }

        //结束测试
        public void StopProcess()
        {
            // Does not check Connected; every listed port is switched off.
            for (int LI = 0; LI < FPortList.Count; LI++)
                FPortList[LI].SetProcess(false);
        }


        /// <summary>
        /// Reloads only captions; a channel with no MCConfigChl row keeps its current caption.
        /// </summary>
        public void UpdateChlName()
        {
            for (int LI = 0; LI < FChlList.Count; LI++)
            {
                THostChl LHostChl = FChlList[LI];
                String LS0 = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(LHostChl.DevID.NID);
                DataTable LTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LS0);
                if (LTable.Rows.Count > 0)
                {
                    LHostChl.FDevID.PutCaption(Convert.ToString(LTable.Rows[0]["Caption"]));
                }
            }
        }

        //启动命令通讯时,暂停数据读取
        public void BeginCmd()
        {
            // Pauses reading on every port; EndCmd clears the same flag on every port.
            for (int LI = 0; LI < FPortList.Count; LI++)
            {
                THostPort LHostPort = FPortList[LI];
                LHostPort.PauseReadData = true;
            }
        }

        //结束命令通讯,恢复数据读取
        public void EndCmd()
        {
            for (int LI = 0; LI < FPortList.Count; LI++)
            {
                THostPort LHostPort = FPortList[LI];
                LHostPort.PauseReadData = false;
            }
        }
    }
}
