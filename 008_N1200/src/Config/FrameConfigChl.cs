/*
 * Builds an editable grid of channel captions and enabled flags for the cards on one host, and
 * writes edits back to MCConfigChl. InitShow loads MCConfigChl, MC8K and MC8KChl. It keeps the
 * MCConfigChl rows whose channel belongs to a card whose LanHost equals PortName, and copies them
 * into a separate three-column table bound to the grid. FConfigRows holds those source rows in the
 * same order as the grid table, and SaveData depends on that index match to copy values back.
 * PortName must be set before InitShow, and CheckTJ and SaveData read the bound table, so they
 * need InitShow first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CPub;
using FenveDor;
using DevExpress.XtraGrid.Columns;

namespace N1200.Config
{
    /// <summary>
    /// 通道配置: the channels of one LAN host (PortName) with their caption and enabled flag from
    /// MCConfigChl. While connected the enabled flags are read-only, since the host keeps the
    /// flags of connect time and reloads only captions (THostObj.UpdateChlName).
    /// </summary>
    internal class FrameConfigChl : UserControl
    {
        private const string CCol_ChlNID = "CCol_ChlNID";
        private const string CCol_Caption = "CCol_Caption";
        private const string CCol_Enabled = "CCol_Enabled";

        private DataTable FConfigDT;
        private List<DataRow> FConfigRows;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;

        public FrameConfigChl()
        {
            FConfigRows = new List<DataRow>();
            grdList = new DevExpress.XtraGrid.GridControl();
            gtvList = new DevExpress.XtraGrid.Views.Grid.GridView(grdList);
            grdList.MainView = gtvList;
            grdList.Dock = DockStyle.Fill;
            this.Controls.Add(grdList);
            TAppDevExpress.InitGrid(gtvList);
        }

        /// <summary>
        /// Matched against the LanHost column of MC8K.
        /// </summary>
        public string PortName { get; set; }

        public void Free()
        {
            // Only the row list is cleared; FConfigDT and the bound grid table stay as they are.
            FConfigRows.Clear();
        }

        private GridColumn AddColumn(string ACaption, string AFieldName, bool AAllowEdit)
        {
            GridColumn vCol = gtvList.Columns.AddVisible(AFieldName, ACaption);
            vCol.OptionsColumn.AllowEdit = AAllowEdit;
            return vCol;
        }

        /// <summary>
        /// Lists the channels of the cards on PortName in MC8KChl order; channels without a
        /// MCConfigChl row are not listed.
        /// </summary>
        public void InitShow(bool AIsOpen)
        {
            FConfigRows.Clear();
            FConfigDT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MCConfigChl");
            DataTable vCards = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K");
            DataTable vChls = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KChl");
            foreach (DataRow vCard in vCards.Rows)
            {
                // Values are compared as strings, so a DBNull LanHost counts as an empty name.
                if (Convert.ToString(vCard["LanHost"]) != PortName) continue;
                foreach (DataRow vChl in vChls.Rows)
                {
                    if (Convert.ToString(vChl["CardID"]) != Convert.ToString(vCard["NID"])) continue;
                    // This is a linear search with a break, so only the first MCConfigChl row for
                    // a channel is taken and any duplicate is never listed. The cost grows as
                    // cards × channels × config rows.
                    foreach (DataRow vRow in FConfigDT.Rows)
                    {
                        if (Convert.ToString(vRow["ChlNID"]) == Convert.ToString(vChl["NID"]))
                        {
                            FConfigRows.Add(vRow);
                            break;
                        }
                    }
                }
            }

            DataTable vTable = new DataTable("ChlList");
            vTable.Columns.Add(CCol_ChlNID, typeof(string));
            vTable.Columns.Add(CCol_Caption, typeof(string));
            vTable.Columns.Add(CCol_Enabled, typeof(bool));
            foreach (DataRow vRow in FConfigRows)
            {
                // Enabled is stored as an integer, and any nonzero value shows as checked. A
                // stored 2 appears ticked and is saved back as the result of MyBoolToInt(true).
                vTable.Rows.Add(vRow["ChlNID"], vRow["Caption"], Convert.ToInt32(vRow["Enabled"]) != 0);
            }
            // Columns are rebuilt on every call, so calling InitShow again does not stack
            // duplicate columns.
            gtvList.Columns.Clear();
            AddColumn("NID", CCol_ChlNID, false);
            AddColumn("通道名称", CCol_Caption, true);
            // The check editor shows the bool column as a check box. It is read-only while AIsOpen
            // is true.
            AddColumn("启用", CCol_Enabled, !AIsOpen).ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            grdList.DataSource = vTable;
        }

        private DataTable GetDataSource()
        {
            return grdList.DataSource as DataTable;
        }

        /// <summary>
        /// At least one channel of the host must stay enabled.
        /// </summary>
        public bool CheckTJ()
        {
            // Returns on the first checked row. A host with no listed channels shows the message
            // and returns false.
            foreach (DataRow vRow in GetDataSource().Rows)
            {
                if (Convert.ToBoolean(vRow[CCol_Enabled])) return true;
            }
            PublicSys.InfMsg(CPub.LangV2.CommonRs.FormConfigChl_CheckTJ);
            return false;
        }

        /// <summary>
        /// Writes the grid back to MCConfigChl; the caller holds the transaction.
        /// </summary>
        public void SaveData()
        {
            DataTable vTable = GetDataSource();
            for (int i = 0; i < FConfigRows.Count; i++)
            {
                // Row i of the grid table was added from FConfigRows[i] in InitShow. Sorting in
                // the view does not reorder DataTable.Rows, so the indexes stay aligned.
                FConfigRows[i]["Caption"] = vTable.Rows[i][CCol_Caption];
                FConfigRows[i]["Enabled"] = PublicSys.MyBoolToInt(Convert.ToBoolean(vTable.Rows[i][CCol_Enabled]));
            }
            // The whole FConfigDT is handed over, but only the listed rows were changed here.
            G_DBMain.AfxdmDBMain.UpdateDataTable(FConfigDT, "select * from MCConfigChl");
        }
    }
}
