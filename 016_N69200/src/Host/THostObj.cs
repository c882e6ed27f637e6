/*
 * Owns the host side's ports and channels and their connection lifecycle. Connect rebuilds
 * everything from the database. It loads one THostPort per MC8K row for the mode from
 * Config.AfxAppConfig.GetTXMode and one THostChl per MC8KChl row of each port, then applies
 * captions and enable flags from MCConfigChl. It then opens every port and reads each channel's
 * device info. FConnected becomes true only when all of that finishes; otherwise the ports are
 * closed again. StartProcess, StopProcess, BeginCmd and EndCmd fan a flag out to every port, and
 * Free or the next Connect releases channels and ports.
 */
using System;

using System.Data;
using System.Windows.Forms;


using FenveDor;
using CPub;
using CPub.LangV2;
using N69200.APIInstrument;

//RefCPub   //CSTX_CS3.0 //CSTX_CS4.0 //CSTX_CS4.0_X64


namespace N69200.Host
{
    /// <summary>
    /// 上位机对象
    /// </summary>
    class THostObj
    {
        /// <summary>
        /// Set only at the end of a fully successful Connect and cleared by Disconnect. Connect
        /// returns at once while it is true.
        /// </summary>
        bool FConnected;
        /// <summary>
        /// Every port built from an MC8K row; each port's own ChlList holds only its enabled
        /// channels.
        /// </summary>
        THostPortList FPortList;
        /// <summary>
        /// Every channel row, enabled or not. ReadDevInfo and UpdateChlName walk this list.
        /// </summary>
        THostChlList FChlList;
        /// <summary>
        /// Distinct PortName values of FPortList, filled during Connect.
        /// </summary>
        TStringList FPortNameList;

        public THostObj()
        {
            FPortList = new THostPortList();
            FChlList = new THostChlList();

            FPortNameList = new TStringList();
        }


        /// <summary>
        /// Frees every channel and disposes every port through ClearChl.
        /// </summary>
        public void Free()
        {
            ClearChl();
        }

        public bool Connected { get { return FConnected; } }

        public THostPortList PortList { get { return FPortList; } }

        public THostChlList ChlList { get { return FChlList; } }

        public TStringList PortNameList { get { return FPortNameList; } }

        //--------------------------------------------
        //ClearChl
        private void ClearChl()
        {
            // Channels are freed before ports are disposed, and all three lists are emptied so the
            // next Connect starts from nothing.
            for (int I = 0; I < FChlList.Count; I++)
            {
                FChlList[I].Free();
            }
            FChlList.Clear();

            for (int I = 0; I < FPortList.Count; I++)
            {
                FPortList[I].Dispose();
            }
            FPortList.Clear();


            FPortNameList.Clear();
        }

        public void Connect(out String AHint)
        {
            AHint = "";
            if (Connected)
            {
                return;
            }

            // Channels and ports from an earlier attempt are released first, because everything is
            // rebuilt from the database.
            ClearChl();

            int LTXMode = Config.AfxAppConfig.GetTXMode();

            _LoadPortConfig(LTXMode);

            // With no MC8K rows there is nothing to open. AHint gets the connection-failed text
            // and FConnected stays false.
            if (FPortList.Count == 0)
            {
                AHint = CommonRs.FrameHostConnFailed;
                return;
            }

            for (int I = 0; I < FPortList.Count; I++)
            {
                // IndexOf keeps the name list free of duplicates when several rows share a port
                // name.
                if (FPortNameList.IndexOf(FPortList[I].PortName) < 0)
                {
                    FPortNameList.Add(FPortList[I].PortName);
                }
            }

            String LHint;
            // _CheckProgVer, as written, succeeds with an empty hint.
            if (!_CheckProgVer(out LHint))
            {
                AHint = LHint;//程序版本不符
                return;
            }



            // From here on, any early return or exception reaches the finally block, which closes
            // every port unless FConnected was set.
            try
            {
                for (int I = 0; I < FPortList.Count; I++)
                {
                    THostPort LPort = FPortList[I];
                    String LSQL;
                    LSQL = "select * from MC8KChl" +
                           " where CardID=" + TDmDB.QuotedStr(LPort.NID);
                    foreach (DataRow LRow in ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(LSQL).Rows)
                    {
                        THostChl LChl = new THostChl();
                        LChl.FDevID = TDevID.MakeDevID(Convert.ToString(LRow["NID"]), "");
                        LChl.FDevAddr = Convert.ToInt32(LRow["Address"]);
                        LChl.FOwnerPort = LPort;

                        // Every channel goes into FChlList, but only enabled ones are attached to
                        // the port's ChlList.
                        FChlList.Add(LChl);

                        // Must run before the Enabled test, because it is what sets FEnabled from
                        // MCConfigChl.
                        _LoadConfig(LChl);


                        if (LChl.Enabled)
                        {
                            LPort.ChlList.Add(LChl);
                        }
                    }

                }


                //打开上位机通道
                for (int I = 0; I < FPortList.Count; I++)
                {
                    THostPort LPort = FPortList[I];
                    // A negative OpenPort result aborts the whole connect. AHint names the port
                    // and its LPOrBoudrate value, and the finally block then closes every port,
                    // including those already opened.
                    if (LPort.OpenPort() < 0)
                    {
                        AHint = String.Format("[Port:{0},{1}], connection fail", LPort.PortName, LPort.LPOrBoudrate);
                        return;
                    }
                }

                // Device info is read for every channel in FChlList, including channels that are
                // not enabled.
                for (int I = 0; I < FChlList.Count; I++)
                {
                    FChlList[I].ReadDevInfo();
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
        /// Copies Caption and Enabled from the first MCConfigChl row for the channel's NID. With no
        /// row, the channel's caption and FEnabled are left as they were.
        /// </summary>
        private void _LoadConfig(THostChl AChl)
        {
            String LSQL;
            LSQL = "select * from MCConfigChl" +
                   " where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);

            DataTable LTable = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(LSQL);
            if (LTable.Rows.Count > 0)
            {
                FenveDor.DB.TField LField = new FenveDor.DB.TField();
                LField.PutData(LTable.Rows[0]);

                AChl.FDevID.PutCaption(LField.DBAsString("Caption"));
                AChl.FEnabled = LField.DBAsInteger("Enabled") != 0;
            }

            LTable.Dispose();
        }

        /// <summary>
        /// Builds one THostPort per MC8K row. Mode 1 takes the name, rate and check value from the
        /// Com columns. Any other mode stores the LAN host and port in the same PortName and
        /// LPOrBoudrate fields and leaves ComCheck unset.
        /// </summary>
        private void _LoadPortConfig(int ATXMode)//主机通道配置
        {
            String LSQL;
            LSQL = "select * from MC8K";
            DataTable LTable = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(LSQL);

            for (int I = 0; I < LTable.Rows.Count; I++)
            {
                FenveDor.DB.TField LField = new FenveDor.DB.TField(LTable.Rows[I]);

                THostPort LPort = new THostPort();
                LPort.TXMode = ATXMode;

                LPort.NID = LField.DBAsString("NID");

                if (ATXMode == 1)
                {
                    LPort.PortName = LField.DBAsString("ComName");
                    LPort.LPOrBoudrate = LField.DBAsInteger("ComBoudrate");
                    LPort.ComCheck = LField.DBAsInteger("ComCheck");
                }
                else
                {
                    LPort.PortName = LField.DBAsString("LanHost");
                    LPort.LPOrBoudrate = LField.DBAsInteger("LanPort");
                }

                LPort.DefSysID = LField.DBAsInteger("SystemID");

                FPortList.Add(LPort);
            }

            LTable.Dispose();
        }

        private bool _CheckProgVer(out String AHint)
        {
            AHint = "";
            return true;
        }

        /// <summary>
        /// Closes the ports only when connected, but clears the flag either way. The port and
        /// channel lists remain until the next Connect or Free.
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
            for (int I = 0; I < FPortList.Count; I++)
            {
                THostPort LPort = FPortList[I] as THostPort;
                LPort.ClosePort();
            }
        }

        /// <summary>
        /// Returns false without touching any port when not connected; otherwise it turns
        /// processing on for every port and returns true.
        /// </summary>
        public bool StartProcess()
        {
            bool result = false;
            if (!Connected)
            {
                return result;
            }

            for (int I = 0; I < FPortList.Count; I++)
            {
                THostPort LPort = FPortList[I] as THostPort;
                LPort.SetProcess(true);
            }

            return true;
        }

        /// <summary>
        /// Turns processing off on every port without checking Connected.
        /// </summary>
        public void StopProcess()
        {
            for (int I = 0; I < FPortList.Count; I++)
            {
                THostPort LPort = FPortList[I] as THostPort;
                LPort.SetProcess(false);
            }
        }

        /// <summary>
        /// Re-reads Caption from MCConfigChl for every channel; channels without a row keep their
        /// caption. Enabled is not reloaded here.
        /// </summary>
        public void UpdateChlName()
        {
            for (int I = 0; I < this.ChlList.Count; I++)
            {
                THostChl LChl = this.ChlList[I] as THostChl;
                String LSQL;
                LSQL = "select * from MCConfigChl" +
                       " Where ChlNID=" + TDmDB.QuotedStr(LChl.DevID.NID);
                DataTable LTable = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(LSQL);
                if (LTable.Rows.Count > 0)
                {
                    LChl.FDevID.PutCaption(Convert.ToString(LTable.Rows[0]["Caption"]));
                }
            }
        }


        /// <summary>
        /// Sets PauseReadData on every port. Pair each call with EndCmd, which is what clears the
        /// flag again here.
        /// </summary>
        public void BeginCmd()
        {
            for (int I = 0; I < FPortList.Count; I++)
            {
                THostPort LPort = FPortList[I] as THostPort;
                LPort.PauseReadData = true;
            }
        }

        /// <summary>
        /// Clears PauseReadData on every port, undoing BeginCmd.
        /// </summary>
        public void EndCmd()
        {
            for (int I = 0; I < FPortList.Count; I++)
            {
                THostPort LPort = FPortList[I] as THostPort;
                LPort.PauseReadData = false;
            }
        }
    }
}
