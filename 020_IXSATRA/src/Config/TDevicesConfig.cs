/*
 * Device configuration for the IXSATRA module, built by overriding hooks of TCustomDevicesConfig.
 * ShowDlg is the entry point: it sets the CSTX dialog properties, shows the device list and, when
 * that returns 1, loads the devices file. In debug-run mode with no devices, it calls
 * CreateDebugFile first. ReadInfo fills a card from a port: either fixed debug values or firmware
 * reads done under the card's system-ID lock. _SaveCardListToDB writes each card and its channels
 * to MC8K, MC8KChl and MCConfigChl.
 */
using CPub;
using FenveDor;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace IXSATRA.Config
{
    internal class TDevicesConfig : TCustomDevicesConfig
    {
        public const string C_DevLX_IXSATRA = "IXSATRA";

        /// <summary>
        /// ADevCount is passed by ref and grows by 25 for each of the FDevMaxCount devices, so the
        /// caller gets the next free item number. For example, 2 devices starting at 0 write Item0
        /// to Item49.
        /// </summary>
        protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
        {
            // L_M is the last system ID, and the loop includes it, so IDs 0 to 24 make 25 items
            // per device.
            int L_M = 24;

            for (int X = 0; X < FDevMaxCount; X++)
            {
                //插件
                for (int I = 0; I <= L_M; I++)
                {
                    TMyXmlNode L_N = AItems.NodeNew(string.Concat("Item", ADevCount.ToString()));
                    L_N.WriteInt("TXMode", this.TXMode);
                    L_N.WriteBool("TXBoard", I == 0);
                    L_N.WriteInt("SystemID", I);
                    // The last address octet is FBeginIP plus the device index; with FBeginIP 100,
                    // device 2 gets 102.
                    L_N.WriteString("LanIP", string.Format(String.Concat("192.168.0.", Convert.ToString(FBeginIP + X))));
                    L_N.WriteInt("LanPort", 7001);
                    String L_S;

                    if (I == 0)
                    {
                        // The count is written as decimal text, not hex, in the fifth MAC group;
                        // only the board item with system ID 0 gets this MAC.
                        L_S = $"83-62-00-00-{ADevCount}-00";
                    }
                    else
                    {
                        L_S = "FF-FF-FF-FF-FF-FF";
                    }
                    L_N.WriteString("MAC", L_S);
                    L_N.WriteString("Version", _GetDevStr());

                    ADevCount++;
                }
            }
        }

        /// <summary>
        /// When OpenTXPort fails, the method returns and the card is left unchanged. On every path,
        /// including the debug return, the outer finally frees the port.
        /// </summary>
        protected override void ReadInfo(TN8KCard ACard)
        {
            IXSATRA.APIInstrument.TNTXPort L_Port = new IXSATRA.APIInstrument.TNTXPort();
            Double L_d;
            int L_D, L_Count;

            try
            {
                if (!OpenTXPort(ACard, L_Port))
                {
                    return;
                }

                L_Count = 1;

                // Old nodes are cleared before one node with address 0 is added, so repeated reads
                // do not pile up nodes.
                ACard.ClearNode();

                for (int I = 0; I < L_Count; I++)
                {
                    ACard.AddNode().DevAddr = I;
                }

                // Debug run fills fixed card values with no device I/O, so the port lock is never
                // taken.
                if (G_DebugInfo.DebugTXRun)
                {
                    ACard.ProgVer = "9.001";
                    ACard.LB = CPub.TAppPublic.DevLX;
                    ACard.M_V = 6;
                    ACard.M_I = 3000;
                    ACard.M_Vxsw = 4;
                    ACard.DevBB = 2;
                    return;
                }

                // UnlockOP sits in a finally, so a read that throws still releases the system-ID
                // lock.
                L_Port.LockOP(ACard.SysID);
                try
                {
                    // A failed read leaves that card field unchanged, never zeroed. The firmware
                    // version and the high current range (203) are what THostChl reads too; the
                    // rated voltage (202) gives THostChl its voltage decimals.
                    L_d = L_Port.ReadFirmwareVER(2);
                    // Only a positive version is stored, rounded to 3 decimals; for example,
                    // 9.0012 becomes "9.001".
                    if (L_d > 0)
                    {
                        ACard.ProgVer = Math.Round(L_d, 3).ToString();
                    }

                    if (L_Port.ReadFloat(202, out L_d))
                    {
                        ACard.M_V = L_d;
                    }

                    if (L_Port.ReadFloat(203, out L_d))
                    {
                        ACard.M_I = L_d;
                    }
                }
                finally
                {
                    L_Port.UnlockOP();
                }
            }
            finally
            {
                L_Port.Free(false);
            }
        }

        /// <summary>
        /// For each card, a new row filled by WriteDataRow is added to the table selected by the
        /// card's NID, and UpdateDataTable saves it. Each channel is then inserted into MC8KChl. An
        /// MCConfigChl row is created only when the channel has none, so an existing caption and
        /// setting stay as they are.
        /// </summary>
        protected override void _SaveCardListToDB()
        {
            TN8KCard L_C;            
            String L_S;
            TN8KChl L_Chl;
            DataTable L_D, L_D2;
            DataRow L_R;
            // L_I counts channels across all cards, not per card; two cards with one channel each
            // give CH1 and CH2.
            int L_I = 1;

            for (int X= 0; X<FCardList.Count; X++)
            {
                L_C = FCardList[X];

                L_S = "select * from MC8K where NID=@NID";
                L_D = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(L_S, new SQLiteParameter("@NID", L_C.NID));

                L_R = L_D.NewRow();
                L_C.WriteDataRow(L_R);
                L_D.Rows.Add(L_R);

                G_DBMain.AfxdmDBMain.UpdateDataTable(L_D, L_S, new SQLiteParameter("@NID", L_C.NID));

                for (int I = 0; I < L_C.Nodes.Count; I++)
                {
                    L_Chl= L_C.Nodes[I];

                    L_S = "insert into MC8KChl(CardID,NID,Address)Values(@CardID,@NID,@Address)";
                    G_DBMain.AfxdmDBMain.ExecSQL(L_S, new SQLiteParameter("@CardID", L_C.NID),
                        new SQLiteParameter("@NID", L_Chl.GetNID()), new SQLiteParameter("@Address", Convert.ToInt32(L_Chl.DevAddr)));

                    L_S = "select * from MCConfigChl where ChlNID=@ChlNID";
                    L_D2 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(L_S, new SQLiteParameter("@ChlNID", L_Chl.GetNID()));
                    if (L_D2.Rows.Count <= 0)
                    {
                        L_R = L_D2.NewRow();
                        L_Chl.WriteDataRow(L_R, $"CH{L_I}");
                        L_D2.Rows.Add(L_R);

                        G_DBMain.AfxdmDBMain.UpdateDataTable(L_D2, L_S, new SQLiteParameter("@ChlNID", L_Chl.GetNID()));
                    }
                    // The counter also advances when a configuration row already exists, so each
                    // caption number follows the channel's position in the whole list.
                    L_I = L_I + 1;
                }
            }
        }

        override protected void _ParseDevLX(string AVer, TN8KCard ACard)
        {
            String L_Str = "";

            // A null or empty version returns before DevLX is set.
            if (string.IsNullOrEmpty(AVer))
            {
                return;
            }

            // Every card of this module is an IXSATRA; an empty version leaves DevLX unchanged.
            L_Str = C_DevLX_IXSATRA;

            ACard.DevLX = L_Str;
        }

        override public Boolean ShowDlg(Boolean AIsConn)
        {
            Boolean Result = false;
            int L_RWmode, L_i;
            String L_XX;

            L_RWmode = 0;
            L_XX = CPub.TAppPublic.DevLXList;
            // A connected call opens the device list in mode 1; otherwise the mode is 0.
            if (AIsConn)
                L_RWmode = 1;

            // FBeginIP is reset to 100 on every call and is the base of the address octet in the
            // debug file.
            FBeginIP = 100;

            // The ignore list is rebuilt on every call to hold only system ID 0.
            SysIDIgnoreList.Clear();
            SysIDIgnoreList.Add(0);

            // These static CSTX properties must be set before ShowDevices reads them; the LAN port
            // matches the 7001 written to the debug file.
            CSTX.TTXCSProp.TXLB = CPub.TAppPublic.DevLX;
            CSTX.TTXCSProp.LangID = CPub.TAppPublic.LangID;
            CSTX.TTXCSProp.DefaultLanPort = 7001;

            L_i = CSTX.TTXCSProp.ShowDevices(L_XX, L_RWmode);

            // CreateDebugFile runs only on result 1, in debug-run mode, when no device is counted
            // yet, and it runs before LoadDevicesFile.
            if ((L_i == 1) && (CPub.G_DebugInfo.DebugTXRun) && (this.GetDevicesCount() == 0))
            {
                CreateDebugFile();
            }

            if (L_i == 1)
            {
                LoadDevicesFile();

                Result = true;
            }

            // Any result other than 1 returns false, and no devices file is loaded.
            return Result;
        }

    }
}
