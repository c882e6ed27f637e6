/*
 * Shows a list of TListMFile items in a DevExpress grid and lets the user edit the focused one.
 * The constructor builds a DataTable whose columns are bound by position to the grid's designer
 * columns. LoadData copies items into the private FList, and RefrashList rebuilds one table row
 * per FList entry in the same order. Because of that order, grid row handles are used directly as
 * FList indexes, and sorting is turned off. Focus changes raise OnSelectedItem with the focused
 * item, and a double-click or the toolbar edit button opens FormEditLMFileItem, writes the result
 * back into the item and rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using CPub;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;


namespace N61100.UIHost.SEQ_CC
{
    internal partial class FrameListMFileList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Items shown by the grid; grid row i maps to FList[i] because RefrashList adds the rows
        /// in this order.
        /// </summary>
        TListMFileList FList;

        /// <summary>
        /// Receives the FList item itself in e.Selected, and only for row handles of zero or more.
        /// </summary>
        public CPub.EventPubLVSelectedItem OnSelectedItem;          // 选定通道时的向上触发事件

        #region DataTable 列定义
        const string CCol_Index = "CCol_Index";                         // 引用 节点的对象
        const string CCol_Caption = "CCol_Caption";                     // 节点的 Caption = .Name
        const string CCol_LoopNum = "CCol_LoopNum";                     // 循环数
        const string CCol_Link = "CCol_Link";                           // 链接
        const string CCol_ModeFunc = "CCol_ModeFunc";                   // 模式/功能
        const string CCol_Rate = "CCol_Rate";                           // 波特率
        const string CCol_CheckLB = "CCol_CheckLB";                     // 检测标记-自定义显示

        /// <summary>
        /// Grid column positions; each must equal the position at which InitDataSource adds the
        /// matching DataTable column, because fields are bound to grid columns by index.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_Caption_n = 1;
        const int CCol_LoopNum_n = 2;
        const int CCol_Link_n = 3;
        const int CCol_ModeFunc_n = 4;
        const int CCol_Rate_n = 5;
        const int CCol_CheckLB_n = 6;
        #endregion

        /// <summary>
        /// InitDataSource must run after InitializeComponent, because it reads and configures the
        /// designer's grid columns.
        /// </summary>
        public FrameListMFileList()
        {
            InitializeComponent();
            FList = new TListMFileList();
            InitDataSource();
            TAppDevExpress.PutdxBarImgTxt(this.barTool1, TAppPublic.LangID == 0);

            this.gtvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gtvList_FocusedRowChanged);
            this.gtvList.DoubleClick += gtvList_DoubleClick;
        }

        /// <summary>
        /// Must be assigned before EditItem runs, which reads Mgr.ChlDefault without a null check.
        /// </summary>
        public TListMMgr Mgr { get; set; }

        void InitDataSource()
        {
            // Every designer column starts hidden and read-only; only those later passed to
            // _SetColumn become visible, so the CCol_Index column stays hidden.
            for (int i = 0; i < this.gtvList.Columns.Count; i++)
            {
                this.gtvList.Columns[i].Visible = false;
                this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            System.Data.DataTable ADt = new System.Data.DataTable("ChlList");
            ADt.Columns.Add(CCol_Index, typeof(Int32));
            ADt.Columns.Add(CCol_Caption, typeof(string));
            ADt.Columns.Add(CCol_LoopNum, typeof(int));
            ADt.Columns.Add(CCol_Link, typeof(int));
            ADt.Columns.Add(CCol_ModeFunc, typeof(string));
            ADt.Columns.Add(CCol_Rate, typeof(string));
            ADt.Columns.Add(CCol_CheckLB, typeof(string));

            // Binds grid column i to DataTable column i; only the first seven of the designer's
            // fifteen columns receive a field name.
            for (int i = 0; i < ADt.Columns.Count; i++)
            {
                System.Data.DataColumn it = ADt.Columns[i];
                this.gtvList.Columns[i].FieldName = it.ColumnName;
            }
            this.grdList.DataSource = ADt;

            this._SetColumn(CCol_Caption_n, LangMRs.FrameListMFileList_Col_Caption, 60);
            this._SetColumn(CCol_LoopNum_n, LangMRs.FrameListMFileList_Col_LoopNum, 75);
            this._SetColumn(CCol_Link_n, LangMRs.FrameListMFileList_Col_Link, 60);
            this._SetColumn(CCol_ModeFunc_n, LangMRs.FrameListMFileList_Col_ModeFunc, 60);
            this._SetColumn(CCol_Rate_n, LangMRs.FrameListMFileList_Col_Rate, 140);
            this._SetColumn(CCol_CheckLB_n, LangMRs.FrameListMFileList_Col_CheckLB, 200);

            TAppDevExpress.DisabledGridSort(this.gtvList);
            TAppDevExpress.PutEvenRowColor(this.gtvList);
        }

        /// <summary>
        /// A negative width, the default, keeps the designer width; every call also makes the
        /// column visible.
        /// </summary>
        void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            this.gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                this.gtvList.Columns[AColIndex].Width = AWidth;
            }
            this.gtvList.Columns[AColIndex].Visible = true;         // 显示该列
        }

        /// <summary>
        /// Returns null when the grid's data source is anything other than a DataTable, which makes
        /// RefrashList skip rebuilding.
        /// </summary>
        System.Data.DataTable GetDataSource()
        {
            if (this.grdList.DataSource is System.Data.DataTable)
            {
                System.Data.DataTable AMetadata = this.grdList.DataSource as System.Data.DataTable;
                return AMetadata;
            } 
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Empties FList, fills it with the items of AList and rebuilds the grid rows from them.
        /// </summary>
        public void LoadData(TListMFileList AList)
        {
            FList.Clear();
            FList.AddRange(AList);
            RefrashList();
        }

        /// <summary>
        /// Does nothing when no row is focused or the grid is empty. Changes are written back into
        /// the FList item only when the dialog reports IsUpdate, and RefrashList then redraws every
        /// row while keeping the focused position.
        /// </summary>
        public void EditItem()
        {
            int AIndex = this.SelectedIndex;
            if (AIndex < 0)
            {
                return;
            }

            TListMFile ANode = FList[AIndex];
            FormEditLMFileItem AForm = new FormEditLMFileItem();
            AForm.Chl = Mgr.ChlDefault;

            AForm.PutData(ANode);
            AForm.ShowDialog();
            if (AForm.IsUpdate)
            {
                AForm.GetData(ANode);              
                ANode.DoChanged();

                RefrashList();
            }
        }

        private void barbtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.EditItem();
        }

        #region 单/双击通道通知
        /// <summary>
        /// A row handle below zero, as when no row is focused, raises nothing; otherwise the handle
        /// is used as the FList index.
        /// </summary>
        private void EvtRowChanged(int AIndex)
        {
            // 用标签中的 FList 索引, 而不是数据列表中的seriNo,
            // 因为有可能被筛选显示
            if ((OnSelectedItem != null) && (AIndex >= 0))
            {
                CPub.PubLVSelectedItemArgs e = new CPub.PubLVSelectedItemArgs();
                e.Selected = FList[AIndex];
                OnSelectedItem(this, e);
            }
        }

        private void gtvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // 响应选定通道的事件
            if (OnSelectedItem != null)
            {
                int ASERI = this.gtvList.FocusedRowHandle;
                this.EvtRowChanged(ASERI);
            }
        }

        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            this.EditItem();
        }
        #endregion

        /// <summary>
        /// Returns the focused row handle, or -1 when the grid has no rows.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (this.gtvList.RowCount > 0)
                {
                    return this.gtvList.FocusedRowHandle;
                } 
                else
                { 
                    return -1;
                }
            }

            // Ignored on an empty grid. Values past the end are clamped to the last row, e.g. 5
            // with 3 rows focuses row 2, and any exception from setting the focus is swallowed.
            set
            {
                if (this.gtvList.RowCount == 0)
                {
                    return;
                }
                try
                {
                    int AIndex = value;
                    if (AIndex >= this.gtvList.RowCount)
                    {
                        AIndex = this.gtvList.RowCount - 1;
                    }
                    this.gtvList.FocusedRowHandle = AIndex;
                }
                catch
                {
                }
            }
        }

        #region 刷新列表
        /// <summary>
        /// The focused index is saved before the table is cleared and reapplied in finally, so it
        /// is restored even on the early return; if the list shrank, the setter clamps it to the
        /// last row.
        /// </summary>
        public void RefrashList()
        {
            int ASelectIndex = this.SelectedIndex;

            this.grdList.BeginUpdate();
            try
            {
                System.Data.DataTable AMetadata = GetDataSource();
                if (AMetadata == null)
                {
                    return;
                }
                AMetadata.Clear();

                for (int i = 0; i < FList.Count; i++)
                {
                    TListMFile it = FList[i];
                    System.Data.DataRow ADtRow = AMetadata.NewRow();

                    ADtRow[CCol_Index] = i;
                    ADtRow[CCol_Caption] = it.BH.ToString();
                    ADtRow[CCol_LoopNum] = it.Config.RunCount;
                    ADtRow[CCol_Link] = it.Config.LinkFileBH;
                    // Mode, rate and check text come as ready-made strings from the item's Config.
                    ADtRow[CCol_ModeFunc] = it.Config.DTModeFunc();
                    ADtRow[CCol_Rate] = it.Config.DTRate();
                    ADtRow[CCol_CheckLB] = it.Config.DTCheckLB();

                    AMetadata.Rows.Add(ADtRow);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
                this.SelectedIndex = ASelectIndex;
            }
        }
        #endregion
    }
}
