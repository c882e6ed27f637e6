/*
 * Builds the device list from the device configuration file that the device dialog accepts, then
 * caches that list in the database. ShowDlg shows the dialog. In debug mode, if the file lists no
 * devices, it first writes a sample file. LoadDevicesFile then turns each XML item into a
 * TN8KCard, skipping items marked as TX boards. ReadInfo opens a port for each card and fills its
 * channels, firmware version and ratings, using a per-type reader for NB101 and NB102. Finally the
 * MC8K, MC8KChl and MC8KIP tables are emptied and rewritten inside one transaction, and
 * MCConfigChl rows are added only for channels that lack one.
 */
using System;
using System.Linq;
using FenveDor;
using CPub;
using System.Data;

namespace N9000.Config
{
    public class TDevicesConfigAll : TDevicesConfig
    {
        /// <summary>
        /// Uses a fresh port for each card and frees it in finally. If OpenTXPort fails, the method
        /// returns before ClearNode, so the card keeps whatever nodes it already had.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            APIInstrument.TNTXPort LPort = new APIInstrument.TNTXPort();
            try
            {
                if (!OpenTXPort(ACard, LPort))
                {
                    return;
                }

                if (ACard.DevLXName == C_DevLX_NB101)
                {
                    _ReadInfoNB101(LPort, ACard);
                    return;
                }
                if (ACard.DevLXName == C_DevLX_NB102)
                {
                    _ReadInfoNB102(LPort, ACard);
                    return;
                }

                //默认情况,系统只搜索到一个设备
                int LChCount = 1;

                // Any type other than NB101 and NB102 gets exactly one channel, at address 0.
                ACard.ClearNode();
                for (int i = 0; i < LChCount; i++)
                {
                    TN8KChl LChl = ACard.AddNode();
                    LChl.DevAddr = i;
                }
            }
            finally
            {
                LPort.Free(false);
            }
        }



        /// <summary>
        /// The port is locked by the card's SysID for the whole read and unlocked in finally, even
        /// if a read throws. The channel count is fixed at 1.
        /// </summary>
        private void _ReadInfoNB101(APIInstrument.TNTXPort APort,
            TN8KCard ACard)
        {
            APort.LockOP(ACard.SysID);
            try
            {
                //通道个数
                int LChCount = 1;

                ACard.ClearNode();
                for (int i = 0; i < LChCount; i++)
                {
                    TN8KChl LChl = ACard.AddNode();
                    LChl.DevAddr = i;
                }

                double LVer = 0;
                if (G_DebugInfo.DebugTXRun)
                {
                    LVer = 100.99;
                }
                else
                {
                    // In debug mode the version is fixed at 100.99 and the device is not asked.
                    LVer = APort.ReadFirmwareVER(2);
                }

                ACard.ProgVer = LVer.ToString();


                double LV = 0;
                double LI = 0;
                // This flag is always true here, so the 999 substitution below depends only on the
                // debug flag.
                bool LIsReadNotRW = true;
                //Ex电压
                if (APort.ReadFloat(2103, out LI))
                {
                    if (LIsReadNotRW)
                    {
                        if (G_DebugInfo.DebugTXRun)
                        {
                            LI = 999;
                        }
                    }

                    // M_V and M_I are set only when their read succeeds. Otherwise they keep their
                    // previous values.
                    ACard.M_V = Math.Round(LI, 2);
                }

                //Ex电流
                if (APort.ReadFloat(2104, out LI))
                {
                    if (LIsReadNotRW)
                    {
                        if (G_DebugInfo.DebugTXRun)
                        {
                            LI = 999;
                        }
                    }

                    ACard.M_I = Math.Round(LI, 2);
                }

                // Each rating defaults to the truncated measured value, for example M_V 60.37
                // gives RatedV 60. Registers 2106 and 2107 override these only if the register
                // exists and the read succeeds.
                ACard.RatedV = Math.Truncate(ACard.M_V);
                ACard.RatedA = Math.Truncate(ACard.M_I);

                //额定V
                int LRegAddr = 2106;
                if (APort.RegAddrExist(LRegAddr))
                {
                    if (APort.ReadFloat(LRegAddr, out LV))
                    {                        
                        ACard.RatedV = Math.Truncate(LV);
                    }
                }

                //额定A
                LRegAddr = 2107;
                if (APort.RegAddrExist(LRegAddr))
                {
                    if (APort.ReadFloat(LRegAddr, out LI))
                    {                        
                        ACard.RatedA = Math.Truncate(LI);
                    }
                }


                //额定P
                LRegAddr = 2108;
                // RatedP has no default. It changes only when register 2108 exists and can be
                // read.
                if (APort.RegAddrExist(LRegAddr))
                {
                    if (APort.ReadFloat(LRegAddr, out LI))
                    {
                        ACard.RatedP = Math.Truncate(LI);
                    }
                }
            }
            finally
            {
                APort.UnlockOP();
            }
        }

        /// <summary>
        /// Same lock and unlock pattern as for NB101. The channel count comes from the device, or
        /// is 1 in debug mode. A count of zero or less leaves the card with no nodes.
        /// </summary>
        private void _ReadInfoNB102(APIInstrument.TNTXPort APort,
            TN8KCard ACard)
        {
            APort.LockOP(ACard.SysID);
            try
            {
                //通道个数
                int LChCount = APort.ReadChannelCount();
                if (G_DebugInfo.DebugTXRun)
                {
                    LChCount = 1;
                }

                ACard.ClearNode();
                for (int i = 0; i < LChCount; i++)
                {
                    TN8KChl LChl = ACard.AddNode();
                    LChl.DevAddr = i;
                }

                //固件版本
                double LVer = 0;
                if (G_DebugInfo.DebugTXRun)
                {
                    LVer = 100.99;
                }
                else
                {
                    LVer = APort.ReadFirmwareVER(2);
                }
                
                ACard.ProgVer = LVer.ToString();
            }
            finally
            {
                APort.UnlockOP();
            }

        }

        /// <summary>
        /// The same file is written by CreateDebugFile and read by LoadDevicesFile.
        /// </summary>
        private string GetDevicesFileName()
        {
            return CSTX.TTXCSProp.GetConfigFileName();
        }

        /// <summary>
        /// FBeginIP is set before each add call and supplies the base of the last IP octet: 100,
        /// 110 and 120. The running count is passed by ref so item numbers continue across types.
        /// With one device each, NB101 writes Item0 to Item24 and NB102 writes Item25, so ItemCount
        /// is 26.
        /// </summary>
        private void CreateDebugFile()
        {
            int LTotalC = 0;

            TMyNativeXML LXml = new TMyNativeXML(true);
            TMyXmlNode LHead = LXml.Root.NodeNew("Head");
            TMyXmlNode LItems = LXml.Root.NodeNew("Items");
            FBeginIP = 100;
            _AddNB101(1, LItems, ref LTotalC);
            FBeginIP = 110;
            _AddNB102(1, LItems, ref LTotalC);
            FBeginIP = 120;
            _AddNB103(1, LItems, ref LTotalC);

            // ItemCount must match the items written, because LoadDevicesFile looks up only Item0
            // to Item(ItemCount−1).
            LHead.WriteInt("ItemCount", LTotalC);

            string LFileName = GetDevicesFileName();
            LXml.SaveFile(LFileName);
        }

        /// <summary>
        /// Each device gets LMCCount+1 items because the loop uses &lt;=, which gives system IDs 0
        /// to 24. Item 0 is the TX board, with an NCOM version and a MAC built from the running
        /// count. IDs 1 to 24 are NB101 entries with MAC FF-FF-FF-FF-FF-FF.
        /// </summary>
        protected void _AddNB101(int ADevMaxCount, TMyXmlNode AItems,
            ref int ADevCount)
        {
            int LMCCount = 24;
            for (int LDevInx = 0; LDevInx < ADevMaxCount; LDevInx++)
            {
                for (int LMCInx = 0; LMCInx <= LMCCount; LMCInx++)
                {
                    TMyXmlNode LItem = AItems.NodeNew("Item" + ADevCount.ToString());

                    int LSysID = LMCInx;

                    LItem.WriteInt("TXMode", (int)TTXIOMode.Lan);
                    LItem.WriteBool("TXBoard", LMCInx == 0);
                    LItem.WriteInt("SystemID", LSysID);

                    // Every item of one device shares IP 192.168.0.(FBeginIP+device index) and
                    // port 7000, and items are told apart by SystemID.
                    string LIP = "192.168.0." + Convert.ToInt32(FBeginIP + LDevInx).ToString();
                    int LPort = 7000;
                    LItem.WriteString("LanIP",
                        Convert.ToString(LIP));
                    LItem.WriteInt("LanPort", LPort);

                    string LMAC;
                    if (LMCInx != 0)
                    {
                        LMAC = "FF-FF-FF-FF-FF-FF";
                    }
                    else
                    {
                        LMAC = string.Format("90-00-02-00-00-0{0}", ADevCount);
                    }
                    LItem.WriteString("MAC", LMAC);

                    string LVer;
                    if (LMCInx != 0)
                    {
                        LVer = "NB101_H1.000S1.000D";
                    }
                    else
                    {
                        LVer = "NCOM_H1.000S1.000D";
                    }
                    LItem.WriteString("Version", LVer);

                    ADevCount++;
                }
            }

        }

        /// <summary>
        /// One item per device, always at system ID 32, so TXBoard is written as false.
        /// </summary>
        protected void _AddNB102(int ADevMaxCount, TMyXmlNode AItems, ref int ADevCount)
        {
            for (int LDevInx = 0; LDevInx < ADevMaxCount; LDevInx++)
            {
                int LSysID = 32;
                TMyXmlNode LItem = AItems.NodeNew("Item" + ADevCount.ToString());

                LItem.WriteInt("TXMode", (int)TTXIOMode.Lan);
                LItem.WriteBool("TXBoard", LSysID == 0);
                LItem.WriteInt("SystemID", LSysID);

                string LIP = "192.168.0." + Convert.ToInt32(FBeginIP + LDevInx).ToString();
                int LPort = 7000;
                LItem.WriteString("LanIP",
                    Convert.ToString(LIP));
                LItem.WriteInt("LanPort", LPort);


                string LMAC = string.Format(
                    "9-00-02-00-00-0{0}", ADevCount);
                LItem.WriteString("MAC", LMAC);

                string LVer = "NB102_H1.000S1.000D";
                LItem.WriteString("Version", LVer);

                ADevCount++;
            }
        }

        protected void _AddNB103(int ADevMaxCount, TMyXmlNode AItems,
            ref int ADevCount)
        {
        }

        /// <summary>
        /// If the file is missing, the method returns before ClearCard, so the current cards and
        /// tables stay as they are. Once the file exists, the cards are cleared first. A missing
        /// Head therefore leaves an empty card list and leaves the database untouched.
        /// </summary>
        private void LoadDevicesFile()
        {
            string LFileName = GetDevicesFileName();
            if (!System.IO.File.Exists(LFileName))
            {
                return;
            }

            ClearCard();

            TMyNativeXML LXml = new TMyNativeXML(false);
            LXml.Load(LFileName);

            TMyXmlNode LHead = LXml.Root.FindNode("Head");
            if (LHead == null)
            {
                return;
            }

            int LTotalC = LHead.ReadInt("ItemCount", 0);

            TMyXmlNode LItems = LXml.Root.FindNode("Items");
            if (LItems != null)
            {
                // Item indexes that are absent from the file are skipped, not treated as the end
                // of the list.
                for (int i = 0; i < LTotalC; i++)
                {
                    TMyXmlNode LItem = LItems.FindNode(string.Format("Item{0}", i));
                    if (LItem != null)
                    {
                        int LSysID = LItem.ReadInt("SystemID", 0);

                        string LDevVer = LItem.ReadString("Version", "");

                        TDevLX LDevLX;
                        // The device type name comes from the Version string, not from any stored
                        // type field.
                        string LDevLXName = ParseDevLX(LDevVer, out LDevLX);

                        //2023-08-20 更新, 以便兼容以前的版本
                        bool LTXBoard = LItem.ReadBool("TXBoard", false);
                        // Files without a TXBoard flag read it as false. For those, an NB101 item
                        // at system ID 0 is still recognised as the board.
                        if (!LTXBoard)
                        {
                            LTXBoard = C_DevLX_NB101 == LDevLXName && LSysID == 0;
                        }
                        // Board items are not devices and never become cards.
                        if (LTXBoard)
                        {
                            continue;
                        }

                        TN8KCard LCard = new TN8KCard();
                        FCardList.Add(LCard);

                        LCard.LanIP = LItem.ReadString("LanIP", "");
                        LCard.LanPort = LItem.ReadInt("LanPort", 0);
                        LCard.LanMAC = LItem.ReadString("MAC", "");

                        LCard.DevLXName = LDevLXName;
                        LCard.SysID = LSysID;
                        LCard.XmlVerStr = LDevVer;
                    }
                }
            }

            // ReadInfo runs only after every card has been created. Cards whose port fails to open
            // are still written to the database below.
            for (int i = 0; i < FCardList.Count; i++)
            {
                ReadInfo(FCardList[i]);
            }

            //缓存MC8K...表
            TStringList LErrTXIPList = new TStringList();
            // The three tables are emptied and refilled inside one transaction. EndTrans(true) is
            // in finally, so the transaction is ended on every path, including when an exception
            // escapes.
            G_DBMain.AfxdmDBMain.BeginTrans();
            try
            {
                string LSql;
                LSql = "Delete from MC8K";
                G_DBMain.AfxdmDBMain.ExecSQL(LSql);

                LSql = "Delete from MC8KChl";
                G_DBMain.AfxdmDBMain.ExecSQL(LSql);

                LSql = "Delete from MC8KIP";
                G_DBMain.AfxdmDBMain.ExecSQL(LSql);

                // Channels are numbered across all cards, starting at 1. For example, cards with 2
                // and 3 channels give CH1 to CH5.
                int LChCount = 1;
                for (int i = 0; i < FCardList.Count; i++)
                {
                    TN8KCard LCard = FCardList[i];

                    // MC8K was just emptied, so this query returns no rows. It supplies a
                    // DataTable with the table's columns for the new row.
                    LSql = "select * from MC8K where NID=" + TDmDB.QuotedStr(LCard.NID);
                    DataTable LTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSql);
                    DataRow LRow1 = LTab.NewRow();
                    LCard.WriteDataRow(LRow1);
                    LTab.Rows.Add(LRow1);
                    G_DBMain.AfxdmDBMain.UpdateDataTable(LTab, LSql);

                    string LIpPortLX = LCard.LanIP + ":" + LCard.LanPort.ToString()
                        + ":" + LCard.DevLXName;
                    // The key is IP:port:type. Cards on the same endpoint, such as several system
                    // IDs behind one IP, produce a single MC8KIP row.
                    if (LErrTXIPList.IndexOf(LIpPortLX) < 0)
                    {
                        LErrTXIPList.Add(LIpPortLX);
                    }

                    for (int k = 0; k < LCard.Nodes.Count; k++)
                    {
                        TN8KChl LChl = LCard.Nodes[k];
                        LSql = "insert into MC8KChl(CardID,NID,Address,DevLX)Values("
                            + TDmDB.QuotedStr(LCard.NID) + ","
                            + TDmDB.QuotedStr(LChl.GetNID()) + ","
                            + (Convert.ToInt32(LChl.DevAddr)).ToString() + ","
                            + TDmDB.QuotedStr(LCard.DevLXName)
                            + ")";
                        G_DBMain.AfxdmDBMain.ExecSQL(LSql);

                        //MCConfigChl. 方便Create时存取Range记录对象,以便读取上一次Range
                        LSql = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(LChl.GetNID());
                        LTab = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LSql);
                        // MCConfigChl is not cleared above. An existing row for the channel is
                        // kept so its saved Range survives the reload, and only channels without a
                        // row get a new one.
                        if (LTab.Rows.Count <= 0)
                        {
                            string LName = string.Format("CH{0}", LChCount);
                            DataRow LRow2 = LTab.NewRow();
                            LChl.WriteDataRow(LRow2, LName);
                            LTab.Rows.Add(LRow2);
                            G_DBMain.AfxdmDBMain.UpdateDataTable(LTab, LSql);
                        }

                        // The counter advances for every channel, whether or not a row was
                        // inserted, so names follow the global position.
                        LChCount++;
                    }
                }

                //生成错误IP表
                for (int i = 0; i < LErrTXIPList.Count; i++)
                {
                    // Splits the key back into host, port and type. Missing parts stay empty.
                    string[] LParts = LErrTXIPList[i].Split(new char[] { ':' });
                    if (LParts.Length <= 0)
                    {
                        continue;
                    }

                    string LHost = "";
                    string LPort = "";
                    string LDevLX = "";
                    LHost = LParts[0];
                    if (LParts.Length > 1)
                    {
                        LPort = LParts[1];
                    }
                    if (LParts.Length > 2)
                    {
                        LDevLX = LParts[2];
                    }

                    // The port is inserted unquoted, as a number.
                    LSql = "insert into MC8KIP (LanHost,LanPort,DevLX)Values("
                         + TDmDB.QuotedStr(LHost) + ","
                         + LPort + ","
                         + TDmDB.QuotedStr(LDevLX) + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(LSql);
                }
            }
            finally
            {
                G_DBMain.AfxdmDBMain.EndTrans(true);
            }

        }

        /// <summary>
        /// AIsConn selects show mode 1 instead of 0. LangID and TXLB are set before ShowDevices.
        /// Only a return of 1 loads the file and gives true. Any other return gives false and
        /// leaves the devices unchanged.
        /// </summary>
        public override bool ShowDlg(bool AIsConn)
        {
            bool LResult = false;
            string LDevLXList = CPub.TAppPublic.DevLXList;
            int LShowMode = 0;
            if (AIsConn)
            {
                LShowMode = 1;
            }
            CSTX.TTXCSProp.LangID = CPub.TAppPublic.LangID;
            CSTX.TTXCSProp.TXLB = 8000;
            int LIRet = CSTX.TTXCSProp.ShowDevices(LDevLXList, LShowMode);
            if (LIRet == 1)
            {
                if (G_DebugInfo.DebugTXRun)
                {
                    // In debug mode, a file with no devices is replaced by the sample file before
                    // loading.
                    if (GetDevicesCount(GetDevicesFileName()) == 0)
                    {
                        CreateDebugFile();
                    }
                }
            }

            if (LIRet == 1)
            {
                LoadDevicesFile();
                LResult = true;
            }

            return LResult;
        }



    }
}
