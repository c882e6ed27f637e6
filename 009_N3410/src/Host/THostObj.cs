/*
 * Builds and drives the connection to the measurement hardware from the SQLite configuration
 * tables. Connect reads MC8KIP for ports, MC8K for each port's cards, MC8KChl for each card's
 * channels and MCConfigChl for each channel's caption and enabled state, then opens the ports.
 * StartProcess and StopProcess switch polling on every port, and Disconnect closes the ports. The
 * port list and the channel list are shared state. Each channel goes into both the global list and
 * its port's list, and ClearChannel drops both before a new connect.
 */
using System;
using System.Data;
using System.Data.SQLite;
using CPub;
using FenveDor;

namespace N3410.Host
{
    class THostObj
    {
        /// <summary>
        /// Set only after every port has opened, and cleared by Disconnect.
        /// </summary>
        private bool FConnected;

        private THostPortList FPortList;
        private THostChlList FHostChannels;

        public THostObj()
        {
            FPortList = new THostPortList();
            FHostChannels = new THostChlList();
        }

        public void Free()
        {
            // Releases ports and channels but does not change Connected.
            ClearChannel();
        }

        public bool Connected
        { get { return FConnected; } }
        public THostPortList HostPorts
        { get { return FPortList; } }
        public THostChlList HostChannels
        { get { return FHostChannels; } }

        /// <summary>
        /// Channels are forgotten before ports are freed, so a reconnect starts from nothing.
        /// </summary>
        private void ClearChannel()
        {
            FHostChannels.Clear();
            for (int i = 0; i < FPortList.Count; i++)
            { FPortList[i].Free(); }
            FPortList.Clear();
        }

        /// <summary>
        /// System ID from the card row, caption and enabled state from the channel config row;
        /// with no row the channel keeps its defaults.
        /// </summary>
        private void _LoadConfig(THostChl AChl, string ACardID)
        {
            string tmpSQL;
            DataTable AQry;

            tmpSQL = "select * from MC8K where NID=@NID";
            AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL, new SQLiteParameter("@NID", ACardID));
            if (AQry.Rows.Count > 0)
            {
                // The card row's SystemID is copied to the channel.
                AChl.FSysID = Convert.ToInt32(AQry.Rows[0]["SystemID"]);
            }
            AQry.Dispose();

            //通道配置
            tmpSQL = "select * from MCConfigChl where ChlNID=@ChlNID";
            AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL, new SQLiteParameter("@ChlNID", AChl.DevID.NID));
            if (AQry.Rows.Count > 0)
            {
                DataRow ADRow = AQry.Rows[0];
                // Any nonzero Enabled value counts as enabled.
                AChl.FEnabled = (Convert.ToInt32(ADRow["Enabled"]) != 0);
                AChl.FDevID.PutCaption(Convert.ToString(ADRow["Caption"]));
            }
            AQry.Dispose();
        }

        /// <summary>
        /// The cards on one port: mode 1 matches them by serial port name and baud rate, any other
        /// mode by LAN host and port. System ID and ComCheck come from the first card.
        /// </summary>
        private void _LoadTXCS(THostPort APort)
        {
            string tmpSQL = "select * from MC8K where";
            // In mode 1 the two parameters carry the port name and baud rate; in other modes they
            // carry the host and port.
            if (APort.TXMode == 1)
            {
                tmpSQL = tmpSQL + " ComName=@PortName and ComBoudrate=@LPOrBoudrate";
            }
            else
            {
                tmpSQL = tmpSQL + " LanHost=@PortName and LanPort=@LPOrBoudrate";
            }
            int i = 0;
            DataTable AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL,
                new SQLiteParameter("@PortName", APort.PortName), new SQLiteParameter("@LPOrBoudrate", APort.LPOrBoudrate));
            foreach (DataRow ADRow in AQry.Rows)
            {
                THostPortTXCS tmpObj = new THostPortTXCS();
                tmpObj.FCardID = Convert.ToString(ADRow["NID"]);
                // Only the first card row sets the port's SystemID and ComCheck; the later rows'
                // values are ignored.
                if (i == 0)
                {
                    APort.DefSysID = Convert.ToInt32(ADRow["SystemID"]);
                    APort.ComCheck = Convert.ToInt32(ADRow["ComCheck"]);
                }
                //硬件版本号
                string s1 = Convert.ToString(ADRow["M_version"]);
                double ver1 = 1;
                if (s1 != "")
                {
                    ver1 = Convert.ToDouble(s1);
                }
                tmpObj.dVer = ver1;
                APort.TXCSList.Add(tmpObj);
                i++;
            }
            AQry.Dispose();
        }

        #region 联机/断开
        /// <summary>
        /// Builds one port per MC8KIP row and the channels of its cards, then opens the ports.
        /// AHint stays empty on success; on any failure Connected stays false and the finally block
        /// closes all ports.
        /// </summary>
        public void Connect(out string AHint)
        {
            AHint = "";
            string tmpSQL;

            // When already connected, Connect returns with an empty hint and rebuilds nothing.
            if (Connected)
            { return; }
            // Read once from the INI Common section, with 0 as the default, and applied to every
            // port.
            int tmpTXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);
            // Frees ports left over from an earlier failed attempt before new ones are built.
            ClearChannel();

            //设备连接表...
            tmpSQL = "select * from MC8KIP";
            DataTable AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);
            foreach (DataRow ADRow in AQry.Rows)
            {
                string ACaption = Convert.ToString(ADRow["LanHost"]);
                // Rows with an empty LanHost are skipped. LanHost and LanPort feed PortName and
                // LPOrBoudrate in every mode, so in mode 1 _LoadTXCS matches them against ComName
                // and ComBoudrate.
                if ("" != ACaption)
                {
                    THostPort tmpPort = new THostPort();
                    FPortList.Add(tmpPort);
                    tmpPort.TXMode = tmpTXMode;
                    tmpPort.PortName = ACaption;
                    tmpPort.LPOrBoudrate = Convert.ToInt32(ADRow["LanPort"]);
                    tmpPort.PutDevID(ACaption);
                    _LoadTXCS(tmpPort);
                }
            }
            AQry.Dispose();

            // With no usable port the method returns before the try block, so no ClosePort runs
            // and Connected stays false.
            if (FPortList.Count == 0)
            {
                AHint = "无可用设备，请检测硬件配置";
                return;
            }

            try
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort tmpPort = FPortList[i];
                    for (int j = 0; j < tmpPort.TXCSList.Count; j++)
                    {
                        string tmpCardID = tmpPort.TXCSList[j].FCardID;
                        //建立每个端口下的通道列表
                        tmpSQL = "select * from MC8KChl where CardID=@CardID";
                        // Channels are added in port order, then card order, then row order.
                        foreach (DataRow ADRow in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL, new SQLiteParameter("@CardID", tmpCardID)).Rows)
                        {
                            THostChl tmpObj = new THostChl();
                            FHostChannels.Add(tmpObj);
                            // The caption is empty here and filled by _LoadConfig from
                            // MCConfigChl.
                            tmpObj.FDevID = TDevID.MakeDevID(Convert.ToString(ADRow["NID"]), "");
                            tmpObj.FDevAddr = Convert.ToInt32(ADRow["Address"]);
                            tmpObj.FURange.Max = Convert.ToDouble(ADRow["M_U"]);
                            tmpObj.FIRange.Max = Convert.ToDouble(ADRow["M_I"]);
                            tmpObj.FOwnerPort = tmpPort;
                            // _LoadConfig runs two more queries for each channel.
                            _LoadConfig(tmpObj, tmpCardID);
                            tmpPort.ChlList.Add(tmpObj);
                        }
                    }

                    // Each port opens after all its channels are loaded. The first failure
                    // returns, so later ports get no channels and are never opened.
                    if (!tmpPort.OpenPort())
                    {
                        // The hint gives the name and second parameter of the port that failed.
                        AHint = string.Format("[端口={0},参数2={1}]联机失败", tmpPort.PortName, tmpPort.LPOrBoudrate);
                        return;
                    }
                }
                FConnected = true;
            }
            finally
            {
                // Also runs when an exception escapes. ClosePort is called on every port,
                // including ports that were never opened.
                if (!FConnected)
                {
                    for (int i = 0; i < FPortList.Count; i++)
                    {
                        FPortList[i].ClosePort();
                    }
                }
            }
        }

        public void Disconnect()
        {
            // When not connected, the ports are left untouched.
            if (FConnected)
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].ClosePort();
                }
            }
            FConnected = false;
        }
        #endregion

        /// <summary>
        /// 开始过程: one polling thread per port; false without starting anything when not
        /// connected.
        /// </summary>
        public bool StartProcess()
        {
            if (!Connected)
                return false;
            for (int i = 0; i < FPortList.Count; i++)
            {
                // Each port runs its own polling over its channel list.
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        /// <summary>
        /// 停止过程
        /// </summary>
        public void StopProcess()
        {
            // Does not check Connected; it runs over whatever ports exist.
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }
    }
}
