/*
 * Configures the device list for this program: it writes simulated device entries into a debug
 * configuration, reads a card's firmware version and measured and rated values over a TX port,
 * stores cards and their channels in the database, and runs the device dialog. ShowDlg drives the
 * flow. It sets the first IP, the ignored system IDs and the communication type, shows the device
 * list, creates a debug file when a debug run finds no devices, and then loads the devices file.
 * ReadInfo and _SaveCardListToDB work on cards and FCardList held by the base class.
 */
using System;
using System.Data;
using System.Linq;
using CPub;
using CSTX;
using FenveDor;
using N8352.APIInstrument;

namespace N8352.Config
{
    class TDevicesConfig : TCustomDevicesConfig
    {
        /// <summary>
        /// Writes cLen+1 items per device because the inner loop runs from 0 to cLen inclusive, so
        /// the default cLen of 2 gives 3 items. ADevCount numbers the "Item&lt;n&gt;" nodes across
        /// all devices and is passed by ref, so the caller gets the running total. The IP is
        /// 192.168.0.(FBeginIP+devN); with FBeginIP 100, device 1 gets .101.
        /// </summary>
        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            int cLen = 2;
            // The first matching device type wins: 8358 gives 8, 83524 gives 24 and 8361 gives 1.
            // If none match, cLen stays 2.
            if (G_AppGlobal.HasDevLX(8358))
            {
                cLen = 8;
            }
            else if (G_AppGlobal.HasDevLX(83524))
            {
                cLen = 24;   // debug 24层
            }
            else if (G_AppGlobal.HasDevLX(8361))
            {
                cLen = 1;
            }

            for (int devN = 0; devN < FDevMaxCount; devN++)
            {
                for (int cardNum = 0; cardNum <= cLen; cardNum++)
                {
                    TMyXmlNode devItem = AItems.NodeNew("Item" + ADevCount.ToString());
                    devItem.WriteInt("TXMode", TXMode);
                    // 第一个为充放电板
                    devItem.WriteBool("TXBoard", cardNum == 0);
                    devItem.WriteInt("SystemID", cardNum);
                    devItem.WriteString("LanIP", "192.168.0." + Convert.ToString(FBeginIP + devN));
                    devItem.WriteInt("LanPort", 7000);
                    string lstr;
                    if (cardNum == 0)
                    {
                        // The MAC embeds the current ADevCount, so each board item gets a distinct
                        // string, while the other cards all share the all-FF value.
                        lstr = string.Format("61-11-00-00-{0}-00", ADevCount);
                    }
                    else {
                         lstr = "FF-FF-FF-FF-FF-FF";
                    }
                    devItem.WriteString("MAC", lstr);
                    if (cardNum == 0)
                    {
                        lstr = "NCOM_H1.000S1.000D";
                    }
                    else {
                        lstr = _GetDevStr();
                    }
                    devItem.WriteString("Version", lstr);
                    ADevCount++;
                }
            }

        }

        /// <summary>
        /// If the port cannot be opened, the method returns and leaves the card untouched.
        /// Otherwise it rebuilds the card with a single channel at DevAddr 0 and fills in the
        /// version and the values.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            TNTXPort port = new TNTXPort();
            try
            {
                if (!TCustomDevicesConfig.OpenTXPort(ACard,
                    (TTXCSCustomPort)port))
                {
                    return;       // 无设备模块
                }
                double fv;

                int cardNum = 1;
                ACard.ClearNode();
                for (int i = 0; i < cardNum; i++)
                {
                    TN8KChl chl = ACard.AddNode();
                    chl.DevAddr = i;
                }

                double ver;
                if (G_DebugInfo.DebugTXRun) { ver = 100.99; }
                else { ver = port.ReadFirmwareVER(2); }       // 软件版本号
                ACard.ProgVer = ver.ToString();
                // Registers 2103 and 2104 hold voltage and current, rounded to 2 decimals. A debug
                // run forces fv to 999, but whether it is used still depends on the real read
                // result b. A failed read keeps the previous M_V or M_I.
                bool b = port.ReadFloat(2103, out fv);
                if (G_DebugInfo.DebugTXRun) { fv = 999; }
                if (b) { ACard.M_V = Math.Round(fv, 2); }
                b = port.ReadFloat(2104, out fv);
                if (G_DebugInfo.DebugTXRun) { fv = 999; }
                if (b) { ACard.M_I = Math.Round(fv, 2); }

                // The rated values default to the truncated measured values, so 5.97 becomes 5.
                // They are replaced only when the register exists and reads successfully.
                ACard.RatedV = Math.Truncate(ACard.M_V);
                ACard.RatedA = Math.Truncate(ACard.M_I);

                int addr;
                // N8361 reads rated V, A and P from 2103 to 2105, the same registers as the
                // measured values above. Other types use 2106 to 2108.
                if (G_AppGlobal.IsN8361())
                {
                    addr = 2103;
                }
                else 
                {
                    addr = 2106;

                }
                if (port.RegAddrExist(addr) && port.ReadFloat(addr, out fv))
                {
                    ACard.RatedV = Math.Truncate(fv);
                }
                if (G_AppGlobal.IsN8361())
                {
                    addr = 2104;
                }
                else
                {
                    addr = 2107;
                }
                if (port.RegAddrExist(addr) && port.ReadFloat(addr, out fv))
                {
                    ACard.RatedA = Math.Truncate(fv);
                }
                if (G_AppGlobal.IsN8361())
                {
                    addr = 2105;
                }
                else
                {
                    addr = 2108;

                }
                if (port.RegAddrExist(addr) && port.ReadFloat(addr, out fv))
                {
                    ACard.RatedP = Math.Truncate(fv);
                }


            }
            finally
            {
                // Runs on the early return and on exceptions too, so the port is released in every
                // path.
                port.Free(false);
            }
        }
        

        /// <summary>
        /// Each card adds a new MC8K row filled from the card. Each of its channels inserts an
        /// MC8KChl row. A MCConfigChl row named CH&lt;n&gt; is added only when none exists for that
        /// channel NID.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            //保存模块下所有通道，通常是与新建立新的用户实验，同时建立用户的实验参数模板
            string lqrysql;
            int chlID = 1;
            for (int i = 0; i < FCardList.Count; i++)
            {
                TN8KCard card = FCardList[i];
                lqrysql = "select * from MC8K where NID=" + TDmDB.QuotedStr(card.NID);
                DataTable ntable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lqrysql);

                DataRow ncurRow = ntable.NewRow();
                card.WriteDataRow(ncurRow);
                ntable.Rows.Add(ncurRow);
                G_DBMain.AfxdmDBMain.UpdateDataTable(ntable, lqrysql);
                for (int j = 0; j < card.Nodes.Count; j++)
                {
                    TN8KChl chl = card.Nodes[j];
                    lqrysql = "insert into MC8KChl(CardID,NID,Address)Values("
                       + TDmDB.QuotedStr(card.NID) + ","
                       + TDmDB.QuotedStr(chl.GetNID()) + ","
                       + Convert.ToInt32(chl.DevAddr).ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(lqrysql);

                    lqrysql = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(chl.GetNID());
                    DataTable ntable2 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lqrysql);
                    if (ntable2.Rows.Count <= 0)
                    {
                        string chlNO = string.Format("CH{0}", chlID);
                        DataRow nchlRow = ntable2.NewRow();
                        chl.WriteDataRow(nchlRow, chlNO);
                        ntable2.Rows.Add(nchlRow);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(ntable2, lqrysql);
                    }
                    // The counter advances for every channel across all cards, even when its
                    // config row is skipped, so two cards with one channel each give CH1 and CH2.
                    chlID++;
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog returns 1. AIsConn chooses between real devices (1)
        /// and 0.
        /// </summary>
        public override bool ShowDlg(bool AIsConn)
        {
            bool result = false;
            int lRealDevice = 0;
            string lDevList = TAppPublic.DevLXList;
            if (AIsConn)
            {
                lRealDevice = 1;
            }
            FBeginIP = 100;   // 配置发出去的IP设备首地址
            SysIDIgnoreList.Clear();
            // System ID 0 is the ID that _AddDevToDebugFile gives the charge/discharge board
            // items.
            SysIDIgnoreList.Add(0);
            TTXCSProp.LangID = TAppPublic.LangID;
            if (G_AppGlobal.IsN8361())
            {
                TTXCSProp.TXLB = 8000;
            }
            else
            {
                TTXCSProp.TXLB = 8350;
            }
            int i = TTXCSProp.ShowDevices(lDevList, lRealDevice);
            // The debug file is created before LoadDevicesFile so that the load that follows can
            // read it.
            if (i == 1 && G_DebugInfo.DebugTXRun && GetDevicesCount() == 0)
            {
                CreateDebugFile();       // 创建调试用的配置文件
            }
            if (i == 1)
            {
                LoadDevicesFile();
                result = true;

            }

            return result;
        }

    }
}
