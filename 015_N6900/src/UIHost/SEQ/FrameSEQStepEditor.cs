/*
 * Shows the steps of a sequence file in a read-only grid and edits them through a toolbar, a
 * double-click or the Delete key. LoadData stores the TSEQFile, and RefrashList rebuilds the bound
 * DataTable from its Steps in list order. Each editing action changes FScripts.Steps first, then
 * calls RefrashList and DoChanged, so the grid and the file's own change handling both follow.
 * Grid row handles are used directly as indexes into Steps, which holds because sorting is
 * disabled and rows are rebuilt in Steps order. Mgr must be set before adding or editing, because
 * its ChlDefault seeds the edit dialog.
 */
using DevExpress.XtraBars;
using FenveDor;
using System;
using System.Data;
using System.Windows.Forms;

namespace N6900.UIHost.SEQ
{
    internal partial class FrameSEQStepEditor : UserControl
    {
        public FrameSEQStepEditor()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The bar manager is set up and the buttons bound before the grid is filled. The loop
            // below makes every column read-only, so cells cannot be edited in place and changes
            // go only through the dialog.
            CPub.TAppDevExpress.InitBarManager(barManager1);
            BindBarBtnEvent();


            this.InitDataSource();
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            this.gtvList.DoubleClick += gtvList_DoubleClick;
            this.gtvList.KeyDown += gtvList_KeyDown;
        }

        /// <summary>
        /// Supplies ChlDefault to the edit dialog in AddItem and EditItem, so it must be assigned
        /// before either runs.
        /// </summary>
        public TSEQMgr Mgr { get; set; }

        /// <summary>
        /// Hides all fifteen designer columns, then binds grid column i to table column i by
        /// position. The order of the Columns.Add calls must therefore match the CCol_*_n
        /// constants. Only columns 1 to 6 are shown again by _SetColumn; the index column and
        /// columns 7 to 14 stay hidden.
        /// </summary>
        private void InitDataSource()
        {
            for (int i = 0; i < this.gtvList.Columns.Count; i++)
            {
                this.gtvList.Columns[i].Visible = false;
            }
            DataTable objT = new DataTable("ChlList");
            objT.Columns.Add(CCol_Index, typeof(int));//序号
            objT.Columns.Add(CCol_XH, typeof(string));//序号
            objT.Columns.Add(CCol_ModeFunc, typeof(string));//模式或功能
            objT.Columns.Add(CCol_Value, typeof(string));//设定值
            objT.Columns.Add(CCol_Rate, typeof(string));//转换速度
            objT.Columns.Add(CCol_OnTime, typeof(string));//执行时间
            objT.Columns.Add(CCol_CheckLB, typeof(string));//结果判断参照
            for (int i = 0; i < objT.Columns.Count; i++)
            {
                DataColumn col = objT.Columns[i];
                this.gtvList.Columns[i].FieldName = col.ColumnName;
            }
            this.grdList.DataSource = objT;

            _SetColumn(CCol_XH_n, LangMRs.FrameSEQStepEditor_Col_XH, 50);
            _SetColumn(CCol_ModeFunc_n, LangMRs.FrameSEQStepEditor_Col_ModeFunc, 60);
            _SetColumn(CCol_Value_n, LangMRs.FrameSEQStepEditor_Col_SetValue, 100);
            _SetColumn(CCol_Rate_n, LangMRs.FrameSEQStepEditor_Col_Slope, 140);
            _SetColumn(CCol_OnTime_n, LangMRs.FrameSEQStepEditor_Col_OnTime + PubTypes.PutReplaceDWCaption("([TS])", ""), 100);
            _SetColumn(CCol_CheckLB_n, LangMRs.FrameSEQStepEditor_Col_CheckLB, 200);

            // With sorting off, the row handle always equals the step's position in Steps, which
            // SelectedListItem and MoveItem rely on.
            CPub.TAppDevExpress.DisabledGridSort(gtvList);
            CPub.TAppDevExpress.PutEvenRowColor(this.gtvList);
        }
        /// <summary>
        /// A negative width keeps the designer width. The column is made visible in either case.
        /// </summary>
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            this.gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
                this.gtvList.Columns[AColIndex].Width = AWidth;
            this.gtvList.Columns[AColIndex].Visible = true;
        }
        /// <summary>
        /// Returns null unless InitDataSource has bound a DataTable; RefrashList depends on that
        /// binding.
        /// </summary>
        private DataTable GetDataSource()
        {
            if (this.grdList.DataSource is DataTable)
                return (DataTable)this.grdList.DataSource;
            return null;
        }

        #region 公共方法

        /// <summary>
        /// All nine buttons share one handler. The submenu item is not bound because it only opens
        /// its own two entries.
        /// </summary>
        private void BindBarBtnEvent()
        {
            this.barbtnAdd.ItemClick += barbtnDIY_ItemClick;
            this.barbtnEdit.ItemClick += barbtnDIY_ItemClick;
            this.barbtnDelete.ItemClick += barbtnDIY_ItemClick;
            this.barbtnUp.ItemClick += barbtnDIY_ItemClick;
            this.barbtnDown.ItemClick += barbtnDIY_ItemClick;
            this.barbtnCopy.ItemClick += barbtnDIY_ItemClick;
            this.barbtnClear.ItemClick += barbtnDIY_ItemClick;
            this.BarbtnExportCSV.ItemClick += barbtnDIY_ItemClick;
            this.BarbtnImportCSV.ItemClick += barbtnDIY_ItemClick;
        }
        //通用工具栏Item事件
        private void barbtnDIY_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Dispatches by comparing object references, so a button without a branch here does
            // nothing.
            BarItem objBtn = e.Item;
            if (objBtn == this.barbtnAdd) AddItem();             //插入一步
            else if (objBtn == this.barbtnEdit) EditItem();             //修改当前步
            else if (objBtn == this.barbtnDelete) DeleteItem();             //删除当前步
            else if (objBtn == this.barbtnUp) MoveItem(-1);                 //当前步上移
            else if (objBtn == this.barbtnDown) MoveItem(1);                //当前步下移
            else if (objBtn == this.barbtnCopy) CopyItem();              //复制当前步
            else if (objBtn == this.barbtnClear) ClearItem();              //清空步骤
            else if (objBtn == this.BarbtnExportCSV) ExportCSV();                  //导出csv
            else if (objBtn == this.BarbtnImportCSV) ImportCSV();                  //导入csv
        }

        /// <summary>
        /// Only stores the file; the caller must call RefrashList to show it.
        /// </summary>
        public void LoadData(TSEQFile AObj)
        {
            this.FScripts = AObj;
        }
        /// <summary>
        /// Clears and refills every row. CCol_Index holds the zero-based position and CCol_XH the
        /// one-based number shown, so the third step gets 2 and 3. EndUpdate sits in finally so the
        /// grid leaves update mode even if a step formatter throws.
        /// </summary>
        public void RefrashList()
        {
            this.grdList.BeginUpdate();
            try
            {
                DataTable objDT = GetDataSource();
                objDT.Rows.Clear();
                for (int i = 0; i < this.FScripts.Steps.Count; i++)
                {
                    TSEQStepItem objItem = this.FScripts.Steps[i];
                    DataRow objR = objDT.NewRow();
                    objR[CCol_Index] = i;
                    objR[CCol_XH] = (i + 1);
                    objR[CCol_ModeFunc] = objItem.DTModeFunc();
                    objR[CCol_Value] = objItem.DTValue();
                    objR[CCol_Rate] = objItem.DTRate();
                    objR[CCol_OnTime] = objItem.DTOnTime();
                    objR[CCol_CheckLB] = objItem.DTCheckLB();
                    objDT.Rows.Add(objR);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
            }
        }

        public void AddItem()
        {//新增，dtAddF是指加在此时间之前,传 -1 表示添加到列表最后
            // The 50-step limit is checked before the dialog opens. The step is only created when
            // the dialog reports IsUpdate, so cancelling leaves the list untouched.
            if (!this.CheckList()) return;
            int dtAddF = -1;
            FormSEQEditItem objF = new FormSEQEditItem();
            objF.Chl = this.Mgr.ChlDefault;
            objF.PutData(null);
            objF.ShowDialog();
            if (objF.IsUpdate)
            {
                TSEQStepItem objItem = this.FScripts.AddItem(dtAddF);
                objF.GetData(objItem);
                this.RefrashList();
                this.DoChanged();
            }
        }

        /// <summary>
        /// Writes the dialog's values into the existing step object, so its position in Steps does
        /// not change.
        /// </summary>
        public void EditItem()
        {//编辑
            TSEQStepItem objItem = this.SelectedListItem;
            if (objItem == null) return;
            FormSEQEditItem objF = new FormSEQEditItem();
            objF.Chl = this.Mgr.ChlDefault;
            objF.PutData(objItem);
            objF.ShowDialog();
            if (objF.IsUpdate)
            {
                objF.GetData(objItem);
                this.RefrashList();
                this.DoChanged();
            }
        }

        public void DeleteItem()
        {//删除
            TSEQStepItem objItem = this.SelectedListItem;
            if (objItem == null) return;
            this.FScripts.DeleteItem2(objItem);
            this.RefrashList();
            this.DoChanged();
        }

        /// <summary>
        /// Swaps the focused step with its neighbour. For example, with five steps and focus on
        /// index 4, moving down gives dtIndex2 = 5, which is at least Count, so it returns.
        /// </summary>
        private void MoveItem(int APos)
        {//APos=1 下移， APos=-1 上移  
            if (this.FScripts.Steps.Count == 0) return;
            int dtIndex2;
            int dtCurIndex = this.SelectedListIndex;
            if (APos == 1)
            {
                dtIndex2 = dtCurIndex + 1;
                if (dtIndex2 >= this.FScripts.Steps.Count)
                    return;
            }
            else
            {
                dtIndex2 = dtCurIndex - 1;
                if (dtIndex2 < 0)
                    return;
            }
            TSEQStepItem objTemp;
            objTemp = this.FScripts.Steps[dtIndex2];
            this.FScripts.Steps[dtIndex2] = this.FScripts.Steps[dtCurIndex];
            this.FScripts.Steps[dtCurIndex] = objTemp;
            this.RefrashList();
            this.DoChanged();
            // Focus is set after RefrashList so it lands on the moved step in the rebuilt rows.
            this.SelectedListIndex = dtIndex2;
        }

        /// <summary>
        /// The copy is a new object filled by Assign and appended at the end.
        /// </summary>
        private void CopyItem()
        {//复制
            TSEQStepItem objItem = this.SelectedListItem;
            if (objItem == null) return;
            if (!this.CheckList()) return;

            TSEQStepItem objItemNew = new TSEQStepItem();
            objItemNew.Assign(objItem);

            this.FScripts.AddItem(objItemNew);
            this.RefrashList();
            this.DoChanged();
            // The setter clamps this, so with 4 steps the copy makes 5, and the value 5 is clamped
            // to row 4, the new copy.
            this.SelectedListIndex = this.FScripts.Steps.Count;//新增行数-1
        }

        private void ClearItem()
        {//清空所有步骤
            // Nothing is cleared unless the user confirms.
            if (!PublicSys.ConfirmMsg(LangMRs.StepEditerClearItem))
                return;
            this.FScripts.ClearItems();
            this.RefrashList();
            this.DoChanged();
        }

        /// <summary>
        /// The file is read by LoadCSVFile, then the grid is rebuilt and the change is reported.
        /// </summary>
        private void ImportCSV()
        {//导入csv文件
            OpenFileDialog objDG = new OpenFileDialog();
            objDG.Filter = "csv|*.csv";
            objDG.DefaultExt = "csv";
            if (objDG.ShowDialog() == DialogResult.OK)
            {
                this.FScripts.LoadCSVFile(objDG.FileName);
                this.RefrashList();
                this.DoChanged();
            }
        }

        /// <summary>
        /// Export leaves the steps as they are, so it shows a message instead of calling DoChanged.
        /// </summary>
        private void ExportCSV()
        {//导出csv文件
            SaveFileDialog objDG = new SaveFileDialog();
            objDG.Filter = "csv|*.csv";
            objDG.DefaultExt = "csv";
            if (objDG.ShowDialog() == DialogResult.OK)
            {
                this.FScripts.SaveCSVFile(objDG.FileName);
                PublicSys.InfMsg(LangMRs.StepEditer_Success);
            }
        }

        #endregion

        #region 列表事件

        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            this.EditItem();
        }

        private void gtvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteItem();
            }
        }
        #endregion

        #region 公共功能
        /// <summary>
        /// 检测列表是否允许插入
        /// </summary>
        /// <returns></returns>
        private Boolean CheckList()
        {
            // At 50 steps or more, insertion is refused and the message shows the limit in
            // parentheses.
            if (this.FScripts.Steps.Count >= 50)
            {
                PublicSys.InfMsg(string.Format("{0}({1})", LangMRs.StepEditer_OutMaxStep,50));
                return false;
            }
            return true;
        }

        private void DoChanged()
        {
            // Skipped when no file is loaded.
            if (this.FScripts != null)
                this.FScripts.DoChanged();
        }
        

        /// <summary>
        /// 当前选择的行号。如果没有选择，返回-1
        /// </summary>
        private int SelectedListIndex
        {
            get
            {
                // The focused handle is returned directly; it is -1 when the grid is empty.
                if (this.gtvList.RowCount > 0)
                    return this.gtvList.FocusedRowHandle;
                return -1;
            }
            set
            {
                // Setting is ignored on an empty grid. Values past the end are clamped to the last
                // row, and any exception from the grid is swallowed.
                if (this.gtvList.RowCount == 0)
                    return;
                try
                {
                    int val = value;
                    if (val >= this.gtvList.RowCount) val = this.gtvList.RowCount - 1;
                    this.gtvList.FocusedRowHandle = val;
                }
                catch { }
            }
        }
        /// <summary>
        /// 当前选择的列表项。如果没有选择，返回null
        /// </summary>
        private TSEQStepItem SelectedListItem
        {
            get
            {
                TSEQStepItem objItem = null;
                // Null when no file is loaded or the grid is empty; otherwise the focused handle
                // is used directly as the index into Steps.
                if (this.FScripts == null) return objItem;
                if (this.gtvList.RowCount > 0)
                {
                    int dtIndex = this.gtvList.FocusedRowHandle;
                    objItem = this.FScripts.Steps[dtIndex];
                }
                return objItem;
            }
        }
        #endregion

        #region 常数
        /// <summary>
        /// Field names of the DataTable, used both to build it and to fill its rows.
        /// </summary>
        const string CCol_Index = "CCol_Index";
        const string CCol_XH = "CCol_XH";
        const string CCol_ModeFunc = "CCol_ModeFunc";
        const string CCol_Value = "CCol_Value";
        const string CCol_Rate = "CCol_Rate";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_CheckLB = "CCol_CheckLB";
        
        /// <summary>
        /// Positions of the grid columns; these must follow the order in which InitDataSource adds
        /// the table columns.
        /// </summary>
        const int CCol_Index_n = 0;  //列 序号 
        const int CCol_XH_n = 1; //列 步骤名称
        const int CCol_ModeFunc_n = 2; //列 模式或功能
        const int CCol_Value_n = 3; //列 设定值
        const int CCol_Rate_n = 4; //列 转换速度
        const int CCol_OnTime_n = 5; //列 执行时间
        const int CCol_CheckLB_n = 6; //列 结果判断参照
        #endregion

        #region Private
        /// <summary>
        /// The file being edited, shared by every editing action and by RefrashList.
        /// </summary>
        private TSEQFile FScripts;
        #endregion

    }
}
