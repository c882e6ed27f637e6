/*
 * Builds and drives the set of hardware ports and test channels from database tables. Connect
 * reads the transport mode from the INI file and discards the previous ports and channels. It then
 * creates a port for each configured host, attaches that port's card units and their channels, and
 * opens every port. The object is marked connected only if all ports open. StartProcess and
 * StopProcess switch processing on each port, and UpdateChlName refreshes channel captions from
 * the configuration table.
 */
using System;
using System.Data;
using FenveDor;
using N6148.APIInstrument;

namespace N6148.Host
{
    class THostObj
    {
        public THostObj()
        {
            this.FPortList = new THostPortList();

            this.FHostChannels = new THostChlList();
        }

        public void Free()
        {
            this.ClearChannel();
        }

        private bool fConnected;
        public bool Connected
        {
            get
            {
                return fConnected;
            }
        }

        /// <summary>
        /// Number of ports created by the last Connect. It is set before the ports are opened, so
        /// it stays non-zero even when opening fails; ClearChannel resets it to zero.
        /// </summary>
        private int FMC8KIPCount;
        public int PortCount
        {
            get
            {
                return FMC8KIPCount;
            }
        }

        #region "---"

        private THostPortList FPortList;
        /// <summary>
        /// [固件联机端口]
        /// </summary>
        public THostPortList PortList
        {
            get
            {
                return FPortList;
            }
        }

        private THostChlList FHostChannels;
        /// <summary>
        /// [测试通道]
        /// </summary>
        public THostChlList HostChannels
        {
            get
            {
                return FHostChannels;
            }
        }
        #endregion

        #region "处理方法"

        private void ClearChannel()
        {
            for (int i = 0; i < this.FHostChannels.Count; i++)
            {
                // Channels are freed before ports, and both lists are emptied, so the next Connect
                // starts from nothing.
                FHostChannels[i].Free();
            }
            this.FHostChannels.Clear();

            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].Free();
            }
            FPortList.Clear();

            FMC8KIPCount = 0;
        }

        private void _LoadConfig(THostChl AChl, string ACardID)
        {
            //1. [加载：通道]
            string lSQL = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            // Only the first matching card row is used; it supplies the system ID and the maximum
            // voltage and current. With no row, the channel keeps its defaults.
            DataTable lDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL);
            if (lDT.Rows.Count > 0)
            {
                DataRow lRow = lDT.Rows[0];
                AChl.FSysID = Convert.ToInt32(lRow["SystemID"]);
                AChl.FVRange.Max = Convert.ToInt32(lRow["M_V"]);
                AChl.FIRange.Max = Convert.ToDouble(lRow["M_I"]);
            }
            lDT.Dispose();

            //2. [加载：通道参数]
            lSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            // The channel configuration row sets the caption and can switch off a channel that
            // Connect created as enabled.
            lDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL);
            if (lDT.Rows.Count > 0)
            {
                DataRow lRow = lDT.Rows[0];
                AChl.FEnabled = Convert.ToInt32(lRow["Enabled"]) != 0;
                AChl.FDevID.PutCaption(Convert.ToString(lRow["Caption"]));
            }
            lDT.Dispose();
        }

        /// <summary>
        /// [读取发射接收CS单元信息]
        /// </summary>
        private void _LoadTXCS(THostPort APort)
        {
            //1. [TXCS信息：加载发射接收CS单元]
            string lSQL = "select * from MC8K where";
            // Mode 1 matches cards by serial port name and baud rate; any other mode matches by
            // LAN host and port. Both cases use the same two port fields.
            if (APort.FTXMode == 1)
            {
                lSQL += (" ComName=" + TDmDB.QuotedStr(APort.PortName) + " and ComBoudrate=" + Convert.ToString(APort.FLPOrBoudrate));
            }
            else
            {
                lSQL += (" LanHost=" + TDmDB.QuotedStr(APort.PortName) + " and LanPort=" + Convert.ToString(APort.FLPOrBoudrate));
            }

            int i = 0;
            DataTable lDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL);
            foreach (DataRow lRow in lDT.Rows)
            {
                THostPortTXCS lTXCS = new THostPortTXCS();
                lTXCS.FCardID = Convert.ToString(lRow["NID"]);

                // Only the first card row sets the port's default system ID and ComCheck value.
                if (i == 0)
                {
                    APort.FDefSysID = Convert.ToInt32(lRow["SystemID"]);

                    APort.FComCheck = Convert.ToInt32(lRow["ComCheck"]);
                }

                string LVer = Convert.ToString(lRow["M_version"]);
                double lUseVer = 1;
                // An empty version string counts as version 1; otherwise the text is parsed, so
                // "2.1" gives 2.1.
                if (LVer != "")
                {
                    lUseVer = Convert.ToDouble(LVer);
                }
                lTXCS.dVer = lUseVer;

                APort.FTXCSList.Add(lTXCS);

                i++;
            }
            lDT.Dispose();

        }

        /// <summary>
        /// [联机]
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            // Returns at once with an empty hint when already connected.
            if (this.Connected) return;

            String lSQL;
            string lLanHost;

            int LTXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);

            // Existing ports and channels are freed first, so a repeated Connect does not
            // duplicate them.
            ClearChannel();

            //1. [加载：配置]
            lSQL = "select * from MC8KIP";
            DataTable lDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL);
            foreach (DataRow lRow in lDT.Rows)
            {
                lLanHost = Convert.ToString(lRow["LanHost"]);
                // Rows with an empty host are skipped and create no port.
                if (lLanHost != "")
                {
                    THostPort lPort = new THostPort();
                    FPortList.Add(lPort);

                    lPort.FTXMode = LTXMode;
                    lPort.PortName = lLanHost;
                    lPort.FLPOrBoudrate = Convert.ToInt32(lRow["LanPort"]);

                    //[加载发射接收CS单元信息]
                    this._LoadTXCS(lPort);
                }
            }
            lDT.Dispose();

            FMC8KIPCount = this.FPortList.Count;
            // With no ports, nothing is opened and the hint reports that no device is available.
            if (FPortList.Count == 0)
            {
                AHint = "无可用设备，请检测硬件配置";
                return;
            }

            #region "***连接设备***"
            try
            {
                if (!_CheckProgVer(out AHint))
                {
                    return;
                }

                {   //3.[初始化通道]
                    for (int k = 0; k < FPortList.Count; k++)
                    {
                        THostPort lPort = FPortList[k];

                        for (int x = 0; x < lPort.FTXCSList.Count; x++)
                        {
                            string GSysID = lPort.FTXCSList[x].FCardID;

                            lSQL = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(GSysID);
                            // Each channel row for the card creates an enabled channel tied to the
                            // port; the per-channel configuration loaded next may override that.
                            foreach (DataRow lRow in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL).Rows)
                            {
                                THostChl lChl = new THostChl();
                                this.FHostChannels.Add(lChl);

                                lChl.FDevID = TDevID.MakeDevID(Convert.ToString(lRow["NID"]));
                                lChl.FDevAddr = Convert.ToInt32(lRow["Address"]);
                                lChl.FEnabled = true;
                                lChl.PutOnwerPort(lPort);

                                #region " - 加载配置 - "
                                //3.1 [加载配置]
                                this._LoadConfig(lChl, GSysID);
                                #endregion

                                //3.3通道关联端口
                                lPort.HostChannels.Add(lChl);
                            }

                        }


                        // A negative result from any port stops the loop with a hint that names
                        // the port. Later ports are neither populated nor opened.
                        int lRespCode = lPort.OpenPort();
                        if (lRespCode < 0)
                        {
                            AHint = String.Format("[端口={0},参数2={1}]联机失败", lPort.PortName, lPort.FLPOrBoudrate);
                            return;
                        }
                    }

                    this.fConnected = true;
                }
            }
            finally
            {
                // Unless every port opened, all ports are closed, including the ones opened
                // earlier in the loop.
                if (fConnected == false)
                {
                    for (int k = 0; k < FPortList.Count; k++)
                    {
                        FPortList[k].ClosePort();
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// [检测程序版本是否符合]
        /// </summary>
        private bool _CheckProgVer(out string AHint)
        {
            AHint = "";
            return true;
        }


        public void Disconnect()
        {
            // Ports are closed only when connected, but the flag is cleared either way. Ports and
            // channels stay loaded until the next Connect or Free.
            if (this.fConnected)
            {
                for (int i = 0; i < this.FPortList.Count; i++)
                {
                    FPortList[i].ClosePort();
                }
            }

            this.fConnected = false;
        }

        /// <summary>
        /// [启动内核处理]
        /// </summary>
        public bool StartProcess()
        {
            bool result = false;
            // Returns false only when not connected.
            if (!this.Connected) return result;

            // The loop's increment expression calls SetProcess(true) on each port, which is why
            // the loop body is empty.
            for (int i = 0; i < FPortList.Count; FPortList[i++].SetProcess(true))
                ;

            return true;
        }

        /// <summary>
        /// 停止内核处理
        /// </summary>
        public void StopProcess()
        {
            // Runs whether or not the object is connected.
            for (int i = 0; i < this.FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        /// <summary>
        /// [更新通道名称]
        /// </summary>
        public void UpdateChlName()
        {
            for (int i = 0; i < FHostChannels.Count; i++)
            {
                THostChl lChl = FHostChannels[i];

                String lSQL = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(lChl.DevID.NID);
                DataTable lDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lSQL);
                // Channels without a configuration row keep their current caption.
                if (lDT.Rows.Count > 0)
                {
                    lChl.FDevID.PutCaption(Convert.ToString(lDT.Rows[0]["Caption"]));
                }
            }
        }

        #endregion
    }
}
