namespace N69200.Config
{
    using CPub;
    using CSTX;
    using FenveDor;
    using System;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Device configuration for this load: the card list from the device dialog, each card's
    /// firmware version read over its port, and card and channel rows saved to the database (MC8K, MC8KChl,
    /// MCConfigChl) that THostObj.Connect reads.
    /// </summary>
    internal class TDevicesConfig : TCustomDevicesConfig
    {
        /// <summary>
        /// Debug device list: one card per system ID 1..4 for each of FDevMaxCount IPs, for the
        /// simulated runs ([DebugOption] DebugRun=1).
        /// </summary>
        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            for (int i = 0; i < this.FDevMaxCount; i++)
            {
                for (int j = 1; j <= 4; j++)
                {
                    TMyXmlNode node = AItems.NodeNew("Item" + ADevCount.ToString());
                    node.WriteInt("TXMode", base.TXMode);
                    node.WriteBool("TXBoard", false);
                    node.WriteInt("SystemID", j);
                    node.WriteString("LanIP", "192.168.0." + Convert.ToString(this.FBeginIP + i));
                    node.WriteInt("LanPort", 7000);
                    node.WriteString("MAC", "FF-FF-FF-FF-FF-FF");
                    node.WriteString("Version", base._GetDevStr());
                    ADevCount++;
                }
            }
        }

        /// <summary>
        /// One channel at address 0 per card, with the firmware version read over its port.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            N69200.APIInstrument.TNTXPort port = new N69200.APIInstrument.TNTXPort();
            try
            {
                if (!TCustomDevicesConfig.OpenTXPort(ACard, port))
                {
                    return;
                }
                ACard.ClearNode();
                ACard.AddNode().DevAddr = 0;
                double ver;
                if (G_DebugInfo.DebugTXRun)
                {
                    ver = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr);
                }
                else
                {
                    ver = TFuncDevicesConfig.ParseProgVer(port.ReadDevVersion());
                }
                ACard.ProgVer = ver.ToString();
            }
            finally
            {
                port.Free(false);
            }
        }

        /// <summary>
        /// Appends an MC8K row for every card, inserts every channel into MC8KChl, and creates an
        /// MCConfigChl row (CH1, CH2, ... across all cards) only for channels that have none yet.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            string sql;
            DataTable resultdt;
            int chlNum = 1;
            for (int j = 0; j < this.FCardList.Count; j++)
            {
                TN8KCard card = this.FCardList[j];
                sql = "select * from MC8K where NID=@NID";
                resultdt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sql, new SQLiteParameter("@NID", card.NID));
                DataRow row = resultdt.NewRow();
                card.WriteDataRow(row);
                resultdt.Rows.Add(row);
                G_DBMain.AfxdmDBMain.UpdateDataTable(resultdt, sql, new SQLiteParameter("@NID", card.NID));
                for (int k = 0; k < card.Nodes.Count; k++)
                {
                    TN8KChl chl = card.Nodes[k];
                    sql = "insert into MC8KChl(CardID,NID,Address)Values(@CardID,@NID,@Address)";
                    G_DBMain.AfxdmDBMain.ExecSQL(sql, new SQLiteParameter("@CardID", card.NID),
                        new SQLiteParameter("@NID", chl.GetNID()), new SQLiteParameter("@Address", Convert.ToInt32(chl.DevAddr)));
                    sql = "select * from MCConfigChl where ChlNID=@ChlNID";
                    resultdt = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sql, new SQLiteParameter("@ChlNID", chl.GetNID()));
                    if (resultdt.Rows.Count <= 0)
                    {
                        DataRow configRow = resultdt.NewRow();
                        chl.WriteDataRow(configRow, $"CH{chlNum}");
                        resultdt.Rows.Add(configRow);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(resultdt, sql, new SQLiteParameter("@ChlNID", chl.GetNID()));
                    }
                    chlNum++;
                }
            }
        }

        /// <summary>
        /// Shows the device dialog (type 1 when connected, else 0) and reloads the device file only
        /// when it returns 1.
        /// </summary>
        public override bool ShowDlg(bool AIsConn)
        {
            int nShowType = AIsConn ? 1 : 0;
            this.FBeginIP = 100;
            TTXCSProp.LangID = TAppPublic.LangID;
                        if (TTXCSProp.ShowDevicesN6900(TAppPublic.DevLXList, nShowType) != 1)
                return false;
            // A debug file is generated only in debug runs and only when no device is configured
            // yet.
            if (G_DebugInfo.DebugTXRun && base.GetDevicesCount() == 0)
            {
                base.CreateDebugFile();
            }
            this.LoadDevicesFile();
            return true;
        }
    }
}
