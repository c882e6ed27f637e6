/*
 * Shows a list of channel pages as read-only rows in a DevExpress grid hosted in a user control.
 * The constructor builds a DataTable whose columns are bound by position to the designer's grid
 * columns, then applies captions, widths and alignment and makes a fixed subset visible. InitList
 * must run first: it stores the TChlPageList and creates one row per page, tagged with the page's
 * list index. RefrashList then copies each page's port, name, mode, V/A/P/R readings, state and
 * six run-info lines into its row. Focus changes map a row back through that stored index to raise
 * OnMySelectedItem, and custom drawing colours the ON cell from the page and paints the state text
 * red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CPub;
using N6148.Host;

namespace N6148.UIHost
{
    /// <summary>
    /// 1、　嵌入列表控件
    /// </summary>
    internal class FrameHostListView : UserControl
    {
        private IContainer components;

        private GridControl grdList;
        private GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList0;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn grdList4;
        private DevExpress.XtraGrid.Columns.GridColumn grdList5;
        private DevExpress.XtraGrid.Columns.GridColumn grdList6;
        private DevExpress.XtraGrid.Columns.GridColumn grdList7;
        private DevExpress.XtraGrid.Columns.GridColumn grdList9;
        private DevExpress.XtraGrid.Columns.GridColumn grdList16;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdList10;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn grdList8;
        private DevExpress.XtraGrid.Columns.GridColumn grdList11;
        private DevExpress.XtraGrid.Columns.GridColumn grdList12;
        private DevExpress.XtraGrid.Columns.GridColumn grdList13;
        private DevExpress.XtraGrid.Columns.GridColumn grdList14;
        private DevExpress.XtraGrid.Columns.GridColumn grdList15;
        private DevExpress.XtraGrid.Columns.GridColumn grdList17;
        private DevExpress.XtraGrid.Columns.GridColumn grdList18;
        private DevExpress.XtraGrid.Columns.GridColumn grdList19;
        private DevExpress.XtraGrid.Columns.GridColumn grdList20;

        /// <summary>
        /// Column keys, used both as DataTable column names and as the grid columns' FieldName
        /// values.
        /// </summary>
        const string CCol_Index = "CCol_Index";
        const string CCol_ON = "CCol_ON";
        const string CCol_PortName = "CCol_PortName";
        const string CCol_ChlName = "CCol_ChlName";
        const string CCol_FunMode = "CCol_FunMode";
        const string CCol_V = "CCol_V";
        const string CCol_A = "CCol_A";
        const string CCol_P = "CCol_P";
        const string CCol_R = "CCol_R";
        const string CCol_ZTExp = "CCol_ZTExp";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_ZHRet = "CCol_ZHRet";
        const string CCol_ZHRet2 = "CCol_ZHRet2";
        const string CCol_ZHRet3 = "CCol_ZHRet3";
        const string CCol_ZHRet4 = "CCol_ZHRet4";
        const string CCol_ZHRet5 = "CCol_ZHRet5";
        const string CCol_ZHRet6 = "CCol_ZHRet6";
        const string CCol_DataFile = "CCol_DataFile";

        /// <summary>
        /// Positions of the same columns. They must match the order of the Add calls in
        /// InitDataSource and the order of gtvList.Columns in InitializeComponent, because columns
        /// are bound, captioned and custom-drawn by these numbers.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_ON_n = 1;
        const int CCol_PortName_n = 2;
        const int CCol_ChlName_n = 3;
        const int CCol_FunMode_n = 4;
        const int CCol_V_n = 5;
        const int CCol_A_n = 6;
        const int CCol_P_n = 7;
        const int CCol_R_n = 8;
        const int CCol_ZTExp_n = 9;
        const int CCol_OnTime_n = 10;
        const int CCol_ZHRet_n = 11;
        const int CCol_ZHRet2_n = 12;
        const int CCol_ZHRet3_n = 13;
        const int CCol_ZHRet4_n = 14;
        const int CCol_ZHRet5_n = 15;
        const int CCol_ZHRet6_n = 16;
        const int CCol_DataFile_n = 17;

        /// <summary>
        /// Set by InitList. Row i of the table corresponds to FChlList[i], and the refresh, focus
        /// and draw code index into it.
        /// </summary>
        private TChlPageList FChlList;

        /// <summary>
        /// Raised with the page of the newly focused row, and only when there is a subscriber.
        /// </summary>
        public event EventHVSelectedItem OnMySelectedItem;

        public FrameHostListView()
        {
            InitializeComponent();
            InitDataSource();
            // Must come after InitDataSource, because the column is found by the field name that
            // method assigns.
            VisibleColumnPortName = false;
        }

        public bool VisibleColumnPortName
        {
            get { return gtvList.Columns[CCol_PortName].Visible; }
            set { gtvList.Columns[CCol_PortName].Visible = value; }
        }

        void InitDataSource()
        {
            // Hides every grid column and blocks editing. _SetColumn below re-shows only the
            // captioned ones, so Index, OnTime, DataFile and the three extra grid columns 18–20
            // stay hidden.
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            DataTable ATable = new DataTable("ChlList");
            ATable.Columns.Add(CCol_Index, typeof(int));
            ATable.Columns.Add(CCol_ON, typeof(string));
            ATable.Columns.Add(CCol_PortName, typeof(string));
            ATable.Columns.Add(CCol_ChlName, typeof(string));
            ATable.Columns.Add(CCol_FunMode, typeof(string));
            ATable.Columns.Add(CCol_V, typeof(string));
            ATable.Columns.Add(CCol_A, typeof(string));
            ATable.Columns.Add(CCol_P, typeof(string));
            ATable.Columns.Add(CCol_R, typeof(string));
            ATable.Columns.Add(CCol_ZTExp, typeof(string));
            ATable.Columns.Add(CCol_OnTime, typeof(string));
            ATable.Columns.Add(CCol_ZHRet, typeof(string));
            ATable.Columns.Add(CCol_ZHRet2, typeof(string));
            ATable.Columns.Add(CCol_ZHRet3, typeof(string));
            ATable.Columns.Add(CCol_ZHRet4, typeof(string));
            ATable.Columns.Add(CCol_ZHRet5, typeof(string));
            ATable.Columns.Add(CCol_ZHRet6, typeof(string));
            ATable.Columns.Add(CCol_DataFile, typeof(string));
            // Binds by position: table column i feeds grid column i. The grid has 21 columns and
            // the table has 18, so columns 18–20 get no field.
            for (int i = 0; i < ATable.Columns.Count; i++)
            {
                DataColumn ACol =ATable.Columns[i];
                gtvList.Columns[i].FieldName = ACol.ColumnName;
            }
            this.grdList.DataSource = ATable;

            // Each call sets a caption, a width and visibility. The ZHRet captions start blank and
            // can be replaced later through PutHeadStr.
            _SetColumn(CCol_ON_n, "ON", 40);
            _SetColumn(CCol_PortName_n, "通信端口", 100);
            _SetColumn(CCol_ChlName_n, "通道名称", 90);
            _SetColumn(CCol_FunMode_n, "功能模式", 90);
            _SetColumn(CCol_V_n, "电压"+ TAppPublic.GetVDW(true), 90);
            _SetColumn(CCol_A_n, "电流"+ TAppPublic.GetADW(true), 90);
            _SetColumn(CCol_P_n, "功率"+TAppPublic.GetPDW(true), 90);
            _SetColumn(CCol_R_n, "电阻" + TAppPublic.GetRDW(true), 80);
            _SetColumn(CCol_ZTExp_n, "状态", 80);
            _SetColumn(CCol_ZHRet_n, "运行信息", 80);
            _SetColumn(CCol_ZHRet2_n, " ", 80);
            _SetColumn(CCol_ZHRet3_n, " ", 80);
            _SetColumn(CCol_ZHRet4_n, " ", 80);
            _SetColumn(CCol_ZHRet5_n, " ", 80);
            _SetColumn(CCol_ZHRet6_n, " ", 80);

            //电压、电流、功率、电阻列对齐
            _SetAlign(CCol_V_n, 2);
            _SetAlign(CCol_A_n, 2);
            _SetAlign(CCol_P_n, 2);
            _SetAlign(CCol_R_n, 2);

            // These helper calls run only after DataSource is assigned and the columns are
            // configured.
            TAppDevExpress.DisabledGridSort(this.gtvList);
            TAppDevExpress.PutEvenRowColor(this.gtvList);
        }
        /// <summary>
        /// A negative width, the default, leaves the designer width unchanged. Every call also
        /// makes the column visible.
        /// </summary>
        void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0) gtvList.Columns[AColIndex].Width = AWidth;
            gtvList.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// Values other than 1 and 2 leave the alignment untouched. The designer already sets
        /// UseTextOptions on the V/A/P/R columns, so the Far setting takes effect there.
        /// </summary>
        void _SetAlign(int AColIndex, int AFX =0)
        {
            if (AFX == 1)
                gtvList.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            else if (AFX == 2)
                gtvList.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            //1Center居中，  2Far靠结束位置

        }

        /// <summary>
        /// Returns null when the grid is bound to something other than a DataTable, or to nothing.
        /// </summary>
        DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
                return (DataTable)grdList.DataSource;
                 return null;
        }
        /// <summary>
        /// Rebuilds the rows from scratch, one per page. Only the index and blank texts are filled
        /// here; the readings appear after RefrashList. An empty list leaves the grid with no rows.
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            this.FChlList = AList;
            DataTable ATable = GetDataSource();
            ATable.Rows.Clear();
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage APage = AList[i];
                DataRow ARow = ATable.NewRow();
                // The stored index, not the row handle, is what the focus and draw handlers use to
                // find the page.
                ARow[CCol_Index] = i;
                ARow[CCol_ON] = "";
                ARow[CCol_PortName] = "";
                ARow[CCol_ChlName] = "";
                ATable.Rows.Add(ARow);
            }

        }

        /// <summary>
        /// Updates every row in place from its page. The table's row count, set by InitList,
        /// decides how many pages are read.
        /// </summary>
        public void RefrashList()
        {
            // Suspends grid repainting while cells change. The finally block resumes it even after
            // the early return or an exception.
            this.grdList.BeginUpdate();
            try
            {
                DataTable ATable = GetDataSource();
                if (ATable == null) return;
                for (int i = 0; i < ATable.Rows.Count; i++)
                {
                    // Row i is paired with page i, so rows must stay in the order InitList created
                    // them.
                    TChlPage APage = FChlList[i];
                    DataRow ARow = ATable.Rows[i];
                    ARow[CCol_PortName] = APage.HostChl.PortName;
                    ARow[CCol_ChlName] =APage.DevID.GetCaption() ;
                    ARow[CCol_FunMode] = APage.DTModeFunc();
                    ARow[CCol_V] = APage.DTVValue(false);
                    ARow[CCol_A] = APage.DTAValue(false);
                    ARow[CCol_P] =APage.DTPValue(false);
                    ARow[CCol_R] =APage.DTRValue(false);
                    ARow[CCol_ZTExp] = APage.DTDevState();
                    // DTRetToLine(n) fills the nth run-info column. For example, n = 3 goes to
                    // CCol_ZHRet4 at position 14.
                    ARow[CCol_ZHRet] =APage.DTRetToLine(0, false);
                    ARow[CCol_ZHRet2] = APage.DTRetToLine(1, false);
                    ARow[CCol_ZHRet3] = APage.DTRetToLine(2, false);
                    ARow[CCol_ZHRet4] = APage.DTRetToLine(3, false);
                    ARow[CCol_ZHRet5] = APage.DTRetToLine(4, false);
                    ARow[CCol_ZHRet6] = APage.DTRetToLine(5, false);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
            }

        }

        /// <summary>
        /// The given menu is attached to the whole grid control, not to single rows.
        /// </summary>
        public void SetPopMenus(ContextMenuStrip AObj)
        {
            this.grdList.ContextMenuStrip = AObj;
        }


        /// <summary>
        /// Ignores senders that are not a GridView and invalid handles, such as when no row is
        /// focused. Otherwise it reads the stored CCol_Index to look up the page.
        /// </summary>
        private void gtvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            TChlPage APage = null;
            GridView gv = sender as GridView;
            if (gv == null) return;
            if (!gv.IsValidRowHandle(e.FocusedRowHandle)) return;
            int rowNo = Convert.ToInt32(gv.GetRowCellValue(
                    e.FocusedRowHandle, CCol_Index));    //得到当前选中的行号

            // The page lookup happens only when someone listens, so an unsubscribed control never
            // touches FChlList here.
            if (OnMySelectedItem != null)
            {
                APage = FChlList[rowNo];
                OnMySelectedItem(this, new HVSelectedItemArgs(APage));
            }
        }

        /// <summary>
        /// Runs for every painted cell. Only the ON and state columns are changed, matched by their
        /// absolute column position.
        /// </summary>
        private void gtvList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView gv = sender as GridView;
            if (gv == null) return;
            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                // The page is located through the row's stored index, so the colour follows the
                // page even if display order differs.
                int ChlUIndex = Convert.ToInt32(gv.GetRowCellValue(
                          e.RowHandle, CCol_Index));
                var BackColor = new Color(); var msg = "";
                 // The page decides the ON cell's background colour through an out parameter.
                 this.FChlList[ChlUIndex].DTOnColor(out BackColor, out msg);
                e.Appearance.BackColor = BackColor;
            }
            else if (e.Column.AbsoluteIndex == CCol_ZTExp_n)
            {  //状态列
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// AIndex counts from the first run-info column. For example, AIndex 0 renames CCol_ZHRet
        /// (position 11) and AIndex 5 renames CCol_ZHRet6 (position 16).
        /// </summary>
        public void PutHeadStr(int AIndex,string AText)
        {
            if (string.IsNullOrEmpty(AText))
            {
                gtvList.Columns[CCol_ZHRet_n + AIndex].Caption = " ";//空字符不支持
                return;
            }
            gtvList.Columns[CCol_ZHRet_n+ AIndex].Caption = AText;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and its 21 columns in the order the _n constants assume, and turns off
        /// editing, sorting, filtering, grouping, column moving and the column menus. The captions
        /// and visibility set here are overridden by InitDataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(1027, 505);
            this.grdList.TabIndex = 1;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Appearance.HeaderPanel.FontSizeDelta = 1;
            this.gtvList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gtvList.Appearance.Row.FontSizeDelta = 1;
            this.gtvList.Appearance.Row.Options.UseFont = true;
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList0,
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.grdList4,
            this.grdList5,
            this.grdList6,
            this.grdList7,
            this.grdList8,
            this.grdList9,
            this.grdList10,
            this.grdList11,
            this.grdList12,
            this.grdList13,
            this.grdList14,
            this.grdList15,
            this.grdList16,
            this.grdList17,
            this.grdList18,
            this.grdList19,
            this.grdList20});
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsBehavior.Editable = false;
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gtvList_CustomDrawCell);
            this.gtvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gtvList_FocusedRowChanged);
            // 
            // gtvList0
            // 
            this.gtvList0.Caption = "gridColumn1";
            this.gtvList0.Name = "gtvList0";
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = " ";
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 80;
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = " ";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 80;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = " ";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 80;
            // 
            // grdList4
            // 
            this.grdList4.AppearanceCell.Options.UseTextOptions = true;
            this.grdList4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdList4.Caption = " ";
            this.grdList4.Name = "grdList4";
            this.grdList4.Visible = true;
            this.grdList4.VisibleIndex = 3;
            this.grdList4.Width = 80;
            // 
            // grdList5
            // 
            this.grdList5.AppearanceCell.Options.UseTextOptions = true;
            this.grdList5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList5.Caption = " ";
            this.grdList5.Name = "grdList5";
            this.grdList5.Visible = true;
            this.grdList5.VisibleIndex = 4;
            this.grdList5.Width = 80;
            // 
            // grdList6
            // 
            this.grdList6.AppearanceCell.Options.UseTextOptions = true;
            this.grdList6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList6.Caption = " ";
            this.grdList6.Name = "grdList6";
            this.grdList6.Visible = true;
            this.grdList6.VisibleIndex = 5;
            this.grdList6.Width = 80;
            // 
            // grdList7
            // 
            this.grdList7.AppearanceCell.Options.UseTextOptions = true;
            this.grdList7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList7.Caption = " ";
            this.grdList7.Name = "grdList7";
            this.grdList7.Visible = true;
            this.grdList7.VisibleIndex = 6;
            this.grdList7.Width = 80;
            // 
            // grdList8
            // 
            this.grdList8.AppearanceCell.Options.UseTextOptions = true;
            this.grdList8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList8.Caption = " ";
            this.grdList8.Name = "grdList8";
            this.grdList8.Visible = true;
            this.grdList8.VisibleIndex = 7;
            this.grdList8.Width = 80;
            // 
            // grdList9
            // 
            this.grdList9.AppearanceCell.Options.UseTextOptions = true;
            this.grdList9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdList9.Caption = " ";
            this.grdList9.Name = "grdList9";
            this.grdList9.Visible = true;
            this.grdList9.VisibleIndex = 8;
            this.grdList9.Width = 80;
            // 
            // grdList10
            // 
            this.grdList10.Caption = " ";
            this.grdList10.Name = "grdList10";
            this.grdList10.Visible = true;
            this.grdList10.VisibleIndex = 9;
            this.grdList10.Width = 80;
            // 
            // grdList11
            // 
            this.grdList11.Caption = " ";
            this.grdList11.Name = "grdList11";
            this.grdList11.Visible = true;
            this.grdList11.VisibleIndex = 10;
            this.grdList11.Width = 80;
            // 
            // grdList12
            // 
            this.grdList12.Caption = " ";
            this.grdList12.Name = "grdList12";
            this.grdList12.Visible = true;
            this.grdList12.VisibleIndex = 11;
            this.grdList12.Width = 80;
            // 
            // grdList13
            // 
            this.grdList13.Caption = " ";
            this.grdList13.Name = "grdList13";
            this.grdList13.Visible = true;
            this.grdList13.VisibleIndex = 12;
            this.grdList13.Width = 80;
            // 
            // grdList14
            // 
            this.grdList14.Caption = " ";
            this.grdList14.Name = "grdList14";
            this.grdList14.Visible = true;
            this.grdList14.VisibleIndex = 13;
            this.grdList14.Width = 80;
            // 
            // grdList15
            // 
            this.grdList15.Caption = " ";
            this.grdList15.Name = "grdList15";
            this.grdList15.Visible = true;
            this.grdList15.VisibleIndex = 14;
            this.grdList15.Width = 80;
            // 
            // grdList16
            // 
            this.grdList16.Caption = " ";
            this.grdList16.Name = "grdList16";
            this.grdList16.Visible = true;
            this.grdList16.VisibleIndex = 15;
            this.grdList16.Width = 80;
            // 
            // grdList17
            // 
            this.grdList17.Caption = " ";
            this.grdList17.Name = "grdList17";
            this.grdList17.Visible = true;
            this.grdList17.VisibleIndex = 16;
            // 
            // grdList18
            // 
            this.grdList18.Caption = " ";
            this.grdList18.Name = "grdList18";
            this.grdList18.Visible = true;
            this.grdList18.VisibleIndex = 17;
            // 
            // grdList19
            // 
            this.grdList19.Caption = " ";
            this.grdList19.Name = "grdList19";
            this.grdList19.Visible = true;
            this.grdList19.VisibleIndex = 18;
            // 
            // grdList20
            // 
            this.grdList20.Caption = " ";
            this.grdList20.Name = "grdList20";
            this.grdList20.Visible = true;
            this.grdList20.VisibleIndex = 19;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FrameHostListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Name = "FrameHostListView";
            this.Size = new System.Drawing.Size(1027, 505);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
