/*
 * Shows saved capture records from the Work table in a grid, and lets the user search, open and
 * delete them. On load it selects the "all" date mode and purges records older than
 * AfxAppConfig.DataSaveDay, deleting their files too. It then fills the date editors and runs the
 * first query. DoSearch builds SQL from the date range and the channel text, and InitList binds
 * the resulting DataTable to the grid. Opening a row passes its sDataFile path to
 * G_AppGlobal.LoadCapDataFile. Deleting a row removes the file and then the database row, and
 * searches again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using FenveDor;
using CPub;
using CPub.DataFile;
using N3918.Config;

namespace N3918.DataHistory
{
    public class FormHistory : CPub.TCustomDlgFormV2
    {
        #region 构造
        /// <summary>
        /// Each index is a position in gtvList.Columns as added in InitializeComponent
        /// (gtvColIndex, gtvColID, gtvCol2 to gtvCol5), and its _S partner is the DataTable field
        /// bound to it, so changing that column order shifts every constant.
        /// </summary>
        private const int CCol_Index = 0;
        private const string CCol_Index_S = "CCol_Index";
        private const int CCol_DBID = 1;
        private const string CCol_DBID_S = "ID";
        private const int CCol_ChlName = 2;
        private const string CCol_ChlName_S = "ChlCaption";
        private const int CCol_KSDate = 3;
        private const string CCol_KSDate_S = "KSDate";
        private const int CCol_File = 4;
        private const string CCol_File_S = "sDataFile";
        private const int CCol_DH = 5;
        private const string CCol_DH_S = "DH";

        public FormHistory()
        {
            InitializeComponent();

            this.Width = 1280;
            this.Height = 748;

            // The designer marks gtvCol5 visible; this line hides it again, so the constructor
            // decides what is shown.
            this.gtvList.Columns[CCol_DH].Visible = false;   // 隐藏自动编号列
            this.gtvList.Columns[CCol_KSDate].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gtvList.Columns[CCol_KSDate].DisplayFormat.FormatString = "G";

            this.gtvList.Columns[CCol_File].Width = 600;
        }
        #endregion 构造

        #region 操作
        private void FormHistory_Load(object sender, EventArgs e)
        {
            // Index 0 is the "all" mode, so the first search has no date filter. The purge runs
            // before DoSearch so that removed records never reach the grid.
            this.cbbTJ2_DateFS.SelectedIndex = 0;

            ClearInvalidData();  // 清除过期数据
            DoChangeDataFS();
            DoSearch(); // 查询全部数据
        }

        #region 列表
        /// <summary>
        /// grdList.DataSource 转换为 DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataSource()
        {
            // Before InitList has run, DataSource is not a DataTable, so this returns null and
            // GetDataRow would throw.
            if (grdList.DataSource is DataTable)
                return grdList.DataSource as DataTable;
            return null;
        }

        /// <summary>
        /// 获取指定行Object
        /// </summary>
        /// <param name="ARowIndex">从0开始序号</param>
        /// <returns></returns>
        private DataRow GetDataRow(int ARowIndex)
        {
            // ARowIndex is a DataTable row index, not a visible grid row, so view sorting does not
            // matter; -1 throws.
            return this.GetDataSource().Rows[ARowIndex];
        }

        /// <summary>
        /// 获取选中行Object
        /// </summary>
        /// <returns></returns>
        private DataRow GetDataRowSelected()
        {
            // GetSelectedIndex gives -1 on an empty grid, which is why every caller checks IsEmpty
            // first.
            int i = this.GetSelectedIndex();
            return this.GetDataRow(i);
        }

        /// <summary>
        /// 数据是否为空
        /// </summary>
        /// <returns></returns>
        private bool IsEmpty()
        {
            return this.gtvList.RowCount == 0;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitList(DataTable dt)
        {
            // Only the ID, channel, DH, date and file columns get a FieldName; the CCol_Index
            // column stays unbound.
            gtvList.Columns[CCol_DBID].FieldName = CCol_DBID_S;
            gtvList.Columns[CCol_ChlName].FieldName = CCol_ChlName_S;
            gtvList.Columns[CCol_DH].FieldName = CCol_DH_S;
            gtvList.Columns[CCol_KSDate].FieldName = CCol_KSDate_S;
            gtvList.Columns[CCol_File].FieldName = CCol_File_S;

            grdList.DataSource = dt;
        }
        #endregion 列表

        #region 数据
        /// <summary>
        /// 清除过期数据，
        /// 仅剩余 AfxAppConfig.DataSaveDay 天数据
        /// </summary>
        private void ClearInvalidData()
        {
            try
            {
                // The cutoff is now minus (DataSaveDay - 1) days. For example, with DataSaveDay =
                // 7 and the time now being day 10 at 14:00, the cutoff is day 4 at 14:00, and
                // every record started at or before it is removed.
                DateTime d = DateTime.Now.AddDays(1- AfxAppConfig.DataSaveDay);
                // Despite its name this is a full select, and the delete below repeats the same
                // cutoff literal, so both statements match the same rows.
                string whereDate = "select * from Work where KSDate<=" + TDmDB.QuotedStr(PublicSys.FormatDateTime(d, "yyyy-MM-dd HH:mm:ss"));

                // 清楚本地文件
                DataTable dt = GPub_DBWork.OpenQrySQLDataTable(whereDate);
                // Files go first, while their paths can still be read from the rows. Any exception
                // ends the purge silently, and then the row delete below does not run.
                foreach (DataRow dr in dt.Rows)
                {
                    string s = this.GetDataFileName(dr);
                    if (File.Exists(s))
                    {
                        File.Delete(s);
                    }
                }
                // 清楚记录
                GPub_DBWork.ExecSQL("delete from Work where KSDate<=" + TDmDB.QuotedStr(PublicSys.FormatDateTime(d, "yyyy-MM-dd HH:mm:ss")));
            }
            catch {  } 
        }

        /// <summary>
        /// 获取数据文件名
        /// </summary>
        /// <param name="Adr"></param>
        private string GetDataFileName(DataRow Adr)
        {
            // Convert.ToString turns a DBNull path into an empty string, and File.Exists then
            // reports false for it.
            return Convert.ToString(Adr[CCol_File_S]);
        }

        #endregion 数据

        /// <summary>
        /// GetFocusedDataSourceRowIndex maps the focused view row back to its DataTable row; -1
        /// means the grid is empty.
        /// </summary>
        private int GetSelectedIndex()
        {
            int index = -1;
            if (!IsEmpty())
            {
                index = this.gtvList.GetFocusedDataSourceRowIndex();
            }
            return index;
        }

        /// <summary>
        /// "where 1=1" lets each optional filter be appended with a leading "and".
        /// </summary>
        private void DoSearch()
        {
            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("select * from Work ");
            sSQL.Append("where 1=1 ");

            // 查询时间段
            if (this.cbbTJ2_DateFS.SelectedIndex > 0)
            {
                sSQL.Append("and (KSDate Between");
                sSQL.Append(TDmDB.QuotedStr(PublicSys.FormatDateTime(this.edtTJ2_Date1.DateTime, "yyyy-MM-dd HH:mm:ss")));
                sSQL.Append(" and ");
                sSQL.Append(TDmDB.QuotedStr(PublicSys.FormatDateTime(this.edtTJ2_Date2.DateTime, "yyyy-MM-dd HH:mm:ss")));
                sSQL.Append(")");
            }

            // 查询通道
            string chlname = this.edtTJ1Chl.Text.Trim();
            // The channel text is matched as a substring; blank text adds no filter.
            if (chlname != "")
            {
                sSQL.Append(" and ChlCaption like "); sSQL.Append(TDmDB.QuotedStr("%" + chlname + "%"));
            }
            // Newest records come first.
            sSQL.Append(" order by KSDate desc");

            // 查询记录
            DataTable dt = GPub_DBWork.OpenQrySQLDataTable(sSQL.ToString());

            this.InitList(dt);
        }

        /// <summary>
        /// Fills the date editors from the mode index, and enables them only when a date filter
        /// applies (index above 0). The end date is exclusive midnight for modes 1 and 2.
        /// </summary>
        private void DoChangeDataFS()
        {
            DateTime nowD = DateTime.Now.Date;
            DateTime fromDate = nowD;
            DateTime toDate = nowD.AddDays(1);
            this.edtTJ2_Date1.Enabled = this.cbbTJ2_DateFS.SelectedIndex > 0;
            this.edtTJ2_Date2.Enabled = this.cbbTJ2_DateFS.SelectedIndex > 0;

            switch (this.cbbTJ2_DateFS.SelectedIndex)
            {
                // Yesterday: both bounds move back one day from the today-to-tomorrow default.
                case 2:
                    fromDate = fromDate.AddDays(-1);
                    toDate = toDate.AddDays(-1);
                    break;
                // On day 15, AddDays(-14) gives the 1st of this month, and the end becomes the 1st
                // of next month.
                case 3:
                    fromDate = fromDate.AddDays(-nowD.Day + 1);
                    toDate = fromDate.AddMonths(1);
                    break;
                // The start is January 1; the end is tomorrow plus one year, not next January 1.
                case 4:
                    fromDate = new DateTime(nowD.Year, 1, 1);
                    toDate = toDate.AddYears(1);
                    break;
            }

            this.edtTJ2_Date1.DateTime = fromDate;
            this.edtTJ2_Date2.DateTime = toDate;
        }

        /// <summary>
        /// Opens the focused record's data file through the shared application loader.
        /// </summary>
        private void DoItemOpenData()
        {
            if (this.IsEmpty())
                return;

            DataRow dr = GetDataRowSelected();
            G_AppGlobal.LoadCapDataFile(this.GetDataFileName(dr));
        }
        #endregion 操作

        #region 事件
        #region 菜单
        private void mID_OpenData_Click(object sender, EventArgs e)
        {
            DoItemOpenData();
        }

        /// <summary>
        /// The list is searched again even if the delete failed, because exceptions are swallowed.
        /// The file is removed before its row, and the row is found by the integer ID column.
        /// </summary>
        private void mID_Delete_Click(object sender, EventArgs e)
        {
            if (IsEmpty())
                return;
            if (!PublicSys.ConfirmMsg("删除数据将不可恢复，确定删除?"))
                return;

            // 删除文件
            DataRow dr = this.GetDataRowSelected();
            try
            {
                string fileName = GetDataFileName(dr);
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                int id = Convert.ToInt32(dr[CCol_DBID_S]);
                GPub_DBWork.ExecSQL("delete from Work where id=" + id.ToString());
            }
            catch { }
            DoSearch(); // 重新查询
        }
        #endregion 菜单

        #region  查询
        /// <summary>
        /// Loads a file picked in the open dialog instead of one from the list, and returns without
        /// loading when the dialog reports false.
        /// </summary>
        private void btnOpenOnhterFile_Click(object sender, EventArgs e)
        {
            string fileName;
            if (!TNDATFile.ShowOpenDlg_ndat(out fileName))
                return;

            // 显示数据
            G_AppGlobal.LoadCapDataFile(fileName);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion 查询 日期设置



        /// <summary>
        /// Changing the mode only resets the date range; the search waits for the button or Enter.
        /// </summary>
        private void cbbTJ2_DateFS_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoChangeDataFS();
        }
        /// <summary>
        /// 搜索内容，键盘回车执行搜索
        /// </summary>
        private void edtTJ1Chl_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is also wired to both date editors and the mode combo, so Enter in any
            // filter field runs the search.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                DoSearch();
            }
        }

        #region 历史数据列表 双击打开
        /// <summary>
        /// A double-click opens the focused record, just like the context menu item.
        /// </summary>
        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            DoItemOpenData();
        }
        #endregion 历史数据列表 双击打开
        #endregion 事件

        #region 界面
        /// <summary>
        /// The designer's container holds pmList; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlTJ;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.PanelControl pnlTJBtn;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnOpenOnhterFile;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.GroupControl grpTJ2;
        private System.Windows.Forms.Label lblTJ2_2;
        private System.Windows.Forms.Label lblTJ2_1;
        private DevExpress.XtraEditors.DateEdit edtTJ2_Date2;
        private DevExpress.XtraEditors.DateEdit edtTJ2_Date1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTJ2_DateFS;
        private DevExpress.XtraEditors.GroupControl grpTJ1;
        private DevExpress.XtraEditors.TextEdit edtTJ1Chl;
        private DevExpress.XtraEditors.PanelControl pnlTJTitle;
        private System.Windows.Forms.Label lblTJTitle;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvColIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol4;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol5;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_OpenData;
        private System.Windows.Forms.ToolStripMenuItem mID_Delete;
        private DevExpress.XtraGrid.Columns.GridColumn gtvColID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The order passed to gtvList.Columns.AddRange here is
        /// what the CCol_ index constants depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTJ = new DevExpress.XtraEditors.PanelControl();
            this.pnlTJBtn = new DevExpress.XtraEditors.PanelControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenOnhterFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.grpTJ2 = new DevExpress.XtraEditors.GroupControl();
            this.lblTJ2_2 = new System.Windows.Forms.Label();
            this.lblTJ2_1 = new System.Windows.Forms.Label();
            this.edtTJ2_Date2 = new DevExpress.XtraEditors.DateEdit();
            this.edtTJ2_Date1 = new DevExpress.XtraEditors.DateEdit();
            this.cbbTJ2_DateFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpTJ1 = new DevExpress.XtraEditors.GroupControl();
            this.edtTJ1Chl = new DevExpress.XtraEditors.TextEdit();
            this.pnlTJTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblTJTitle = new System.Windows.Forms.Label();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_OpenData = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvColIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvColID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJ)).BeginInit();
            this.pnlTJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJBtn)).BeginInit();
            this.pnlTJBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ2)).BeginInit();
            this.grpTJ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTJ2_DateFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ1)).BeginInit();
            this.grpTJ1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ1Chl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJTitle)).BeginInit();
            this.pnlTJTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTJ
            // 
            this.pnlTJ.Controls.Add(this.pnlTJBtn);
            this.pnlTJ.Controls.Add(this.grpTJ2);
            this.pnlTJ.Controls.Add(this.grpTJ1);
            this.pnlTJ.Controls.Add(this.pnlTJTitle);
            this.pnlTJ.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTJ.Location = new System.Drawing.Point(0, 0);
            this.pnlTJ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTJ.Name = "pnlTJ";
            this.pnlTJ.Size = new System.Drawing.Size(175, 600);
            this.pnlTJ.TabIndex = 0;
            // 
            // pnlTJBtn
            // 
            this.pnlTJBtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTJBtn.Controls.Add(this.btnExit);
            this.pnlTJBtn.Controls.Add(this.btnOpenOnhterFile);
            this.pnlTJBtn.Controls.Add(this.btnSearch);
            this.pnlTJBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTJBtn.Location = new System.Drawing.Point(2, 248);
            this.pnlTJBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTJBtn.Name = "pnlTJBtn";
            this.pnlTJBtn.Size = new System.Drawing.Size(171, 350);
            this.pnlTJBtn.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Location = new System.Drawing.Point(15, 318);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(140, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOpenOnhterFile
            // 
            this.btnOpenOnhterFile.Location = new System.Drawing.Point(15, 40);
            this.btnOpenOnhterFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenOnhterFile.Name = "btnOpenOnhterFile";
            this.btnOpenOnhterFile.Size = new System.Drawing.Size(140, 23);
            this.btnOpenOnhterFile.TabIndex = 1;
            this.btnOpenOnhterFile.Text = "打开外部文件";
            this.btnOpenOnhterFile.Click += new System.EventHandler(this.btnOpenOnhterFile_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(15, 13);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(140, 23);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grpTJ2
            // 
            this.grpTJ2.Controls.Add(this.lblTJ2_2);
            this.grpTJ2.Controls.Add(this.lblTJ2_1);
            this.grpTJ2.Controls.Add(this.edtTJ2_Date2);
            this.grpTJ2.Controls.Add(this.edtTJ2_Date1);
            this.grpTJ2.Controls.Add(this.cbbTJ2_DateFS);
            this.grpTJ2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTJ2.Location = new System.Drawing.Point(2, 91);
            this.grpTJ2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTJ2.Name = "grpTJ2";
            this.grpTJ2.Size = new System.Drawing.Size(171, 157);
            this.grpTJ2.TabIndex = 2;
            this.grpTJ2.Text = "日期时间";
            // 
            // lblTJ2_2
            // 
            this.lblTJ2_2.AutoSize = true;
            this.lblTJ2_2.Location = new System.Drawing.Point(10, 81);
            this.lblTJ2_2.Name = "lblTJ2_2";
            this.lblTJ2_2.Size = new System.Drawing.Size(19, 14);
            this.lblTJ2_2.TabIndex = 4;
            this.lblTJ2_2.Text = "至";
            // 
            // lblTJ2_1
            // 
            this.lblTJ2_1.AutoSize = true;
            this.lblTJ2_1.Location = new System.Drawing.Point(10, 54);
            this.lblTJ2_1.Name = "lblTJ2_1";
            this.lblTJ2_1.Size = new System.Drawing.Size(19, 14);
            this.lblTJ2_1.TabIndex = 3;
            this.lblTJ2_1.Text = "从";
            // 
            // edtTJ2_Date2
            // 
            this.edtTJ2_Date2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTJ2_Date2.EditValue = null;
            this.edtTJ2_Date2.Location = new System.Drawing.Point(30, 78);
            this.edtTJ2_Date2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtTJ2_Date2.Name = "edtTJ2_Date2";
            this.edtTJ2_Date2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtTJ2_Date2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtTJ2_Date2.Size = new System.Drawing.Size(136, 20);
            this.edtTJ2_Date2.TabIndex = 2;
            this.edtTJ2_Date2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // edtTJ2_Date1
            // 
            this.edtTJ2_Date1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTJ2_Date1.EditValue = null;
            this.edtTJ2_Date1.Location = new System.Drawing.Point(30, 51);
            this.edtTJ2_Date1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtTJ2_Date1.Name = "edtTJ2_Date1";
            this.edtTJ2_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtTJ2_Date1.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.edtTJ2_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtTJ2_Date1.Size = new System.Drawing.Size(136, 20);
            this.edtTJ2_Date1.TabIndex = 1;
            this.edtTJ2_Date1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // cbbTJ2_DateFS
            // 
            this.cbbTJ2_DateFS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbTJ2_DateFS.Location = new System.Drawing.Point(30, 24);
            this.cbbTJ2_DateFS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbTJ2_DateFS.Name = "cbbTJ2_DateFS";
            this.cbbTJ2_DateFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbTJ2_DateFS.Properties.Items.AddRange(new object[] {
            "全部",
            "当天",
            "昨天",
            "当月",
            "当年"});
            this.cbbTJ2_DateFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbTJ2_DateFS.Size = new System.Drawing.Size(136, 20);
            this.cbbTJ2_DateFS.TabIndex = 0;
            this.cbbTJ2_DateFS.SelectedIndexChanged += new System.EventHandler(this.cbbTJ2_DateFS_SelectedIndexChanged);
            this.cbbTJ2_DateFS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // grpTJ1
            // 
            this.grpTJ1.Controls.Add(this.edtTJ1Chl);
            this.grpTJ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTJ1.Location = new System.Drawing.Point(2, 24);
            this.grpTJ1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTJ1.Name = "grpTJ1";
            this.grpTJ1.Size = new System.Drawing.Size(171, 67);
            this.grpTJ1.TabIndex = 1;
            this.grpTJ1.Text = "通道";
            // 
            // edtTJ1Chl
            // 
            this.edtTJ1Chl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTJ1Chl.Location = new System.Drawing.Point(9, 22);
            this.edtTJ1Chl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edtTJ1Chl.Name = "edtTJ1Chl";
            this.edtTJ1Chl.Size = new System.Drawing.Size(157, 20);
            this.edtTJ1Chl.TabIndex = 0;
            this.edtTJ1Chl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // pnlTJTitle
            // 
            this.pnlTJTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTJTitle.Controls.Add(this.lblTJTitle);
            this.pnlTJTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTJTitle.Location = new System.Drawing.Point(2, 2);
            this.pnlTJTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlTJTitle.Name = "pnlTJTitle";
            this.pnlTJTitle.Size = new System.Drawing.Size(171, 22);
            this.pnlTJTitle.TabIndex = 0;
            // 
            // lblTJTitle
            // 
            this.lblTJTitle.BackColor = System.Drawing.Color.Silver;
            this.lblTJTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTJTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTJTitle.Name = "lblTJTitle";
            this.lblTJTitle.Size = new System.Drawing.Size(171, 22);
            this.lblTJTitle.TabIndex = 0;
            this.lblTJTitle.Text = "查询条件";
            this.lblTJTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.grdList);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(175, 0);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(811, 600);
            this.pnlWork.TabIndex = 1;
            // 
            // grdList
            // 
            this.grdList.ContextMenuStrip = this.pmList;
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Location = new System.Drawing.Point(2, 2);
            this.grdList.MainView = this.gtvList;
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(807, 596);
            this.grdList.TabIndex = 2;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_OpenData,
            this.mID_Delete});
            this.pmList.Name = "pmList";
            this.pmList.Size = new System.Drawing.Size(125, 48);
            // 
            // mID_OpenData
            // 
            this.mID_OpenData.Name = "mID_OpenData";
            this.mID_OpenData.Size = new System.Drawing.Size(124, 22);
            this.mID_OpenData.Text = "通道数据";
            this.mID_OpenData.Click += new System.EventHandler(this.mID_OpenData_Click);
            // 
            // mID_Delete
            // 
            this.mID_Delete.Name = "mID_Delete";
            this.mID_Delete.Size = new System.Drawing.Size(124, 22);
            this.mID_Delete.Text = "删除";
            this.mID_Delete.Click += new System.EventHandler(this.mID_Delete_Click);
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvColIndex,
            this.gtvColID,
            this.gtvCol2,
            this.gtvCol3,
            this.gtvCol4,
            this.gtvCol5});
            this.gtvList.DetailHeight = 258;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsBehavior.Editable = false;
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.DoubleClick += new System.EventHandler(this.gtvList_DoubleClick);
            // 
            // gtvColIndex
            // 
            this.gtvColIndex.Caption = "index";
            this.gtvColIndex.MinWidth = 17;
            this.gtvColIndex.Name = "gtvColIndex";
            this.gtvColIndex.Width = 66;
            // 
            // gtvColID
            // 
            this.gtvColID.Caption = "DBID";
            this.gtvColID.MinWidth = 17;
            this.gtvColID.Name = "gtvColID";
            this.gtvColID.Width = 66;
            // 
            // gtvCol2
            // 
            this.gtvCol2.Caption = "通道";
            this.gtvCol2.MinWidth = 17;
            this.gtvCol2.Name = "gtvCol2";
            this.gtvCol2.Visible = true;
            this.gtvCol2.VisibleIndex = 0;
            this.gtvCol2.Width = 105;
            // 
            // gtvCol3
            // 
            this.gtvCol3.Caption = "开始时间";
            this.gtvCol3.MinWidth = 17;
            this.gtvCol3.Name = "gtvCol3";
            this.gtvCol3.Visible = true;
            this.gtvCol3.VisibleIndex = 1;
            this.gtvCol3.Width = 140;
            // 
            // gtvCol4
            // 
            this.gtvCol4.Caption = "文件";
            this.gtvCol4.MinWidth = 17;
            this.gtvCol4.Name = "gtvCol4";
            this.gtvCol4.Visible = true;
            this.gtvCol4.VisibleIndex = 2;
            this.gtvCol4.Width = 350;
            // 
            // gtvCol5
            // 
            this.gtvCol5.Caption = "自动编号";
            this.gtvCol5.MinWidth = 17;
            this.gtvCol5.Name = "gtvCol5";
            this.gtvCol5.Visible = true;
            this.gtvCol5.VisibleIndex = 3;
            this.gtvCol5.Width = 131;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FormHistory
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(986, 600);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlTJ);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormHistory";
            this.Text = "历史数据";
            this.Load += new System.EventHandler(this.FormHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJ)).EndInit();
            this.pnlTJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJBtn)).EndInit();
            this.pnlTJBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ2)).EndInit();
            this.grpTJ2.ResumeLayout(false);
            this.grpTJ2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTJ2_DateFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ1)).EndInit();
            this.grpTJ1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ1Chl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJTitle)).EndInit();
            this.pnlTJTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion 界面
    }
}
