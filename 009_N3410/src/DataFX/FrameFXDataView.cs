/*
 * Shows sampled voltage and current readings in a read-only tree list, one row per sample, and
 * exports the grid to an Excel file. The constructor builds a seven-column string DataTable whose
 * column order matches the designer's seven tree-list columns, so table ordinals and grid column
 * indexes line up. LoadData then clears and refills that same table from a TFXDataMgr and reveals
 * a voltage and current column pair for each channel. The context-menu Export item and DoExport
 * save whatever the grid shows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace N3410.DataFX
{
    internal partial class FrameFXDataView : UserControl
    {
        /// <summary>
        /// Table column names; InitDataSource copies them into the grid columns' FieldName by
        /// position, replacing the names set in the designer.
        /// </summary>
        const string CCOL_SysTime = "CCol_SysTime";
        const string CCOL_V1 = "CCOL_V1";
        const string CCOL_A1 = "CCOL_A1";
        const string CCOL_V2 = "CCOL_V2";
        const string CCOL_A2 = "CCOL_A2";
        const string CCOL_V3 = "CCOL_V3";
        const string CCOL_A3 = "CCOL_A3";

        /// <summary>
        /// Ordinal positions shared by the table and the grid, since both are built in the same
        /// order.
        /// </summary>
        const int CCOL_SysTime_n = 0;
        const int CCOL_V1_n = 1;
        const int CCOL_A1_n = 2;
        const int CCOL_V2_n = 3;
        const int CCOL_A2_n = 4;
        const int CCOL_V3_n = 5;
        const int CCOL_A3_n = 6;

        public FrameFXDataView() 
        {
            InitializeComponent();
            CPub.TAppDevExpress.InitGrid(lstData);
            mID_Export.Click += new EventHandler(mID_Export_Click);
            InitDataSource();
        }

        /// <summary>
        /// Hides every grid column with a blank caption, then binds field names by position: table
        /// column i feeds grid column i. The grid must therefore keep at least seven columns in
        /// this order. Only the time column is shown afterwards, at width 200.
        /// </summary>
        void InitDataSource() 
        {
            for (int i = 0; i < lstData.Columns.Count; i++)
            {
                lstData.Columns[i].Caption = " ";
                lstData.Columns[i].Visible = false;
            }
            DataTable vTab = new DataTable("ChlList");
            vTab.Columns.Add(CCOL_SysTime, typeof(string));
            vTab.Columns.Add(CCOL_V1, typeof(string));
            vTab.Columns.Add(CCOL_A1, typeof(string));
            vTab.Columns.Add(CCOL_V2, typeof(string));
            vTab.Columns.Add(CCOL_A2, typeof(string));
            vTab.Columns.Add(CCOL_V3, typeof(string));
            vTab.Columns.Add(CCOL_A3, typeof(string));
            for (int i = 0; i < vTab.Columns.Count; i++)
            {
                DataColumn vCol = vTab.Columns[i];
                lstData.Columns[i].FieldName = vCol.ColumnName;
            }
            lstData.DataSource = vTab;
            _SetColumn(CCOL_SysTime_n, CPub.LangV2.CommonRs.C_SysTime, 200);
        }

        /// <summary>
        /// AWidth below zero, such as the default -1, leaves the current width unchanged; the
        /// column is made visible either way.
        /// </summary>
        void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            lstData.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                lstData.Columns[AColIndex].Width = AWidth;
            }
            lstData.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// Returns null when the grid is bound to anything other than a DataTable, including when
        /// it is bound to nothing.
        /// </summary>
        DataTable GetDataSource()
        {
            if (lstData.DataSource is DataTable)
            {
                return (DataTable)lstData.DataSource;
            }
            return null;
        }

        /// <summary>
        /// Channel j fills table columns 1+2j (voltage) and 2+2j (current), so channel 0 uses
        /// columns 1 and 2 and channel 2 uses 5 and 6. With seven columns, ChlList can hold at most
        /// three channels.
        /// </summary>
        public void LoadData(TFXDataMgr AMgr) 
        {
            DataTable vTab = GetDataSource();
            if (vTab == null) return;
            lstData.BeginUpdate();
            try
            {
                // The grid is unbound while rows are cleared and added, and rebound once at the
                // end so the new rows appear together.
                lstData.DataSource = null;
                vTab.Rows.Clear();
                int vColA = 1;
                for (int i = 0; i < AMgr.ChlList.Count; i++)
                {
                    TFXChlPage vFXChl = AMgr.ChlList[i];
                    String vCaption;
                    // The caption joins the channel's DTCaption, the localized voltage word and
                    // the unit text from GetVDW.
                    vCaption = vFXChl.DTCaption() + CPub.LangV2.CommonRs.C_Voltage + CPub.TAppPublic.GetVDW(true);
                    _SetColumn(vColA, vCaption, 80);
                    vColA++;
                    vCaption = vFXChl.DTCaption() + CPub.LangV2.CommonRs.C_Current + CPub.TAppPublic.GetADW(true);
                    _SetColumn(vColA, vCaption, 80);
                    vColA++;
                }
                for (int i = 0; i < AMgr.SampItems.Count; i++)
                {
                    TFXDItemSamp vSamp = AMgr.SampItems[i];
                    DataRow vRow = vTab.NewRow();
                    // The row is added before its cells are filled, and cells are set by ordinal
                    // to match the column layout above.
                    vTab.Rows.Add(vRow);
                    vRow[CCOL_SysTime] = vSamp.DTSysTime();
                    // Reset for each row so every sample's pairs start again at column 1.
                    vColA = 1;
                    for (int j = 0; j < AMgr.ChlList.Count; j++)
                    {
                        vRow[vColA] = vSamp.DTV(j);
                        vColA++;

                        vRow[vColA] = vSamp.DTA(j);
                        vColA++;
                    }
                }
                lstData.DataSource = vTab;
            }
            finally
            {
                // The finally block ensures EndUpdate runs even if a channel or sample call
                // throws.
                lstData.EndUpdate();
            }
        }

        /// <summary>
        /// Lets the user pick an .xlsx path and writes the grid, as displayed, to it. It then asks
        /// whether to open the file and starts it with Process.Start if the user confirms.
        /// Cancelling the dialog does nothing.
        /// </summary>
        public void DoExport()
        {
            SaveFileDialog vDialog = new SaveFileDialog();
            vDialog.Filter = "Excel(*.xlsx)|*.xlsx";
            if (vDialog.ShowDialog() == DialogResult.OK)
            {
                string vFile = vDialog.FileName;
                lstData.ExportToXlsx(vFile);
                if (FenveDor.PublicSys.ConfirmMsg("是否打开文件?"))
                {
                    System.Diagnostics.Process.Start(vFile);
                }

            }
        }

        private void mID_Export_Click(object sender, EventArgs e)
        {
            DoExport();
        }
    }
}
