/*
 * Shows the device dialog and, for the N1200 module, writes debug device items, reads each card's
 * channel count and version, and saves cards and channels to the database. ShowDlg sets FBeginIP
 * and FDevMaxCount. _AddDevToDebugFile reads those two values when a debug device file is created.
 * ReadInfo rebuilds one card's channel nodes from what the port reports. _SaveCardListToDB writes
 * the cards in FCardList to three tables: MC8K, MC8KChl and MCConfigChl. THostObj.Connect later
 * reads MC8KChl by CardID and Address.
 */
using CPub;
using CSTX;
using N1200.APIInstrument;
using FenveDor;
using System;
using System.Data;

namespace N1200.Config
{
    /// <summary>
    /// 设备配置: the device list dialog, then each card's channel count and version read from the
    /// device and stored in MC8K, MC8KChl and MCConfigChl.
    /// </summary>
    class TDevicesConfig : TCustomDevicesConfig
    {
        /// <summary>
        /// 添加模块到debug文件中
        /// </summary>
        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            TMyXmlNode LzItemNode;
            // Writes FDevMaxCount items. ADevCount is passed by ref, so item numbering continues
            // from the caller's count and the caller sees the new total.
            for (int i = 0; i < FDevMaxCount; i++)
            {
                LzItemNode = AItems.NodeNew("Item" + ADevCount.ToString());
                LzItemNode.WriteInt("TXMode", TXMode);
                // The last octet is FBeginIP + i. With ShowDlg's values of 100 and 2, the two
                // items end in .100 and .101.
                LzItemNode.WriteString("LanIP", "192.168.0." + Convert.ToString(FBeginIP + i));
                LzItemNode.WriteInt("LanPort", 7000);
                // Only the fifth group changes, as i + 1, so each item gets its own MAC.
                LzItemNode.WriteString("MAC", string.Format("12-00-00-00-{0}-00", i + 1));
                LzItemNode.WriteInt("SystemID", 1);
                LzItemNode.WriteString("Version", _GetDevStr());
                LzItemNode.WriteBool("TXBoard", false);
                ADevCount = ADevCount + 1;
            }
        }

        /// <summary>
        /// 读取模块通道数与版本: one node per channel, addresses 1..count, as the poll reads one
        /// float per channel from register 1.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            TNTXPort LzCheckObj = new TNTXPort();
            try
            {
                // If the port does not open, the card keeps its earlier nodes and version. The
                // finally block still frees the port object.
                if (!TCustomDevicesConfig.OpenTXPort(ACard, LzCheckObj))
                {
                    return;
                }
                int LzCount = LzCheckObj.ReadChannelCount();
                // Nodes are cleared before the rebuild, so a second read replaces the nodes
                // instead of adding to them. A count of 0 leaves the card with no channels.
                ACard.ClearNode();
                for (int i = 0; i < LzCount; i++)
                {
                    // A reported count of 4 gives nodes with addresses 1, 2, 3 and 4.
                    ACard.AddNode().DevAddr = i + 1;
                }
                // In debug run the version comes from the card's XML value, and the device is not
                // asked.
                string LzVerStr = G_DebugInfo.DebugTXRun ? ACard.XmlVerStr : LzCheckObj.ReadDevVersion();
                ACard.ProgVer = TFuncDevicesConfig.ParseProgVer(LzVerStr).ToString();
            }
            finally
            {
                // Runs after the early return as well as after a full read.
                LzCheckObj.Free(false);
            }
        }

        /// <summary>
        /// 保存通道信息到数据库文件; captions already set in MCConfigChl are kept, new channels
        /// get CH1, CH2 ... in node order.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            const string C_SQLCard = "select * from MC8K";
            const string C_SQLChl = "select * from MC8KChl";
            const string C_SQLConfig = "select * from MCConfigChl";
            // Each table is opened with its full select, so the same SQL can write the added rows
            // back through UpdateDataTable.
            DataTable LzCards = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(C_SQLCard);
            DataTable LzChls = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(C_SQLChl);
            DataTable LzConfig = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(C_SQLConfig);
            for (int i = 0; i < FCardList.Count; i++)
            {
                TN8KCard LzN8KCard = FCardList[i];
                DataRow LzDataRow = LzCards.NewRow();
                LzN8KCard.WriteDataRow(LzDataRow);
                LzCards.Rows.Add(LzDataRow);
                for (int j = 0; j < LzN8KCard.Nodes.Count; j++)
                {
                    TN8KChl LzN8KChl = LzN8KCard.Nodes[j];
                    DataRow LzChlRow = LzChls.NewRow();
                    // CardID links each channel row to its card. Connect later loads a card's
                    // channels by this column.
                    LzChlRow["CardID"] = LzN8KCard.NID;
                    LzChlRow["NID"] = LzN8KChl.GetNID();
                    LzChlRow["Address"] = LzN8KChl.DevAddr;
                    LzChls.Rows.Add(LzChlRow);
                    // Scans every config row for each channel. A config row is added only when no
                    // row has this ChlNID, but card and channel rows are added on every save.
                    if (Array.Find(LzConfig.Select(), r => Convert.ToString(r["ChlNID"]) == LzN8KChl.GetNID()) == null)
                    {
                        DataRow LzConfigRow = LzConfig.NewRow();
                        // The caption number is j + 1 within the card, so the first channel of the
                        // second card is also CH1.
                        LzN8KChl.WriteDataRow(LzConfigRow, string.Format("CH{0}", j + 1));
                        LzConfig.Rows.Add(LzConfigRow);
                    }
                }
            }
            // Writes cards, then channels, then config.
            G_DBMain.AfxdmDBMain.UpdateDataTable(LzCards, C_SQLCard);
            G_DBMain.AfxdmDBMain.UpdateDataTable(LzChls, C_SQLChl);
            G_DBMain.AfxdmDBMain.UpdateDataTable(LzConfig, C_SQLConfig);
        }

        /// <summary>
        /// 显示参数设置用的对话框
        /// </summary>
        public override bool ShowDlg(bool AIsConn)
        {
            // Passes 1 to the dialog when connected, otherwise 0.
            int LzTXMode = AIsConn ? 1 : 0;
            // These two values set the debug-file range that _AddDevToDebugFile reads.
            FBeginIP = 100;
            FDevMaxCount = 2;
            TTXCSProp.LangID = TAppPublic.LangID;
            int LzShowResult = TTXCSProp.ShowDevices(TAppPublic.DevLXList, LzTXMode);
            //Debug模式下底板连接时,通道个数为0时读取DebugFile
            if ((LzShowResult == 1) && G_DebugInfo.DebugTXRun && GetDevicesCount() == 0)
            {
                // Runs before LoadDevicesFile, so in debug run with no devices the debug file
                // exists before loading.
                CreateDebugFile();
            }
            if (LzShowResult == 1)
            {
                LoadDevicesFile();
                return true;
            }
            // Any dialog result other than 1 loads nothing.
            return false;
        }
    }
}
