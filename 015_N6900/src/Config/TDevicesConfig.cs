/*
 * Builds and saves the device list for the N6900 family. ShowDlg prepares the scan dialog, creates
 * a debug device file in debug mode when no devices exist, and reloads the device file when the
 * dialog returns 1. ReadInfo opens a port to a card, replaces its channels with a single channel,
 * and records the firmware version. _ParseDevLX derives the device type from a version string.
 * _SaveCardListToDB writes each card, its channels, and any missing per-channel configuration rows
 * to the database.
 */
using System;
using System.Data;
using System.Linq;
using CPub;
using FenveDor;
using CSTX;

namespace N6900.Config
{
    public class TDevicesConfig : TCustomDevicesConfig
    {
        public const string C_DevLX_N6900 = "N6900";
        public const string C_DevLX_N6200 = "N6200";
        public const string C_DevLX_N62400 = "N62400";
        public const string C_DevLX_N68000 = "N68000";

        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            // Writes FDevMaxCount item nodes. Because ADevCount is passed by ref and incremented
            // per item, a caller can continue numbering, for example Item3 and Item4 after two
            // existing items.
            for (int i = 0; i < FDevMaxCount; i++)
            {
                int xSystemID = 160;
                TMyXmlNode xItem = AItems.NodeNew("Item" + ADevCount.ToString());
                xItem.WriteInt("TXMode", TXMode);

                // The SystemID test decides TXBoard, the MAC string and the version string. Only a
                // SystemID equal to dsNone takes the fixed version text and the counter-based MAC.
                xItem.WriteBool("TXBoard", xSystemID == (int)TDevSystemType.dsNone);
                xItem.WriteInt("SystemID", xSystemID);
                // The last address octet is FBeginIP plus the loop index, so consecutive items get
                // consecutive addresses.
                xItem.WriteString("LanIP", "192.168.0." + System.Convert.ToString(FBeginIP + i));
                xItem.WriteInt("LanPort", 7000);

                // 序列号
                String xSN;
                if (xSystemID != (int)TDevSystemType.dsNone)
                {
                    xSN = "FF-FF-FF-FF-FF-FF";
                }
                else
                {
                    xSN = "69-20-00-00-" + System.String.Format("{0}-00", ADevCount);
                }
                xItem.WriteString("MAC", xSN);

                string xDevVerStr;
                if (xSystemID == (int)TDevSystemType.dsNone)
                {
                    xDevVerStr = "NCOM_H1.000S1.000D";
                }
                else
                {
                    xDevVerStr = this._GetDevStr();
                }
                xItem.WriteString("Version", xDevVerStr);
                ADevCount++;
            }
        }

        protected override void ReadInfo(TN8KCard ACard)
        {
            N6900.APIInstrument.TNTXPort xTXPort = new N6900.APIInstrument.TNTXPort();
            // The finally block frees the port on every path, including the early return when
            // opening fails.
            try
            {
                if (!TCustomDevicesConfig.OpenTXPort(ACard, xTXPort))
                {
                    return;
                }
                int xChlCount = 1;
                // Clearing first means repeated reads replace the channel list instead of
                // appending to it; the card always ends up with one channel at address 0.
                ACard.ClearNode();
                for (int i = 0; i < xChlCount; i++)
                {
                    TN8KChl xChl = ACard.AddNode();
                    xChl.DevAddr = i;
                }
                double xVer = 0;
                // In debug mode the version comes from the card's XML string instead of a device
                // read.
                if (G_DebugInfo.DebugTXRun)
                {
                    xVer = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr);
                }
                else
                {
                    xVer = TFuncDevicesConfig.ParseProgVer(xTXPort.ReadDevVersion());
                }
                ACard.ProgVer = xVer.ToString();
            }
            finally
            {
                xTXPort.Free(false);
            }
        }

        protected override void _SaveCardListToDB()
        {
            string xSQL;
            int xCfgNum = 1;
            for (int i = 0; i < FCardList.Count; i++)
            {
                TN8KCard xCard = FCardList[i];
                xSQL = "select * from MC8K where NID=" + TDmDB.QuotedStr(xCard.NID);
                DataTable xDataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(xSQL);

                // A new row is always added for the card, even if the query found an existing row
                // with the same NID.
                DataRow xRow = xDataTable.NewRow();
                xCard.WriteDataRow(xRow);
                xDataTable.Rows.Add(xRow);
                G_DBMain.AfxdmDBMain.UpdateDataTable(xDataTable, xSQL);

                for (int j = 0; j < xCard.Nodes.Count; j++)
                {
                    TN8KChl xChl = xCard.Nodes[j];
                    xSQL = "insert into MC8KChl(CardID,NID,Address,DevLX,DevLXID)"
                            + "Values(" + TDmDB.QuotedStr(xCard.NID) + ","
                            + TDmDB.QuotedStr(xChl.GetNID()) + ","
                            + Convert.ToInt32(xChl.DevAddr).ToString() + ","
                            + TDmDB.QuotedStr(xCard.DevLX) + ","
                            + Convert.ToInt32(xCard.DevLXID).ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(xSQL);


                    xSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(xChl.GetNID());
                    DataTable xCfgDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(xSQL);
                    // A configuration row is created only when the channel has none, so existing
                    // channel settings are kept.
                    if (xCfgDT.Rows.Count <= 0)
                    {
                        string xChlCfgNID = String.Format("CH{0}", xCfgNum);
                        DataRow xCfgDR = xCfgDT.NewRow();
                        xChl.WriteDataRow(xCfgDR, xChlCfgNID);
                        xCfgDT.Rows.Add(xCfgDR);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(xCfgDT, xSQL);
                    }
                    // The counter advances for every channel, including skipped ones, so names
                    // follow the global channel order across all cards. For example, if CH1
                    // already exists, the next new channel still gets CH2.
                    xCfgNum++;
                }
            }
        }

        protected override void _ParseDevLX(string AVer, TN8KCard ACard)
        {
            string xDevLX = "";
            if (String.IsNullOrEmpty(AVer))
            {
                return;
            }

            // "N624" must be tested before "N62" because every string containing "N624" also
            // contains "N62"; unmatched strings set DevLX to empty, while an empty version leaves
            // DevLX unchanged.
            if (AVer.IndexOf("N624") >= 0)
            {
                xDevLX = C_DevLX_N62400;
            }
            else if (AVer.IndexOf("N62") >= 0)
            {
                xDevLX = C_DevLX_N6200;
            }
            else if (AVer.IndexOf("N69") >= 0)
            {
                xDevLX = C_DevLX_N6900;
            }
            ACard.DevLX = xDevLX;
        }

        public override bool ShowDlg(bool AIsConn)
        {
            bool Result = false;
            int xIsConnect = 0;
            if (AIsConn)
                xIsConnect = 1;

            // These fields are set before the dialog opens so that any debug file created
            // afterward uses this starting octet and device count.
            FBeginIP = 100; //对应的IP的最后一位。
            FDevMaxCount = 1;  //最大设备数。
            string xDevLX = TAppPublic.DevLXList;
            _IPScanPZ();
            int xModalR = TTXCSProp.ShowDevicesN6900(xDevLX, xIsConnect);
            if (xModalR == 1)
            {
                // A debug file is generated only in debug mode and only when no devices are loaded
                // yet, so existing debug configurations are kept.
                if (CPub.G_DebugInfo.DebugTXRun)
                {
                    if (this.GetDevicesCount() == 0)
                    {
                        CreateDebugFile();
                    }
                }
            }
            if (xModalR == 1)
            {
                LoadDevicesFile();
                Result = true;
            }
            return Result;
        }

        // 搜索IP
        public static void PutIPScan(ref string AIP)
        {
            string xIP = "";
            string xDevLX = TAppPublic.DevLXList;
            _IPScanPZ();
            int xModalR = TTXCSProp.ShowDevicesN6900(xDevLX, 0, ref xIP);
            if (xModalR == 1)
            {
                // AIP stays unchanged unless the dialog returns 1.
                AIP = xIP;
            }
        }

        private static void _IPScanPZ()
        {
            // Both dialog entry points call this first, so the dialog always sees the current
            // language and the same edit restrictions.
            TTXCSProp.LangID = TAppPublic.LangID;
            TTXCSProp.OnlyTXBoardEditIP = -1;
            TTXCSProp.VisibleEditSysID = -1;
        }
    }
}
