/*
 * Device configuration for this host, built by overriding hooks of TCustomDevicesConfig. ShowDlg
 * opens the communication-settings dialog and reloads the device file. _AddDevToDebugFile writes
 * simulated device entries. ReadInfo polls one card over a TX port for its firmware version, input
 * readings and ratings. _SaveCardListToDB writes the cards and their channels to the database.
 * ShowDlg sets FBeginIP and FDevMaxCount, which _AddDevToDebugFile reads. When
 * G_DebugInfo.DebugTXRun is set, fixed values replace values read from hardware.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CSTX;
using CPubN611.APIInstrument;

namespace N61100.Config
{
	/// <summary>
	/// 测试框与主DLL和机器的数据管理
	/// </summary>
    class TDevicesConfig : TCustomDevicesConfig
	{
        // 增加调试通道函数

        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            // Appends FDevMaxCount entries under AItems. Node names and MACs are numbered from the
            // running ADevCount, which goes up by one per entry so later calls continue the
            // sequence. Example: ADevCount 3 with FDevMaxCount 2 writes Item3 and Item4, with
            // address suffixes FBeginIP and FBeginIP+1, and leaves ADevCount at 5.
            int i;
            string lvStr;
            int lvTXModeID;
            TMyXmlNode lvItem;

            for (i = 0; i < FDevMaxCount; i++)
            {

                // With lvTXModeID fixed at 1, every entry is written with SystemID 1 and TXBoard
                // false, and takes its version from _GetDevStr.
                lvTXModeID = 1;
                lvItem = AItems.NodeNew("Item" + ADevCount.ToString());
                lvItem.WriteInt("TXMode", this.TXMode);
                lvItem.WriteBool("TXBoard", lvTXModeID == 0);
                lvItem.WriteInt("SystemID", lvTXModeID);
                lvItem.WriteString("LanIP", "192.168.0." + Convert.ToString(FBeginIP + i));
                lvItem.WriteInt("LanPort", 7000);
                lvStr = string.Format("32-00-00-00-{0}-00", ADevCount);
                lvItem.WriteString("MAC", lvStr);

                if (lvTXModeID == 0)
                {
                    lvStr = "NCOM_H1.000S1.000D"; // 母板的固件
                }
                else
                {
                    lvStr = _GetDevStr();
                }
                lvItem.WriteString("Version", lvStr);
                ADevCount++;
            }
        }

        // 读取固件信息 

        protected override void ReadInfo(TN8KCard ACard)
        {
            // The finally block frees the port on every path, including the early return when
            // OpenTXPort fails.
            TNTXPort lvTXPort = new TNTXPort();
            int i, lvCount;
            bool lvStatus;

            try
            {
                // Open Port
                if (!OpenTXPort(ACard, lvTXPort))
                    return;
                // The card is rebuilt with exactly one node, at device address 0.
                lvCount = 1;
                ACard.ClearNode();
                for (i = 0; i < lvCount; i++)
                {
                    ACard.AddNode().DevAddr = i;
                }
                // Debug runs parse the version from XmlVerStr instead of reading the firmware.
                if (G_DebugInfo.DebugTXRun)
                    ACard.ProgVer = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr).ToString();
                else
                    ACard.ProgVer = lvTXPort.ReadFirmwareVER(2).ToString();

                double lvRealValue, lvRatingValue;

                // 输入端
                if (lvTXPort.ReadFloat(751, out lvRealValue))
                    ACard.M_V = Math.Round(lvRealValue, 3);
                if (lvTXPort.ReadFloat(753, out lvRealValue))
                    ACard.M_I = Math.Round(lvRealValue, 3);
                if (lvTXPort.ReadFloat(755, out lvRealValue))
                    ACard.M_P = Math.Round(lvRealValue, 3);
                if (lvTXPort.ReadFloat(757, out lvRealValue))
                    ACard.M_R = Math.Round(lvRealValue, 3);

                // 额定输出
                lvStatus = lvTXPort.ReadFloat(759, out lvRatingValue);
                // In debug runs the fixed value replaces the reading, but it is still stored only
                // if ReadFloat returned true.
                if (G_DebugInfo.DebugTXRun)
                    lvRatingValue = 60; // 调试是直接赋值

                if (lvStatus)
                    ACard.RatedV = Math.Round(lvRatingValue, 3);

                lvStatus = lvTXPort.ReadFloat(760, out lvRatingValue);
                if (G_DebugInfo.DebugTXRun)
                    lvRatingValue = 20; // 调试是直接赋值

                if (lvStatus)
                    ACard.RatedA = Math.Round(lvRatingValue, 3);

                lvStatus = lvTXPort.ReadFloat(761, out lvRatingValue);
                if (G_DebugInfo.DebugTXRun)
                    lvRatingValue = 120; // 调试是直接赋值

                if (lvStatus)
                    ACard.RatedP = Math.Round(lvRatingValue, 3);

            }
            finally
            {
                lvTXPort.Free(false);
            }
        }

        /// <summary>
        /// For each card, queries MC8K by NID, fills a new row with WriteDataRow and writes it
        /// back. It then inserts one MC8KChl row per node. An MCConfigChl row is added only when
        /// none exists yet for that channel NID, so existing per-channel settings are kept.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            String lvSqlStr;
            int i, k , lvCH ;
            TN8KCard lvTXCard;
            TN8KChl lvTXChl;
            // lvCH counts across all cards, not per card. Two cards with two nodes each are
            // labelled CH1 to CH4. The counter advances even when a channel row already exists.
            lvCH = 1;
            for (i = 0; i < FCardList.Count; i++)
            {
                lvTXCard = FCardList[i];
                // 卡的更新
                lvSqlStr = "select * from MC8K where NID=" + TDmDB.QuotedStr(lvTXCard.NID);
                DataTable lvDataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSqlStr);
                DataRow lvDataRow = lvDataTable.NewRow();
                lvTXCard.WriteDataRow(lvDataRow);
                lvDataTable.Rows.Add(lvDataRow);
                G_DBMain.AfxdmDBMain.UpdateDataTable(lvDataTable, lvSqlStr);

                for (k = 0; k < lvTXCard.Nodes.Count; k++)
                {
                    lvTXChl = lvTXCard.Nodes[k];

                    // 通道的更新
                    lvSqlStr = "insert into MC8KChl(CardID,NID,Address)" +
                            "Values(" + TDmDB.QuotedStr(lvTXCard.NID) + "," +
                            TDmDB.QuotedStr(lvTXChl.GetNID()) + "," +
                            Convert.ToInt32(lvTXChl.DevAddr).ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(lvSqlStr);

                    //通道配置表 MCConfigChl 更新 ，就是数据保存的每通道详细信息
                    lvSqlStr = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(lvTXChl.GetNID());
                    DataTable lvDataTableCH = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSqlStr);
                    if (lvDataTableCH.Rows.Count <= 0)
                    {
                        DataRow lvDataRowCH = lvDataTableCH.NewRow();
                        lvTXChl.WriteDataRow(lvDataRowCH, string.Format("CH{0}", lvCH));
                        lvDataTableCH.Rows.Add(lvDataRowCH);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(lvDataTableCH, lvSqlStr);
                    }
                    lvCH++;
                }
            }
        }

        // 通讯口设置
        public override bool ShowDlg(bool AIsConn)
        {
            // A return code of 1 from ShowDevices means the dialog was accepted. The device file
            // is then reloaded and true is returned. Any other code returns false and reloads
            // nothing.
            bool lvResult = false;
            int lvIsVisibleSet = 0;
            String lvStr;
            int lvRetCode;
            lvStr = TAppPublic.DevLXList; //获取系统的接口类型
            // A connected state passes 1 as the visibility flag to ShowDevices.
            if (AIsConn)
                lvIsVisibleSet = 1;

            // These values drive debug-file generation: two devices, with address suffixes
            // starting at 100.
            FBeginIP = 100;
            FDevMaxCount = 2;
            TTXCSProp.LangID = TAppPublic.LangID; // 语言标识
            TTXCSProp.VisibleEditSysID = 1; // 窗体上有"系统号"		
            lvRetCode = TTXCSProp.ShowDevices(lvStr, lvIsVisibleSet);
            if (lvRetCode == 1)
            {
                // For a debug run with no devices, a debug file is created before LoadDevicesFile
                // so the reload finds entries.
                if (G_DebugInfo.DebugTXRun && GetDevicesCount() == 0)
                    CreateDebugFile();
            }
            if (lvRetCode == 1)
            {
                LoadDevicesFile();
                lvResult = true;
            }

            return lvResult;
        }
        public TDevicesConfig()
        {

        }
	}
}
