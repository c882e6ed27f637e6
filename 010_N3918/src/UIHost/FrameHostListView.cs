/*
 * Shows one grid row for each channel page of a TChlPageList and keeps the row cells in step with
 * the pages' live values. InitList must run first: it builds an eleven-column DataTable, binds
 * each grid column to the table column at the same position, and adds one mostly blank row per
 * page. That row's index column holds the page's position in the list. RefrashList then overwrites
 * every row from the page at the same position. The focus-change and cell-drawing handlers look
 * the page up through the stored index, either raising OnMySelectedItem or colouring cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenveDor;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

using N3918.Host;
using CPub;

namespace N3918.UIHost
{
    /// <summary>
    /// 测试仪通道状态表格显示控制
    /// </summary>
    public partial class FrameHostListView : UserControl
    {
        /// <summary>
        /// The integer constants are positions both in the DataTable and in the grid's column
        /// collection, whose designer order matches. The string constants name columns that are
        /// looked up by field name.
        /// </summary>
        const int CCol_Index = 0;
        const string CCol_s_Index = "CCol_Index";
        const int CCol_Input = 1;
        const string CCol_s_Input = "CCol_Input";
        const int CCol_PortName = 2;
        const int CCol_ChlName = 3;
        const int CCol_FunMode = 4;
        const int CCol_V = 5;
        const int CCol_A = 6;
        const int CCol_P = 7;
        const int CCol_ZTExp = 8;
        const int CCol_ZHRet = 9;
        const int CCol_DataFile = 10;



        /// <summary>
        /// The list passed to InitList; rows point into it by position.
        /// </summary>
        private TChlPageList FChlList;

        public FrameHostListView()
        {
            InitializeComponent();
            // Grid column 2 is the port column, so the control starts with it hidden.
            VisibleColumnPortName = false;
        }

        public bool VisibleColumnPortName
        {
            get { return gtvList.Columns[2].Visible; }
            set { gtvList.Columns[2].Visible = value; }
        }

        /// <summary>
        /// Returns null until InitList has bound a table, so RefrashList does nothing before then.
        /// </summary>
        private DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
            {
                return (DataTable)this.grdList.DataSource;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 初始化通道状态表
        /// </summary>
        /// <param name="AList"></param>
        public void InitList(TChlPageList AList)
        {
            TChlPage lPage;
            FChlList = AList;
            DataTable lTable = new DataTable("ChlList");
            lTable.Columns.Add(CCol_s_Index, typeof(System.Int32));
            lTable.Columns.Add(CCol_s_Input, typeof(System.String));
            lTable.Columns.Add("CCol_PortName", typeof(System.String));
            lTable.Columns.Add("CCol_ChlName", typeof(System.String));
            lTable.Columns.Add("CCol_FunMode", typeof(System.String));
            lTable.Columns.Add("CCol_V", typeof(System.String));
            lTable.Columns.Add("CCol_A", typeof(System.String));
            lTable.Columns.Add("CCol_P", typeof(System.String));
            lTable.Columns.Add("CCol_ZTExp", typeof(System.String));
            lTable.Columns.Add("CCol_ZHRet", typeof(System.String));
            lTable.Columns.Add("CCol_DataFile", typeof(System.String));
            // Binding is by position: table column i feeds grid column i, e.g. "CCol_V" at 5 feeds
            // the voltage column. Reordering either side shifts every field.
            for (int i = 0; i < lTable.Columns.Count; i++)
            {
                DataColumn lCol = lTable.Columns[i];
                gtvList.Columns[i].FieldName = lCol.ColumnName;
            }
            for (int i = 0; i < AList.Count; i++)
            {
                lPage = AList[i];
                DataRow lNew = lTable.NewRow();
                // Stores the page's list position so the event handlers can find the page from a
                // row.
                lNew[CCol_Index] = i;
                lNew[CCol_Input] = "";
                lNew[CCol_PortName] = "";

                lNew[CCol_ChlName] = "";
                lTable.Rows.Add(lNew);
            }
            grdList.DataSource = lTable;
            // Unit suffixes from TAppPublic are appended to the captions, e.g. "电压" plus the
            // voltage unit text.
            gtvList.Columns[CCol_V].Caption = "电压" + TAppPublic.GetVDW(true);
            gtvList.Columns[CCol_A].Caption = "电流" + TAppPublic.GetADW(true);
            gtvList.Columns[CCol_P].Caption = "功率" + TAppPublic.GetPDW(true);
            // Mode, status and run-info columns stay bound and are refreshed, but are hidden.
            gtvList.Columns[CCol_FunMode].Visible = false; // 功能模式
            gtvList.Columns[CCol_ZTExp].Visible = false; // 状态
            gtvList.Columns[CCol_ZHRet].Visible = false; // 运行信息
        }

        /// <summary>
        /// 刷新测量值数据
        /// </summary>
        public void RefrashList()
        {
            TChlPage lChlPage;
            string lDataFile;
            // The finally block also ends the update when there is no table and the method returns
            // early.
            gtvList.BeginDataUpdate();
            try
            {
                DataTable lTable = GetDataSource();
                if (lTable == null) return;
                for (int i = 0; i < lTable.Rows.Count; i++)
                {
                    // Table row i is paired with list entry i, which depends on InitList having
                    // added the rows in list order.
                    lChlPage = (TChlPage)FChlList[i];
                    DataRow row = lTable.Rows[i];
                    row[CCol_PortName] = lChlPage.HostChl.PortName;
                    row[CCol_ChlName] = lChlPage.DevID.GetCaption();
                    row[CCol_FunMode] = lChlPage.DTModeFunc();
                    row[CCol_V] = lChlPage.DTVValue(false);
                    row[CCol_A] = lChlPage.DTAValue(false);
                    row[CCol_P] = lChlPage.DTPValue(false);
                    row[CCol_ZTExp] = lChlPage.DTDevState();
                    row[CCol_ZHRet] = lChlPage.DTRetToLine();
                    // The data file name is shown only while recording runs; otherwise the cell is
                    // blank.
                    if (lChlPage.RecordDAT.IsRun())
                    {
                        lDataFile = lChlPage.RecordDAT.DataFile;
                    }
                    else
                    {
                        lDataFile = "";
                    }
                    row[CCol_DataFile] = lDataFile;
                }
            }
            finally
            {
                gtvList.EndDataUpdate();
            }
        }


        // 置快捷菜单
        public void SetPopMenus(ContextMenuStrip AObj)
        {
            grdList.ContextMenuStrip = AObj;
        }

        public event EventHVSelectedItem OnMySelectedItem;

        private void gtvList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            TChlPage lPage = null;
            GridView lView = sender as GridView;
            if (lView == null) return;
            // Reads the page index from the row's index column, not from the row handle.
            int i = Convert.ToInt32(lView.GetRowCellValue(e.FocusedRowHandle, CCol_s_Index));
            // The page is looked up only when a handler is attached.
            if (OnMySelectedItem != null)
            {
                lPage = (TChlPage)FChlList[i];
                OnMySelectedItem(this, new HVSelectedItemArgs(lPage));
            }
        }

        private void gtvList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView lView = sender as GridView;
            if (lView == null) return;
            // The "ON" column's background colour comes from the page's DTOnColor; the text it
            // returns is not used here.
            if (e.Column.FieldName == CCol_s_Input)
            {
                int i = Convert.ToInt32(lView.GetRowCellValue(e.RowHandle, CCol_s_Index));
                TChlPage lPage = (TChlPage)FChlList[i];
                Color lColor;
                string lText;
                lPage.DTOnColor(out lColor, out lText);
                e.Appearance.BackColor = lColor;
            }
            else if (e.Column.AbsoluteIndex == CCol_ZTExp)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
    }
}
