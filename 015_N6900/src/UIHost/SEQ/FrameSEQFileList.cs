/*
 * Shows the items of a TSEQMgr in a read-only DevExpress grid and lets the user edit them through
 * dialogs. The constructor binds an empty four-column DataTable to the grid, and RefrashList
 * rebuilds its rows from Mgr.List, so the grid row position doubles as the index into Mgr.List. A
 * row focus change raises OnSelectedItem with the matching item. A double-click or the Edit button
 * opens the item editor, and after any dialog reports an update the list is rebuilt and the
 * previous focus restored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// 用于左边窗口的SEQ列表
    /// </summary>
    internal partial class FrameSEQFileList : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Field names of the DataTable columns, each bound to the grid column at the same
        /// position.
        /// </summary>
        const string CCol_Index = "CCol_Index";
        const string CCol_Caption = "CCol_Caption";
        const string CCol_LoopNum = "CCol_LoopNum";
        const string CCol_Link = "CCol_Link";

        /// <summary>
        /// Grid column positions matching the table column order, e.g. CCol_LoopNum_n = 2 is
        /// gtvList2, which is bound to CCol_LoopNum.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_Caption_n = 1;
        const int CCol_LoopNum_n = 2;
        const int CCol_Link_n = 3;
        #endregion

        #region 构造与析构

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrameSEQFileList()
        {
            InitializeComponent();
            // InitDataSource must run after InitializeComponent, since it indexes the
            // designer-created columns.
            TAppDevExpress.InitBarManager(this.barManager1);
            InitDataSource();

            // Cells are never edited in place; item changes go through the edit dialogs instead.
            for (int i = 0; i < this.gtvList.Columns.Count; i++)
                this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            this.gtvList.FocusedRowChanged += gtvList_FocusedRowChanged;
            this.gtvList.DoubleClick += gtvList_DoubleClick;

        }
        #endregion

        #region 属性

        /// <summary>
        /// Must be assigned before RefrashList, EditItem or a row focus change with a listener, as
        /// these read Mgr.List without a null check.
        /// </summary>
        public TSEQMgr Mgr { get; set; }
        #endregion

        #region 设置dtv数据源
        private void InitDataSource()
        {
            // All 15 columns start hidden; only the three passed to _SetColumn are shown again.
            for (int i = 0; i < this.gtvList.Columns.Count; i++)
                this.gtvList.Columns[i].Visible = false;
            DataTable tb = new DataTable("ChlList");
            tb.Columns.Add(CCol_Index, typeof(int));
            tb.Columns.Add(CCol_Caption, typeof(string));
            tb.Columns.Add(CCol_LoopNum, typeof(int));
            tb.Columns.Add(CCol_Link, typeof(int));

            // Binds by position: table column i gets grid column i, so only the first four grid
            // columns get field names and the rest stay hidden.
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                DataColumn col = tb.Columns[i];
                this.gtvList.Columns[i].FieldName = col.ColumnName;
            }
            //最后再赋值
            this.grdList.DataSource = tb;

            _SetColumn(CCol_Caption_n, LangMRs.FormSEQFileList_Col_Caption, 60);
            _SetColumn(CCol_LoopNum_n, LangMRs.FormSEQFileList_Col_LoopNum, 75);
            _SetColumn(CCol_Link_n, LangMRs.FormSEQFileList_Col_LInk, 60);

            //不允许列排序
            TAppDevExpress.DisabledGridSort(this.gtvList);
            //表格的偶数行有一个突出颜色,以便阅读
            TAppDevExpress.PutEvenRowColor(this.gtvList);
        }
        /// <summary>
        /// A negative width, the default -1, keeps the column's current width; the column is made
        /// visible either way.
        /// </summary>
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            this.gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                this.gtvList.Columns[AColIndex].Width = AWidth;
            }
            this.gtvList.Columns[AColIndex].Visible = true;
        }
        /// <summary>
        /// 返回数据源
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataSource()
        {
            if (this.grdList.DataSource is DataTable)
                return (DataTable)this.grdList.DataSource;
            return null;
        }

        #endregion

        //--- 外部属性access-sub ------------------------------------------------

        #region 方法

        /// <summary>
        /// 选中行
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Reports -1 when the grid is empty; callers treat a negative value as no
                // selection.
                if (this.gtvList.RowCount > 0)
                    return this.gtvList.FocusedRowHandle;
                else
                    return -1;
            }
            set
            {
                // A value past the end is clamped to the last row, e.g. 7 with 5 rows focuses row
                // 4; exceptions from the view are swallowed.
                if (this.gtvList.RowCount == 0) { return; }
                try
                {
                    int nCheck = value;
                    if (nCheck >= this.gtvList.RowCount)
                        nCheck = this.gtvList.RowCount - 1;
                    this.gtvList.FocusedRowHandle = nCheck;

                }
                catch (System.Exception)
                { }
            }
        }

        /// <summary>
        /// 刷新内容
        /// </summary>
        public void RefrashList()
        {
            //记录上一次的位置
            int lastPos = this.SelectedIndex;
            this.grdList.BeginUpdate();
            try
            {
                var dt = GetDataSource();
                // Returning here still runs the finally block, so EndUpdate always pairs with
                // BeginUpdate.
                if (dt == null) { return; }
                // Rebuilding from scratch keeps row i matched to Mgr.List[i], which CCol_Index
                // stores.
                dt.Clear();
                for (int i = 0; i < Mgr.List.Count; i++)
                {
                    TSEQFile it = Mgr.List[i];

                    DataRow row = dt.NewRow();
                    row[CCol_Index] = i;
                    row[CCol_Caption] = it.BH.ToString();
                    row[CCol_LoopNum] = it.Config.RunCount;
                    row[CCol_Link] = it.Config.LinkFileBH;
                    dt.Rows.Add(row);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
                // Restores the focus taken before the rebuild; if the list shrank, the setter
                // clamps it to the new last row.
                this.SelectedIndex = lastPos;
            }
        }
        #endregion

        #region 编辑项
        public void EditItem()
        {
            // Uses the focused row as the Mgr.List index; nothing happens when no row is focused.
            int n = this.SelectedIndex;
            if (n < 0)
                return;
            TSEQFile item = Mgr.List[n];
            FormEditSEQFileItem frm = new FormEditSEQFileItem();
            frm.ReadFrom(item);
            frm.ShowDialog();
            if (frm.IsUpdate)
            {
                // The item is written before DoChanged and before RefrashList reads its BH and
                // Config values; a cancelled dialog leaves the item untouched.
                frm.WriteTo(item);
                item.DoChanged();
                //刷新编辑结果
                RefrashList();
            }

        }

        #endregion
        private void barbtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditItem();
        }

        private void barbtnSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormSEQFileConfig frm = new FormSEQFileConfig();
            // MgrData is called with true before the dialog is shown, and with false only after it
            // reports an update.
            frm.MgrData(true, Mgr);
            frm.ShowDialog();
            if (frm.IsUpdate)
            {
                frm.MgrData(false, Mgr);
                //刷新编辑结果
                RefrashList();
            }
        }

        #region 事件

        /// <summary>
        /// Public delegate field; when null, focus changes raise nothing.
        /// </summary>
        public CPub.EventPubLVSelectedItem OnSelectedItem;

        private void EvtRowChanged(int AIndex)
        {
            // A negative index, meaning no focused row, raises no event.
            if (this.OnSelectedItem != null && AIndex >= 0)
            {
                PubLVSelectedItemArgs args = new PubLVSelectedItemArgs();
                args.Selected = Mgr.List[AIndex];
                OnSelectedItem(this, args);
            }

        }
        private void gtvList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (this.OnSelectedItem != null)
            {
                int nIndex = this.gtvList.FocusedRowHandle;

                //下放事件
                EvtRowChanged(nIndex);
            }
        }
        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            EditItem();
        }
        #endregion
    }

}
