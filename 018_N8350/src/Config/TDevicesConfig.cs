/*
 * Device configuration for this instrument family, built on TCustomDevicesConfig. ShowDlg opens
 * the shared device dialog and, when it returns 1, loads the devices file. In debug mode with no
 * devices, it first generates a fake devices file through _AddDevToDebugFile. ReadInfo talks to
 * one card over serial or LAN to fill in its version, rated values and measured values.
 * _SaveCardListToDB writes the card list and its channels to the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CPub;
using CSTX;
using N8350.APIInstrument;

namespace N8350.Config
{
    internal class TDevicesConfig: TCustomDevicesConfig
    {
        protected override void _AddDevToDebugFile(FenveDor.TMyXmlNode AItems, ref int ADevCount)
        {
            // vSubCount is an inclusive bound in the loop below, so each device gets 13 items: the
            // communication board at index 0 and 12 sub-devices.
            int vSubCount = 12;
            for (int iDev = 0; iDev < FDevMaxCount; ++iDev)
            {
                for (int iSubDev = 0; iSubDev <= vSubCount; ++iSubDev)
                {
                    // ADevCount is shared across devices by ref and names each item. If ADevCount
                    // starts at 0, device 0 fills Item0 to Item12 and device 1 starts at Item13.
                    FenveDor.TMyXmlNode vNode = AItems.NodeNew("Item" + ADevCount.ToString());
                    vNode.WriteInt("TXMode", TXMode);
                    vNode.WriteBool("TXBoard", iSubDev == 0);
                    vNode.WriteInt("SystemID", iSubDev);
                    vNode.WriteString("LanIP", "192.168.0." + Convert.ToString(this.FBeginIP + iDev));
                    vNode.WriteInt("LanPort", 7000);
                    
                    string vMac;
                    if (iSubDev ==0)
                    {
                        // Only the board item gets a MAC built from its item number, written in
                        // decimal; the sub-devices share the all-FF value.
                        vMac = string.Format("61-11-00-00-{0}-00", ADevCount);
                    }
                    else
                    {
                        vMac = "FF-FF-FF-FF-FF-FF";
                    }
                    vNode.WriteString("MAC", vMac);
                    string vDevice;
                    if (iSubDev == 0)
                    {
                        vDevice = "NCOM_H1.000S1.000D";
                    }
                    else
                    {
                        vDevice = _GetDevStr();
                    }
                    
                    vNode.WriteString("Version", vDevice);
                    ++ADevCount;
                }
            }
        }

        protected override void ReadInfo(TN8KCard ACard)
        {
            TNTXPort vPort = new TNTXPort();
            try
            {
                bool vResult;
                // A TXMode of 1 selects serial, and any other value uses LAN.
                if (ACard.TXMode == 1)
                {
                    vResult = vPort.OpenCom(ACard.ComName, ACard.ComBoudrate, ACard.ComCheck,
                    ACard.SysID);
                }
                else
                {
                    vResult = vPort.OpenLan(ACard.LanIP, ACard.LanPort, ACard.SysID);
                }
                // A failed open returns early, and the finally block still frees the port.
                if (!vResult)
                {
                    return;
                }

                // The card's node list is rebuilt with exactly one node at address 0.
                int vDevCount = 1;

                ACard.ClearNode();
                for (int i = 0; i < vDevCount; ++i)
                {
                    ACard.AddNode().DevAddr = i;
                }

                double vVer;
                // In debug mode the version comes from the card's XML string instead of the
                // device.
                if (G_DebugInfo.DebugTXRun)
                {
                    vVer = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr);
                }
                else
                {
                    vVer = TFuncDevicesConfig.ParseProgVer(vPort.ReadDevVersion());
                }
                ACard.ProgVer = vVer.ToString();


                double vLiLunV;
                vResult = vPort.ReadFloat(759, out vLiLunV);
                // The debug values replace whatever was read, but they are stored only if the read
                // itself reported success.
                if (G_DebugInfo.DebugTXRun)
                {
                    vLiLunV = 60;
                }
                if (vResult)
                {
                    ACard.RatedV = vLiLunV;
                }
                double vLiLunA;
                vResult = vPort.ReadFloat(760, out vLiLunA);
                if (G_DebugInfo.DebugTXRun)
                {
                    vLiLunA = 20;
                }
                if (vResult)
                {
                    ACard.RatedA = vLiLunA;
                }

                double vLiLunP;
                vResult = vPort.ReadFloat(761, out vLiLunP);
                if (G_DebugInfo.DebugTXRun)
                {
                    vLiLunP = 120;
                }
                if (vResult)
                {
                    ACard.RatedP = vLiLunP;
                }


                double vMeasV;
                vResult = vPort.ReadFloat(751, out vMeasV);
                // A failed read leaves the card's previous value unchanged, and the same holds for
                // every register read here.
                if (vResult)
                {
                    ACard.M_V = vMeasV;
                }

                double vMeasI;
                vResult = vPort.ReadFloat(753, out vMeasI);
                if (vResult)
                {
                    ACard.M_I = vMeasI;
                }

                double vMeasP;
                vResult = vPort.ReadFloat(755, out vMeasP);
                if (vResult)
                {
                    ACard.M_P = vMeasP;
                }

                double vMeasR;
                vResult = vPort.ReadFloat(757, out vMeasR);
                if (vResult)
                {
                    // Resistance is kept to three decimals, so 1.23456 becomes 1.235.
                    ACard.M_R = Math.Round(vMeasR, 3);
                }

            }
            finally
            {
                // This runs on every exit, including the early return and exceptions.
                vPort.Free(false);

            }
        }

        protected override void _SaveCardListToDB()
        {
            {
                string vSql;
                // Each card gets a new MC8K row filled by WriteDataRow. The select by NID provides
                // the table the row is appended to and the query passed to UpdateDataTable.
                for (int i = 0; i < FCardList.Count; ++i)
                {
                    TN8KCard vCard = FCardList[i];

                    vSql = @"select * from MC8K where NID="
                        + FenveDor.TDmDB.QuotedStr(vCard.NID);
                    DataTable vTable
                        = FenveDor.G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSql);
                    DataRow vNewRow = vTable.NewRow();
                    vCard.WriteDataRow(vNewRow);
                    vTable.Rows.Add(vNewRow);
                    FenveDor.G_DBMain.AfxdmDBMain.UpdateDataTable(vTable, vSql);


                    for (int j = 0; j < vCard.Nodes.Count; ++j)
                    {
                        TN8KChl vChl = vCard.Nodes[j];

                        // Each channel gets an MC8KChl insert, with the NIDs quoted through
                        // QuotedStr and the address written as an integer.
                        vSql = @"insert into MC8KChl(CardID,NID,Address)Values("
                            + FenveDor.TDmDB.QuotedStr(vCard.NID) + ","
                            + FenveDor.TDmDB.QuotedStr(vChl.GetNID()) + ","
                            + Convert.ToInt32(vChl.DevAddr).ToString() + ")";
                        FenveDor.G_DBMain.AfxdmDBMain.ExecSQL(vSql);
                        vSql = @"select * from MCConfigChl where ChlNID="
                            + FenveDor.TDmDB.QuotedStr(vChl.GetNID());
                        DataTable vTable2
                            = FenveDor.G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSql);
                        // An MCConfigChl row is created only when none exists for the channel, so
                        // existing channel settings are kept.
                        if (vTable2.Rows.Count <= 0)
                        {
                            DataRow vNewRow2 = vTable2.NewRow();
                            vChl.WriteDataRow(vNewRow2, null);
                            vTable2.Rows.Add(vNewRow2);
                            FenveDor.G_DBMain.AfxdmDBMain.UpdateDataTable(vTable2, vSql);
                        }


                    }
                }

            }
        }

        public override bool ShowDlg(bool AIsConn)
        {
            bool result = false;
            int vMode = 0;
            string vDevList = TAppPublic.DevLXList;
            // AIsConn selects dialog mode 1; otherwise the mode is 0.
            if (AIsConn)
            {
                vMode = 1;
            }
            // Sets the first IP suffix used when a debug devices file is generated, and the dialog
            // properties that ShowDevices reads.
            this.FBeginIP = 100;
            TTXCSProp.LangID = G_AppGlobal.Lang.GetLanID();
            TTXCSProp.TXLB = 8000;
            int vRet = TTXCSProp.ShowDevices(vDevList,vMode);
            // A debug devices file is generated only when the dialog returned 1, debug mode is on
            // and no devices exist yet.
            if (vRet == 1 && G_DebugInfo.DebugTXRun)
            {
                if (GetDevicesCount() == 0)
                {
                    CreateDebugFile();
                }
            }

            // Only a return of 1 reloads the devices file and makes the method return true.
            if (vRet == 1)
            {
                LoadDevicesFile();
                result = true;
            }

            return result;
        }
    }
}
