/*
 * Manages the connection to the measurement hardware through a list of ports and a flat list of
 * all hardware channels, both rebuilt from database tables on each connect. Connect reads the port
 * rows and loads each port's card list. It then creates the channels of every card, applies
 * per-card and per-channel settings, and opens the ports in turn; the connected flag is set only
 * if all of that succeeds. StartProcess and StopProcess switch processing on the ports, Disconnect
 * closes them, and UpdateChlName reloads captions after edits.
 */
using System;
using System.Data;
using FenveDor;

namespace N3918.Host
{
    public class THostObj
    {
        /// <summary>
        /// Set only at the end of a complete Connect and cleared by Disconnect; StartProcess
        /// refuses to run while it is false.
        /// </summary>
        private bool fConnected;

        private THostPortList FPortList;
        private THostChlList FHostChannels;

        public THostObj()
        {
            FPortList = new THostPortList();
            FHostChannels = new THostChlList();
        }

        public void Free()
        {
            ClearChannel();
        }

        public bool Connected
        { get { return fConnected; } }
        public THostPortList PortList
        { get { return FPortList; } }
        public THostChlList HostChannels
        { get { return FHostChannels; } }

        #region 初始连接设备
        /// <summary>
        /// Frees every channel and port before emptying the lists, so each Connect starts from
        /// empty lists.
        /// </summary>
        private void ClearChannel()
        {
            int i;
            for (i = 0; i < FHostChannels.Count; i++)
            { FHostChannels[i].Free(); }
            FHostChannels.Clear();

            for (i = 0; i < FPortList.Count; i++)
            { FPortList[i].Free(); }
            FPortList.Clear();
        }
        /// <summary>
        /// 2016.02.26 硬件连接处理+
        /// </summary>
        /// 
        private void _LoadConfig(THostChl AChl, string ACardID)
        {
            string tmpSQL;
            DataTable AQry;

            // The first MC8K row for the card sets the system ID and the voltage and current
            // maxima; with no row, these keep their previous values.
            tmpSQL = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);
            if (AQry.Rows.Count > 0)
            {
                DataRow ADRow = AQry.Rows[0];
                AChl.FSysID = Convert.ToInt32(ADRow["SystemID"]);
                AChl.FVRange.Max = Convert.ToInt32(ADRow["M_V"]);
                AChl.FIRange.Max = Convert.ToDouble(ADRow["M_I"]);
            }
            AQry.Dispose();

            //通道配置
            tmpSQL = "select * from MCConfigChl" + " where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);

            AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);
            // A channel settings row overrides the enabled state set in Connect, with any nonzero
            // value counting as enabled, and supplies the caption. Without a row the channel stays
            // enabled.
            if (AQry.Rows.Count > 0)
            {
                DataRow ADRow = AQry.Rows[0];
                AChl.FEnabled = (Convert.ToInt32(ADRow["Enabled"]) != 0);
                AChl.FDevID.PutCaption(Convert.ToString(ADRow["Caption"]));
            }
            AQry.Dispose();
        }

        private void _LoadTXCS(THostPort APort)
        {
            string tmpSQL;

            //配置传输参数
            tmpSQL = "select * from MC8K where";
            // Mode 1 matches cards by serial port name and baud rate, and any other mode by LAN
            // host and port; both take their values from the port's name and FLPOrBoudrate.
            if (APort.FTXMode == 1)
            {
                tmpSQL = tmpSQL + " ComName=" + TDmDB.QuotedStr(APort.PortName) +
                    " and ComBoudrate=" + APort.FLPOrBoudrate;
            }
            else
            {
                tmpSQL = tmpSQL + " LanHost=" + TDmDB.QuotedStr(APort.PortName) +
                    " and LanPort=" + APort.FLPOrBoudrate;
            }
            int i = 0;
            DataTable AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);

            foreach (DataRow ADRow in AQry.Rows)
            {
                THostPortTXCS tmpObj = new THostPortTXCS();

                tmpObj.FCardID = Convert.ToString(ADRow["NID"]);

                // Only the first matching card sets the port's default system ID and check
                // setting.
                if (i == 0)
                {
                    APort.FDefSysID = Convert.ToInt32(ADRow["SystemID"]);
                    APort.FComCheck = Convert.ToInt32(ADRow["ComCheck"]);
                }
                //硬件版本号
                string s1 = Convert.ToString(ADRow["M_version"]);
                // An empty version field counts as version 1, including a database null, which
                // Convert.ToString turns into an empty string. Any other text must parse as a
                // number.
                double ver1 = 1;
                if (s1 != "")
                {
                    ver1 = Convert.ToDouble(s1);
                }
                tmpObj.dVer = ver1;


                APort.FTXCSList.Add(tmpObj);
                i++;
            }
            AQry.Dispose();

        }

        #region 联机/断开
        /// <summary>
        /// 2014.06.28
        /// </summary>
        /// <param name="AHint"></param>
        public void Connect(out string AHint)
        {
            AHint = "";
            string tmpSQL;
            string s1 = "";

            // A second Connect while connected does nothing and leaves AHint empty.
            if (Connected)
            { return; }
            string ACaption;
            int tmpTXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);
            // Runs before any check, so even a failed attempt discards the previous lists.
            ClearChannel();

            //设备连接表...
            tmpSQL = "select * from MC8KIP";
            DataTable AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);

            foreach (DataRow ADRow in AQry.Rows)
            {
                ACaption = Convert.ToString(ADRow["LanHost"]);

                // Rows with an empty host are skipped; each port that is added gets the
                // transmission mode read from the INI file.
                if ("" != ACaption)
                {
                    THostPort tmpPort = new THostPort();
                    FPortList.Add(tmpPort);
                    tmpPort.FTXMode = tmpTXMode;
                    tmpPort.PortName = ACaption;

                    tmpPort.FLPOrBoudrate = Convert.ToInt32(ADRow["LanPort"]);

                    _LoadTXCS(tmpPort);
                }
            }
            AQry.Dispose();

            // With no usable row there is no port, so the method returns with a hint and
            // fConnected stays false.
            if (FPortList.Count == 0)
            {
                AHint = "无可用设备，请检测硬件配置";
                return;
            }

            try
            {
                if (!_CheckProgVer(out s1))
                {
                    AHint = s1;
                    return;
                }


                string tmpCardID;

                for (int i = 0; i < FPortList.Count; i++)
                {
                    THostPort tmpPort = FPortList[i];

                    for (int j = 0; j < tmpPort.FTXCSList.Count; j++)
                    {
                        tmpCardID = tmpPort.FTXCSList[j].FCardID;


                        //建立每个搜索串口下的通道列表
                        tmpSQL = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(tmpCardID);

                        //设备表
                        foreach (DataRow ADRow in G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL).Rows)
                        {
                            THostChl tmpObj;
                            tmpObj = new THostChl();
                            // Each channel goes into both the flat list and its port's list, and
                            // it is enabled before _LoadConfig may turn it off.
                            FHostChannels.Add(tmpObj);
                            tmpObj.FDevID = TDevID.MakeDevID(Convert.ToString(ADRow["NID"]), "");
                            tmpObj.FDevAddr = Convert.ToInt32(ADRow["Address"]);
                            tmpObj.FEnabled = true;
                            tmpObj.PutOnwerPort(tmpPort);
                            _LoadConfig(tmpObj, tmpCardID);
                            tmpPort.HostChannels.Add(tmpObj);
                        }
                    }

                    // Ports are opened one by one after their channels are built. A negative
                    // result stops the loop with a hint naming the port, and the finally block
                    // then closes all ports, including those already opened.
                    if (tmpPort.OpenPort() < 0)
                    {
                        AHint = string.Format("[端口={0},参数2={1}]联机失败", tmpPort.PortName, tmpPort.FLPOrBoudrate);
                        return;
                    }
                }//for
                fConnected = true;
            }
            finally
            {
                if (!fConnected)
                {
                    for (int i = 0; i < FPortList.Count; i++)
                    {
                        FPortList[i].ClosePort();
                    }
                }
            }
        }

        /// <summary>
        /// 判断程序MCU是否符合版本要求
        /// </summary>
        /// <param name="AHint"></param>
        /// <returns></returns>
        private bool _CheckProgVer(out string AHint)
        {
            AHint = "";

           

            return true;
        }

        public void Disconnect()
        {
            // Ports are closed only if connected, but the flag is cleared either way. The port and
            // channel lists are kept until the next Connect or Free.
            if (fConnected)
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    FPortList[i].ClosePort();
                }
            }
            fConnected = false;
        }
        #endregion

        /// <summary>
        /// 开始过程
        /// </summary>
        /// <returns></returns>
        public bool StartProcess()
        {
            bool result = false;
            // Returns false without touching the ports when not connected; otherwise switches
            // every port on and returns true.
            if (!Connected)
                return result;

            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }

            return true;
        }

        /// <summary>
        /// 停止过程
        /// </summary>
        public void StopProcess()
        {
            // Unlike StartProcess, this does not check the connection state.
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }

        /// <summary>
        /// 更新通道名称(使用者编辑后变化)
        /// </summary>
        public void UpdateChlName()
        {
            for (int i = 0; i < FHostChannels.Count; i++)
            {
                THostChl tmpChl = FHostChannels[i];
                string tmpSQL;
                DataTable AQry;

                tmpSQL = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(tmpChl.DevID.NID);
                AQry = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(tmpSQL);
                // Channels with no settings row keep their current caption.
                if (AQry.Rows.Count > 0)
                {
                    DataRow ADRow = AQry.Rows[0];
                    tmpChl.FDevID.PutCaption(Convert.ToString(ADRow["Caption"]));
                }

            }
        }

        #endregion

    }
}
