/*
 * Device list handling for 6140 cards, built on TCustomDevicesConfig. ShowDlg runs the shared
 * device dialog and, when it is accepted, reloads the device file. ReadInfo queries a card over
 * LAN for its version and ratings, and _SaveCardListToDB writes cards and channels to the
 * database. _AddDevToDebugFile builds fake entries for debug runs, whose last IP octet starts at
 * the FBeginIP value set in ShowDlg.
 */
namespace N6140.Config
{
    using CPub;
    using CSTX;
    using FenveDor;
    using N6140.APIInstrument;
    using System;
    using System.Data;

    internal class TDevicesConfig : TCustomDevicesConfig
    {
        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            int maxSysID = 4;
            for (int i = 0; i < this.FDevMaxCount; i++)
            {
                for (int j = 0; j <= maxSysID; j++)
                {
                    if (j != 0)
                    {
                        string str;
                        TMyXmlNode node = AItems.NodeNew("Item" + ADevCount.ToString());
                        node.WriteInt("TXMode", base.TXMode);
                        node.WriteBool("TXBoard", j == 0);
                        node.WriteInt("SystemID", j);
                        node.WriteString("LanIP", "192.168.0." + Convert.ToString(this.FBeginIP + i));
                        node.WriteInt("LanPort", 7000);
                        if (j != 0)
                        {
                            str = "FF-FF-FF-FF-FF-FF";
                        }
                        else
                        {
                            str = $"61-40-00-00-{ADevCount}-00";
                        }
                        node.WriteString("MAC", str);
                        if (j == 0)
                        {
                            str = "NCOM_H1.000S1.000D";
                        }
                        else
                        {
                            str = base._GetDevStr();
                        }
                        node.WriteString("Version", str);
                        ADevCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Works only if the LAN open succeeds; otherwise the card keeps its nodes and values. On
        /// success, the nodes are rebuilt as a single channel at address 0. The version comes from
        /// the card's XML string in debug runs and from the device otherwise. The finally block
        /// frees the port even if a read throws.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            N6140.APIInstrument.TNTXPort port = new N6140.APIInstrument.TNTXPort();
            try
            {
                if (port.OpenLan(ACard.LanIP, ACard.LanPort, ACard.SysID))
                {
                    double value;
                    int chlCount = 1;
                    ACard.ClearNode();
                    for (int i = 0; i < chlCount; i++)
                    {
                        ACard.AddNode().DevAddr = i;
                    }
                    if (G_DebugInfo.DebugTXRun)
                    {
                        value = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr);
                    }
                    else
                    {
                        value = TFuncDevicesConfig.ParseProgVer(port.ReadDevVersion());
                    }
                    ACard.ProgVer = value.ToString();
                    // Ratings come from the MaxV/MaxA/MaxP/MaxR Range0 registers; a failed read
                    // leaves the previous card value unchanged.
                    if (port.ReadFloat(NAPIConst.C_RegAddr_f_MaxVRange0, out value))
                    {
                        ACard.M_V = value;
                    }
                    if (port.ReadFloat(NAPIConst.C_RegAddr_f_MaxARange0, out value))
                    {
                        ACard.M_I = value;
                    }
                    if (port.ReadFloat(NAPIConst.C_RegAddr_f_MaxPRange0, out value))
                    {
                        ACard.M_P = value;
                    }
                    if (port.ReadFloat(NAPIConst.C_RegAddr_f_MaxRRange0, out value))
                    {
                        // Resistance is kept to three decimals; for example, 12.34567 becomes
                        // 12.346.
                        ACard.M_R = Math.Round(value, 3);
                    }
                }
            }
            finally
            {
                port.Free(false);
            }
        }

        /// <summary>
        /// For each card, adds an MC8K row from the card, inserts every channel into MC8KChl, and
        /// creates an MCConfigChl row only for channels that lack one. chlNo counts across all
        /// cards, so with two one-channel cards the second card's channel is named CH2.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            string sql;
            DataTable resultdt;
            int chlNo = 1;
            for (int j = 0; j < this.FCardList.Count; j++)
            {
                TN8KCard card = this.FCardList[j];
                // The selected table supplies the MC8K columns for the new row, which is then
                // saved through the same query.
                sql = "select * from MC8K where NID=" + TDmDB.QuotedStr(card.NID);
                resultdt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sql);
                DataRow row = resultdt.NewRow();
                card.WriteDataRow(row);
                resultdt.Rows.Add(row);
                G_DBMain.AfxdmDBMain.UpdateDataTable(resultdt, sql);
                for (int k = 0; k < card.Nodes.Count; k++)
                {
                    TN8KChl chl = card.Nodes[k];
                    // The card and channel IDs are quoted with TDmDB.QuotedStr; the address goes
                    // in as a bare integer.
                    sql = "insert into MC8KChl(CardID,NID,Address)Values(" + TDmDB.QuotedStr(card.NID) + "," + TDmDB.QuotedStr(chl.GetNID()) + "," + Convert.ToInt32(chl.DevAddr).ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(sql);
                    sql = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(chl.GetNID());
                    resultdt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sql);
                    // An existing config row keeps its name, but chlNo still advances so later names
                    // stay position-based.
                    if (resultdt.Rows.Count <= 0)
                    {
                        string name = $"CH{chlNo}";
                        DataRow configRow = resultdt.NewRow();
                        chl.WriteDataRow(configRow, name);
                        resultdt.Rows.Add(configRow);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(resultdt, sql);
                    }
                    chlNo++;
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog result is 1, after the device file has been reloaded.
        /// nShowType is 1 when called with a connection and 0 otherwise. The language, the device
        /// type 6140 and the start IP 100 are all set before ShowDevices runs.
        /// </summary>
        public override bool ShowDlg(bool AIsConn)
        {
            bool loaded = false;
            int nShowType = 0;
            string subID = TAppPublic.DevLXList;
            if (AIsConn)
            {
                nShowType = 1;
            }
            this.FBeginIP = 100;
            TTXCSProp.LangID = TAppPublic.LangID;
            TTXCSProp.TXLB = 6140;
            int dlgResult = TTXCSProp.ShowDevices(subID, nShowType);
            // In debug runs with no devices yet, the debug file is written before LoadDevicesFile
            // runs.
            if ((dlgResult == 1) && (G_DebugInfo.DebugTXRun && (base.GetDevicesCount() == 0)))
            {
                base.CreateDebugFile();
            }
            if (dlgResult == 1)
            {
                this.LoadDevicesFile();
                loaded = true;
            }
            return loaded;
        }
    }
}
