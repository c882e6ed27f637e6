/*
 * Shows a sequence-file list in a grid and lets the user edit the focused entry. LoadData copies
 * the given entries into FList, and RefrashList rebuilds the bound DataTable from FList, one row
 * per entry, then restores the focused row. The focused row number is used directly as an index
 * into FList, so grid row N must stay FList[N]. Focus changes raise OnSelectedItem with that
 * entry. The toolbar edit button and a double-click both open the edit dialog for the focused
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CPub;
using FenveDor;

namespace N8350.UIHost.SEQ
{
    internal partial class FrameSEQFileList : UserControl
    {
        /// <summary>
        /// 当选中项目变化时应发生的事件
        /// </summary>
        public EventPubLVSelectedItem OnSelectedItem;

        /// <summary>
        /// Created once and kept for the control's lifetime; LoadData refills it in place rather
        /// than replacing it.
        /// </summary>
        private TSEQFileList FList;
        const string CCol_Index = "CCol_Index";
        const string CCol_Caption = "CCol_Caption";
        const string CCol_LoopNum = "CCol_LoopNum";
        const string CCol_Link = "CCol_Link";
        /// <summary>
        /// Positions in gtvList.Columns. InitDataSource binds grid column i to DataTable column i,
        /// so these must follow the order in which the DataTable columns are added.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_Caption_n = 1;
        const int CCol_LoopNum_n = 2;
        const int CCol_Link_n = 3;

        #region 构造函数, 初始化 ******************************************************************************

        public FrameSEQFileList()
        {
            InitializeComponent();
            FList = new TSEQFileList();
            InitDataSource();
            G_AppGlobal.Lang.ReadForm(this);
            //---
            TAppDevExpress.PutdxBarImgTxt(barTool1, G_AppGlobal.Lang.GetLanID() == 0);
            //---
            gtvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gtvList_FocusedRowChanged);
            gtvList.DoubleClick += new EventHandler(gtvList_DoubleClick);
        }

        /// <summary>
        /// Hides all fifteen designer columns and makes them read-only. It then binds the first
        /// four grid columns to the DataTable fields by position. Only Caption, LoopNum and Link
        /// are made visible again, so the index column stays hidden.
        /// </summary>
        private void InitDataSource()
        {
            //----------------
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            //----------------
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int));
            dt.Columns.Add(CCol_Caption, typeof(string));
            dt.Columns.Add(CCol_LoopNum, typeof(int));
            dt.Columns.Add(CCol_Link, typeof(int));
            //----------------
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                // Binding is by position, so adding more DataTable columns than the grid has would
                // index past gtvList.Columns.
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }
            //----------------
            grdList.DataSource = dt;
            //----------------
            string frmkey = "FrameSEQFileList";
            // Captions come from the language file under the keys gtvList1 to gtvList3, with the
            // given text as fallback.
            _SetColumn(CCol_Caption_n, G_AppGlobal.Lang.ReadName(frmkey, "gtvList1", "名称"), 60);
            _SetColumn(CCol_LoopNum_n, G_AppGlobal.Lang.ReadName(frmkey, "gtvList2", "执行次数"), 75);
            _SetColumn(CCol_Link_n, G_AppGlobal.Lang.ReadName(frmkey, "gtvList3", "链接"), 60);
            //----------------
            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative AWidth (the default) keeps the designer width of 70.
        /// </summary>
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                gtvList.Columns[AColIndex].Width = AWidth;
            }
            gtvList.Columns[AColIndex].Visible = true;
        }

        #endregion

        #region 数据 ******************************************************************************

        private DataTable GetDataSource()
        {
            // Gives null if DataSource has been set to something other than a DataTable;
            // RefrashList then leaves the grid unchanged.
            if (grdList.DataSource is DataTable)
                return (DataTable)grdList.DataSource;
            else
                return null;
        }

        /// <summary>
        /// 调出数据
        /// </summary>
        /// <param name="AList"></param>
        public void LoadData(TSEQFileList AList)
        {
            FList.Clear();
            FList.AddRange(AList);
            RefrashList();
        }

        #endregion

        /// <summary>
        /// 当前选中行
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (gtvList.RowCount > 0)
                    return gtvList.FocusedRowHandle;
                else
                    return -1;
            }
            set
            {
                // An empty grid ignores the value. A value past the end is clamped to the last
                // row, so with 5 rows a value of 9 focuses row 4. Negative values are passed
                // through, and any exception from setting focus is swallowed.
                if (gtvList.RowCount == 0)
                    return;
                try
                {
                    int ix = value;
                    if (ix >= gtvList.RowCount)
                        ix = gtvList.RowCount - 1;
                    gtvList.FocusedRowHandle = ix;
                }
                catch
                {
                }
            }
        }

        public void RefrashList()
        {
            // Focus is read before the rows are cleared and restored in finally, even on the early
            // return. If 10 rows shrink to 3 while row 7 was focused, focus ends on row 2.
            int oidx = SelectedIndex;
            grdList.BeginUpdate();
            try
            {
                DataTable dt = GetDataSource();
                if (dt == null)
                    return;
                dt.Clear();
                for (int i = 0; i < FList.Count; i++)
                {
                    TSEQFile qf = FList[i];
                    DataRow dr = dt.NewRow();
                    // The list position is stored, so row order matches FList order.
                    dr[CCol_Index] = i;
                    dr[CCol_Caption] = qf.BH.ToString();
                    dr[CCol_LoopNum] = qf.Config.RunCount;
                    dr[CCol_Link] = qf.Config.LinkFileBH;
                    dt.Rows.Add(dr);
                }
            }
            finally
            {
                grdList.EndUpdate();
                SelectedIndex = oidx;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void EditItem()
        {
            // Edits the FList entry at the focused row. Changes are copied back, announced with
            // DoChanged and shown again only when the dialog reports IsUpdate.
            int ix = SelectedIndex;
            if (ix < 0)
                return;

            TSEQFile qf = FList[ix];
            FormEditSEQFileItem frm = new FormEditSEQFileItem();
            frm.ReadFrom(qf);
            frm.ShowDialog();
            if (frm.IsUpdate)
            {
                frm.WriteTo(qf);
                qf.DoChanged();
                RefrashList();
            }

        }

        private void barbtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditItem();
        }

        #region Gtv行转换事件 ******************************************************************************

        private void EvtRowChanged(int AIndex)
        {
            // Negative indexes (no row focused) raise nothing.
            if (OnSelectedItem != null && AIndex >= 0)
            {
                PubLVSelectedItemArgs arg = new PubLVSelectedItemArgs();
                arg.Selected = FList[AIndex];
                OnSelectedItem(this, arg);
            }

        }

        void gtvList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Skips the lookup entirely when no one has subscribed.
            if (OnSelectedItem != null)
            {
                int iRow = gtvList.FocusedRowHandle;
                EvtRowChanged(iRow);
            }
        }

        #endregion

        #region 双击 ******************************************************************************

        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            EditItem();
        }

        #endregion


    }
}
