/*
 * Builds the host's port and channel sets from database tables and manages their connection.
 * Connect rebuilds everything: one port for each MC8KIP row that has a LanHost, each port's cards
 * from MC8K through _LoadTXCS, and each card's channels from MC8KChl, with settings from
 * _LoadConfig. Each channel is added both to the global channel list and to its port's list. All
 * ports are then opened, each channel reads its device config, and only then is the object marked
 * connected. A failed connect closes the ports again. StartProcess and StopProcess switch port
 * processing on and off.
 */
using CPub;
using CPubBattery.APIInstrument;
using CPubBattery.Config;
using CPubBattery.Host;
using N8330.APIInstrument;
using FenveDor;
using FenveDor.DB;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace N8330.Host
{
    /// <summary>设备接口层,是面向主机,集合了所有通道,对软件提供通道对象,并且为主机提供通道管理任务</summary>
    internal class THostObj
    {
        /// <summary>
        /// Set true only at the very end of a successful Connect; it blocks a second Connect and
        /// gates StartProcess.
        /// </summary>
        private bool FConnected;

        ////' 端口集合列表
        private THostPortList FPortList;

        ////' 通道集合列表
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

        //'清空集合

        private void ClearChl()
        {
            // Channels are freed before ports, and both lists are emptied so that Connect starts
            // from nothing.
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
        }

        //'初始化连接设备，并根据返回值显示出来
        public void Connect(out string AHint)
        {
            AHint = "";
            // When already connected, the call returns with an empty hint and reloads nothing.
            if (Connected)
            {
                return;
            }
            // A TXMode of 1 makes _LoadTXCS match cards by serial port and baud rate, while any
            // other value matches by LAN host and port; the default is 0.
            int TXMode = PublicSys.ReadIniInt("Common", "TXMode", 0);
            //第1步，清理已有的资源
            ClearChl();
            //第2步，读取网络配置，建立端口，并扫描通道
            string SQLText;
            {
                SQLText = "select * from MC8KIP";
                var Reader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
                foreach (DataRow ARow in Reader.Rows)
                {
                    TField ARed = new TField(ARow);
                    string AHost = ARed.DBAsString("LanHost");
                    // Rows with an empty LanHost produce no port.
                    if (!string.IsNullOrEmpty(AHost))
                    {
                        var AHostPort = new THostPort();
                        FPortList.Add(AHostPort);
                        // Mode, name and port number are set before _LoadTXCS because its query is
                        // built from them.
                        AHostPort.FTXMode = TXMode;
                        AHostPort.PortName = AHost;
                        AHostPort.FLPOrBoudrate = ARed.DBAsInteger("LanPort");
                        _LoadTXCS(AHostPort);
                    }
                }
                Reader.Dispose();
            }
            // This check comes before the try, so with no ports the hint reports no devices and
            // the finally block never runs.
            if (FPortList.Count == 0)
            {
                AHint = CPub.LangV2.CommonRs.C_ConnectNoneDev;
                return;
            }
            // Any early return or exception before FConnected becomes true reaches the finally
            // block, which closes every port, including ports opened earlier in the loop.
            try
            {
                for (int i = 0; i < FPortList.Count; i++)
                {
                    var AHostPort = FPortList[i];
                    for (int j = 0; j < AHostPort.TXCSList.Count; j++)
                    {
                        string ACardID = AHostPort.TXCSList[j].CardID;
                        // A card with no MC8KChl rows adds no channels.
                        SQLText = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(ACardID);
                        var Reader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
                        foreach (DataRow ARow in Reader.Rows)
                        {
                            var AHostChl = new THostChl();
                            FChlList.Add(AHostChl);
                            AHostChl.FDevID = TDevID.MakeDevID(Convert.ToString(ARow["NID"]), "");
                            AHostChl.FDevAddr = Convert.ToInt32(ARow["Address"]);
                            // Channels start enabled; _LoadConfig may then turn one off from
                            // MCConfigChl.
                            AHostChl.Enabled = true;
                            AHostChl.FOwnerPort = AHostPort;
                            _LoadConfig(AHostChl, ACardID);
                            AHostPort.ChlList.Add(AHostChl);
                        }
                    }
                }
                //第4步，打开并启动
                for (int i = 0; i < FPortList.Count; i++)
                {
                    var APort = FPortList[i];
                    // The first port whose OpenPort returns a negative value stops the connect,
                    // and the hint shows "[name,port]", a line break and the failure text.
                    if (APort.OpenPort() < 0)
                    {
                        AHint = string.Format("[{0},{1}]", APort.PortName, APort.FLPOrBoudrate) + PubTypes.NewLines + CPub.LangV2.CommonRs.C_ConnectFailed;
                        return;
                    }
                }


                for (int i = 0; i < FChlList.Count; i++)
                {
                    // This runs only after every port has opened, so each channel can talk to its
                    // device.
                    FChlList[i].ReadDevConfig();
                    // Under IsBRIVALIOCode each channel's input is switched off right after
                    // connecting.
                    if (G_AppGlobal.IsBRIVALIOCode)
                    {
                        FChlList[i].PutInput(0);
                    }
                    FChlList[i].PutCheckPDConfig();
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
        /// 参数加载
        /// </summary>
        /// <param name="AChl"></param>
        /// <param name="ACardID"></param>
        private void _LoadConfig(THostChl AChl, string ACardID)
        {
            // The card row supplies the system ID, the voltage and current maxima, the voltage
            // decimal places and DevBB; if the card row is missing, these keep their defaults.
            string SQLText;
            SQLText = "select * from MC8K where NID=" + TDmDB.QuotedStr(ACardID);
            var Reader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
            if (Reader.Rows.Count > 0)
            {
                TField ARed = new TField(Reader.Rows[0]);
                AChl.FSysID = ARed.DBAsInteger("SystemID");
                AChl.FVRange.Max = ARed.DBAsFloat("M_V");
                AChl.FIRange.Max = ARed.DBAsFloat("M_I");
                AChl.Vxsw = ARed.DBAsInteger("M_V_XSW");
                AChl.DevBB = ARed.DBAsInteger("DevBB");
            }
            Reader.Dispose();
            // The channel's own row sets Enabled (any nonzero value enables it) and the caption;
            // if the row is missing, the channel stays enabled with its default caption.
            SQLText = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            Reader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
            if (Reader.Rows.Count > 0)
            {
                TField ARed = new TField(Reader.Rows[0]);
                AChl.Enabled = ARed.DBAsInteger("Enabled") != 0;
                AChl.FDevID.PutCaption(ARed.DBAsString("Caption"));
            }
            Reader.Dispose();
        }

        /// <summary>
        /// 对端口进行扫描
        /// </summary>
        /// <param name="AHostPort"></param>
        private void _LoadTXCS(THostPort AHostPort)
        {
            string SQLText;
            // With TXMode 1 this becomes "select * from MC8K where ComName='name' and
            // ComBoudrate=9600" for a 9600 port; otherwise it uses the LanHost and LanPort
            // columns.
            SQLText = "select * from MC8K where";
            if (AHostPort.FTXMode == 1)
            {
                SQLText += " ComName=" + TDmDB.QuotedStr(AHostPort.PortName) + " and ComBoudrate=" + AHostPort.FLPOrBoudrate.ToString();
            }
            else
            {
                SQLText += " LanHost=" + TDmDB.QuotedStr(AHostPort.PortName) + " and LanPort=" + AHostPort.FLPOrBoudrate.ToString();
            }
            int Index = 0;
            var Reader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
            foreach (DataRow ARow in Reader.Rows)
            {
                THostPortTXCS ATXCS = default(THostPortTXCS);
                // Only the first returned row sets the port's default system ID and ComCheck, so
                // the row order from the query decides these values.
                if (Index == 0)
                {
                    AHostPort.FDefSysID = Convert.ToInt32(ARow["SystemID"]);
                    AHostPort.FComCheck = Convert.ToInt32(ARow["ComCheck"]);
                }
                ATXCS.CardID = Convert.ToString(ARow["NID"]);
                AHostPort.TXCSList.Add(ATXCS);
                Index++;
            }
            Reader.Dispose();
        }

        //'关闭连接
        public void Disconnect()
        {
            // Ports close only if connected, but the flag is always cleared; port and channel
            // lists remain until the next Connect or Free.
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

        //'根据状态，设置通讯方式
        //'启动通讯
        public bool StartProcess()
        {
            // Returns false without touching any port when not connected; otherwise it enables
            // processing on every port and returns true.
            bool TTC = false;
            if (!Connected)
            {
                return TTC;
            }
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(true);
            }
            return true;
        }

        //'暂停通讯
        public void StopProcess()
        {
            // Runs on every port with no Connected check.
            for (int i = 0; i < FPortList.Count; i++)
            {
                FPortList[i].SetProcess(false);
            }
        }


        //'更新
        public void UpdateChlName()
        {
            // Re-reads captions only; a channel without an MCConfigChl row keeps its current
            // caption.
            for (int i = 0; i < FChlList.Count; i++)
            {
                var Chl = FChlList[i];
                string SQLText = "select Caption from MCConfigChl Where ChlNID=" + TDmDB.QuotedStr(Chl.DevID.NID);
                var AReader = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
                if (AReader.Rows.Count > 0)
                {
                    Chl.FDevID.PutCaption(Convert.ToString(AReader.Rows[0]["Caption"]));
                }
            }
        }

        /// <summary>
        /// 是否支持扫描模式
        /// 如果有一个通道mfsweep，则支持
        /// </summary>
        /// <returns></returns>
        public bool EnabledMFSweep()
        {
            // Stops at the first channel that supports sweep; an empty channel list gives false.
            bool TTC = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].EnabledMFSweep())
                {
                    TTC = true;
                    break;
                }
            }
            return TTC;
        }
    }
}
