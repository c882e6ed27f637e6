/*
 * Lists the rows of the Work table in a grid and lets the user open or delete the data file each
 * row points to. On load, it first purges rows older than DataSaveDay days along with their files.
 * It then fills the date range from the combo choice and runs the query. DoSearch builds the SQL
 * from the date range and the text filters, and binds the resulting DataTable to grdList. Opening
 * a row or another file passes the path and the name stored by PutPRIRODOR to
 * TNDATFile.LoadCapDataFile, so PutPRIRODOR should be called before any file is opened.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using FenveDor;
using CPub.LangV2;
using CPub.DataFile;

namespace CPub.DataHistory
{
    public partial class FormPubHistory : TCustomDlgFormV2
    {
        /// <summary>
        /// The string constants are DataTable column names and the int constants are positions in
        /// gtvList.Columns, following the designer order gtvColIndex, gtvColID, gtvCol2, gtvCol2_2,
        /// gtvCol3, gtvCol4, gtvCol5. CCol_ChlName_S and CCol_DevName_S both name ChlCaption, so
        /// both grid columns show the same field.
        /// </summary>
        const string CCol_Index_S = "CCol_Index";
        const string CCol_DBID_S = "ID";
        const string CCol_ChlName_S = "ChlCaption";
        const string CCol_DevName_S = "ChlCaption";
        const string CCol_KSDate_S = "KSDate";
        const string CCol_File_S = "sDataFile";
        const string CCol_DH_S = "DH";
        const int CCol_Index = 0;
        const int CCol_DBID = 1;
        const int CCol_ChlName = 2;
        const int CCol_DevName = 3;
        const int CCol_KSDate = 4;
        const int CCol_File = 5;
        const int CCol_DH = 6;
        private string FNTSDAName;

        /// <summary>
        /// Days of records kept; zero or less turns the purge in ClearInvalidData off.
        /// </summary>
        public int DataSaveDay { get; set; }

        public void PutPRIRODOR(string AEXEName)
        {
            FNTSDAName = AEXEName;
        }

        private bool FVisibleCH;
        /// <summary>
        /// The setter shows or hides both the channel grid column and its filter group, and
        /// DoSearch applies the channel filter only while this is true.
        /// </summary>
        public bool VisibleCH { get { return FVisibleCH; } set { FVisibleCH = value; gtvList.Columns[CCol_ChlName].Visible = value; grpTJCH.Visible = value; } }


        private bool FVisibleDevName;
        public bool VisibleDevName { get { return FVisibleDevName; } set{ FVisibleDevName = value; gtvList.Columns[CCol_DevName].Visible = value; grpTJDevName.Visible = value; } }

        /// <summary>
        /// Falls back to index 0, meaning no date filter, when the resulting index is negative.
        /// </summary>
        public void PutDateFS(int AIndex)
        {
            cbbTJ2_DateFS.SelectedIndex = AIndex; if (cbbTJ2_DateFS.SelectedIndex < 0) cbbTJ2_DateFS.SelectedIndex = 0;
        }


        public FormPubHistory()
        {
            InitializeComponent();
            this.Width = 1280;
            this.Height = 748;

            // Index 0 leaves the date editors disabled and the query unfiltered by date.
            cbbTJ2_DateFS.SelectedIndex = 0;

            TAppDevExpress.InitGrid(gtvList);
            InitDataSource();
            VisibleDevName = false;            
        }

        private void FormHistory_Load(object sender, EventArgs e)
        {
            // Purging comes first so deleted rows never appear, and the dates are filled before
            // DoSearch reads them.
            ClearInvalidData();
            DoChangeDataFS();
            DoSearch();
        }
        private void InitDataSource()
        {
            gtvList.Columns[CCol_DH].Visible = false;
            gtvList.Columns[CCol_KSDate].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gtvList.Columns[CCol_KSDate].DisplayFormat.FormatString = "G";
            gtvList.Columns[CCol_File].Width = 600;

            gtvList.Columns[CCol_DBID].FieldName = CCol_DBID_S;
            gtvList.Columns[CCol_ChlName].FieldName = CCol_ChlName_S;
            gtvList.Columns[CCol_DevName].FieldName = CCol_DevName_S;
            gtvList.Columns[CCol_DH].FieldName = CCol_DH_S;
            gtvList.Columns[CCol_KSDate].FieldName = CCol_KSDate_S;
            gtvList.Columns[CCol_File].FieldName = CCol_File_S;            
        }

        private DataTable GetDataSource()
        {
            // Null until DoSearch has bound a table.
            if (grdList.DataSource is DataTable)
            {
                return (DataTable)grdList.DataSource;
            }
            return null;
        }

        private DataRow GetDataRow(int ARowIndex)
        {
            // ARowIndex is a data-source row index from GetFocusedDataSourceRowIndex, not a
            // visible row handle, so it still points to the right row after the grid is sorted.
            return GetDataSource().Rows[ARowIndex];
        }
        private DataRow GetDataRowSelected()
        {
            int rIndex = GetSelectedIndex();
            return GetDataRow(rIndex);
        }
        private bool IsEmpty()
        {
            return gtvList.RowCount == 0;
        }

        private void ClearInvalidData()
        {
            if (DataSaveDay <= 0) return;
            try
            {
                // With DataSaveDay 7 at 15:00 on day 10, the cutoff is 15:00 on day 4, and rows
                // with KSDate at or before it are removed.
                DateTime DT = DateTime.Now.AddDays(1 - DataSaveDay);
                // Files are deleted first, while the rows still supply their paths. Any exception
                // ends the purge silently, so if a file delete throws, the SQL delete is skipped
                // and the rows remain.
                foreach (DataRow dr in GPub_DBWork.OpenQrySQLDataTable("select * from Work where KSDate<=" + TDmDB.QuotedStr(PublicSys.FormatDateTime(DT, "yyyy-MM-dd HH:mm:ss"))).Rows)
                {
                    string fname = GetDataFileName(dr);
                    if (System.IO.File.Exists(fname)) System.IO.File.Delete(fname);
                }
                GPub_DBWork.ExecSQL("delete from Work where KSDate<=" + TDmDB.QuotedStr(PublicSys.FormatDateTime(DT, "yyyy-MM-dd HH:mm:ss")));
            }
            catch
            {
            }
        }
        private string GetDataFileName(DataRow Adr)
        {
            return Convert.ToString(Adr[CCol_File_S]);
        }

        private int GetSelectedIndex()
        {
            // Returns -1 on an empty grid; callers test IsEmpty before using the index.
            int rIndex = -1;
            if (IsEmpty()) return rIndex;
            rIndex = gtvList.GetFocusedDataSourceRowIndex();
            return rIndex;
        }

        private void DoSearch()
        {
            StringBuilder AStr = new StringBuilder();
            // The constant "1=1" lets every optional filter start with "and".
            AStr.Append("select * from Work "); AStr.Append("where 1=1 ");

            if (cbbTJ2_DateFS.SelectedIndex > 0)
            {
                // BETWEEN includes both ends, so with index 1 a record at exactly midnight of the
                // next day also matches.
                AStr.Append("and (KSDate Between"); AStr.Append(TDmDB.QuotedStr(PublicSys.FormatDateTime(edtTJ2_Date1.DateTime, "yyyy-MM-dd HH:mm:ss"))); AStr.Append(" and ");
                AStr.Append(TDmDB.QuotedStr(PublicSys.FormatDateTime(edtTJ2_Date2.DateTime, "yyyy-MM-dd HH:mm:ss"))); AStr.Append(")");
            }
            if (VisibleCH)
            {
                string s = edtTJCH.Text.Trim();
                if (s != "") { AStr.Append(" and ChlCaption like "); AStr.Append(TDmDB.QuotedStr("%" + s + "%")); }
            }
            // Both text filters do a substring LIKE on ChlCaption, so when both are visible and
            // filled, a row must contain both strings.
            if(VisibleDevName)
            {
                string s = edtTJDevName.Text.Trim();
                if(s != "")
                {
                    AStr.Append(" and ChlCaption like ");
                    AStr.Append(TDmDB.QuotedStr("%" + s + "%"));
                }
            }
            // Newest records first.
            AStr.Append(" order by KSDate desc");
            DataTable dt = GPub_DBWork.OpenQrySQLDataTable(AStr.ToString());
            grdList.DataSource = dt;
        }

        private void DoChangeDataFS()
        {
            // Start and Stop default to today 00:00 through tomorrow 00:00, which index 1 keeps.
            // Index 2 shifts both back one day, index 3 runs from the first of this month to the
            // first of the next, and index 4 runs from January 1 to the next January 1.
            DateTime Now = System.DateTime.Now.Date;
            DateTime Start = Now, Stop = Start.AddDays(1);

            edtTJ2_Date1.Enabled = (cbbTJ2_DateFS.SelectedIndex > 0);
            edtTJ2_Date2.Enabled = (cbbTJ2_DateFS.SelectedIndex > 0);

            switch (cbbTJ2_DateFS.SelectedIndex)
            {
                case 2: Start = Start.AddDays(-1); Stop = Stop.AddDays(-1); break;
                case 3: Start = Start.AddDays(1 - Now.Day); Stop = Start.AddMonths(1); break;
                case 4: Start = new DateTime(Now.Year, 1, 1); Stop = Start.AddYears(1); break;
            }
            edtTJ2_Date1.DateTime = Start;
            edtTJ2_Date2.DateTime = Stop;
        }

        private void DoItemOpenData()
        {
            // The row comes from the focused data-source index, and its sDataFile value is the
            // path that gets loaded.
            if (IsEmpty()) return;
            DataRow dr = GetDataRowSelected();
            TNDATFile.LoadCapDataFile(GetDataFileName(dr), FNTSDAName);
        }
        #region Menu Events
        private void mID_OpenData_Click(object sender, EventArgs e)
        {
            DoItemOpenData();
        }

        private void mID_Delete_Click(object sender, EventArgs e)
        {
            if (IsEmpty()) return;
            // The file is deleted before the row, inside one try, so a failing file delete also
            // skips the SQL delete. The list is requeried either way.
            if (!PublicSys.ConfirmMsg(CommonRs.FormHistory_mID_Delete_Click)) return;
            DataRow dr = GetDataRowSelected();
            try
            {
                string s = GetDataFileName(dr);
                if (System.IO.File.Exists(s)) System.IO.File.Delete(s);

                int X = Convert.ToInt32(dr[CCol_DBID_S]);
                GPub_DBWork.ExecSQL("delete from Work where id=" + X.ToString());
            }
            catch
            { }
            DoSearch();
        }
        #endregion

        private void btnOpenOnhterFile_Click(object sender, EventArgs e)
        {
            string s;
            // A false return means no file was chosen, and nothing is loaded.
            if (!TNDATFile.ShowOpenDlg_ndat(out s)) return;
            TNDATFile.LoadCapDataFile(s, FNTSDAName);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbbTJ2_DateFS_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoChangeDataFS();
        }

        private void edtTJ1Chl_KeyDown(object sender, KeyEventArgs e)
        {
            // The date editors, the combo and the channel box are wired to this handler, so Enter
            // runs the search; edtTJDevName has no KeyDown handler.
            if (e.KeyCode == Keys.Return) DoSearch();
        }

        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            DoItemOpenData();
        }

		
    }
}
