/*
 * Edits the ordered step list of one sequence file in a DevExpress grid, with a toolbar to add,
 * edit, delete, move, copy and clear steps and to import or export CSV. LoadData only stores the
 * TSEQFile. UpdateToCtrl or any edit then rebuilds the grid's DataTable from FScripts.Steps in
 * list order, so the focused row handle serves as the Steps index. Each change is made on FScripts
 * or its step objects and is followed by RefrashList and DoChanged, which forwards the change to
 * the file. Mgr must be set before adding or editing, since the edit dialog takes its channel from
 * Mgr.ChlDefault.
 */
using CPub;
using DevExpress.XtraBars;
using FenveDor;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace N61100.UIHost.SEQ
{
    partial class FrameSEQStepEditor : UserControl
    {
        /// <summary>
        /// 脚本配方
        /// </summary>
        private TSEQFile FScripts = null;


        /// <summary>
        /// This is the upper bound on the step count that CheckList enforces; both the initializer
        /// and the constructor set it to 200.
        /// </summary>
        int FMaxStep = 200;

        const string CCol_Index = "CCol_Index";
        const string CCol_XH = "CCol_XH";
        const string CCol_Value = "CCol_Value";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_ModeFunc = "CCol_ModeFunc";
        const string CCol_Rate = "CCol_Rate";
        const string CCol_CVSleep = "CCol_CVSleep";
        const string CCol_CheckLB = "CCol_CheckLB";

        /// <summary>
        /// These are positions in gtvList.Columns and match the order in which InitDataSource adds
        /// the table columns. Index (0) is never passed to _SetColumn, so it stays hidden.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_XH_n = 1;
        const int CCol_Value_n = 2;
        const int CCol_OnTime_n = 3;
        const int CCol_ModeFunc_n = 4;
        const int CCol_Rate_n = 5;
        const int CCol_CVSleep_n = 6;
        const int CCol_CheckLB_n = 7;

        public FrameSEQStepEditor()
        {
            InitializeComponent();

            this.BindBarBtnEvent();
            this.InitDataSource();
            TAppDevExpress.PutdxBarImgTxt(this.barTool1, TAppPublic.LangID == 0);

            // A double click opens the editor for the focused step, and the Delete key removes it
            // without asking.
            this.gtvList.DoubleClick += new System.EventHandler(gtvList_DoubleClick);
            this.gtvList.KeyDown += new System.Windows.Forms.KeyEventHandler(gtvList_KeyDown);

            FMaxStep = 200;
        }

        public TSEQMgr Mgr { get; set; }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitDataSource()
        {
            //先隐藏所有列
            for (int i = 0; i < this.gtvList.Columns.Count; i++)
            {
                // The view holds 15 columns, but only the first 8 get bound below; starting them
                // all hidden keeps the unbound ones invisible.
                this.gtvList.Columns[i].Visible = false;
                this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            var dt = new DataTable("ChlList");
            dt.Columns.Add(FrameSEQStepEditor.CCol_Index, typeof(int));
            dt.Columns.Add(FrameSEQStepEditor.CCol_XH, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_Value, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_OnTime, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_ModeFunc, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_Rate, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_CVSleep, typeof(string));
            dt.Columns.Add(FrameSEQStepEditor.CCol_CheckLB, typeof(string));

            //Grid绑定列名称
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                var dtCol = dt.Columns[i];
                // View column i takes the name of table column i, so the order of the Add calls
                // above decides what each _SetColumn index shows.
                this.gtvList.Columns[i].FieldName = dtCol.ColumnName;
            }
            this.grdList.DataSource = dt;

            //设置列标题
            _SetColumn(CCol_XH_n, LangMRs.FrameSEQStepEditor_Col_XH, 50);
            _SetColumn(CCol_ModeFunc_n, LangMRs.FrameSEQStepEditor_Col_ModeFunc, 60);
            _SetColumn(CCol_Value_n, LangMRs.FrameSEQStepEditor_Col_SetValue, 100);
            _SetColumn(CCol_Rate_n, LangMRs.FrameSEQStepEditor_Col_Slope, 140);
            _SetColumn(CCol_OnTime_n, LangMRs.FrameSEQStepEditor_Col_OnTime, 100);
            _SetColumn(CCol_CVSleep_n, LangMRs.FrameSEQStepEditor_Col_CVSleep, 100);
            _SetColumn(CCol_CheckLB_n, LangMRs.FrameSEQStepEditor_Col_CheckLB, 200);

            TAppDevExpress.DisabledGridSort(this.gtvList);
            TAppDevExpress.PutEvenRowColor(this.gtvList);
        }

        /// <summary>
        /// 设置某一列的标题和宽度
        /// </summary>
        /// <param name="AColIndex"></param>
        /// <param name="ACaption"></param>
        /// <param name="AWidth"></param>
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            // A negative width keeps the current width; the column is made visible either way.
            this.gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                this.gtvList.Columns[AColIndex].Width = AWidth;
            }
            this.gtvList.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// Grid数据源
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataSource()
        {
            // Returns null unless the grid is bound to a DataTable. RefrashList does not check for
            // null and relies on InitDataSource having run.
            if (this.grdList.DataSource is DataTable)
            {
                return (DataTable)this.grdList.DataSource;
            }
            else
            {
                return null;
            }
        }

        //绑定BarBtn的事件
        private void BindBarBtnEvent()
        {
            // All nine buttons share barbtnDIY_ItemClick, which tells them apart by the clicked
            // item; barSubItemOnther gets no handler here and holds the two CSV buttons.
            this.barbtnAdd.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnEdit.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnDelete.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnUp.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnDown.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnCopy.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.barbtnClear.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.BarbtnExportCSV.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
            this.BarbtnImportCSV.ItemClick += new ItemClickEventHandler(this.barbtnDIY_ItemClick);
        }

        /// <summary>
        /// Up passes -1 and Down passes 1 to MoveItem; any item not matched here does nothing.
        /// </summary>
        private void barbtnDIY_ItemClick(object sender, ItemClickEventArgs e)
        {
            var btn = e.Item;
            if (btn == this.barbtnAdd)
            {
                this.AddItem();
            }
            else if (btn == this.barbtnEdit)
            {
                this.EditItem();
            }
            else if (btn == this.barbtnDelete)
            {
                this.DeleteItem();
            }
            else if (btn == this.barbtnUp)
            {
                this.MoveItem(-1);
            }
            else if (btn == this.barbtnDown)
            {
                this.MoveItem(1);
            }
            else if (btn == this.barbtnCopy)
            {
                this.CopyItem();
            }
            else if (btn == this.barbtnClear)
            {
                this.ClearItem();
            }
            else if (btn == this.BarbtnExportCSV)
            {
                this.ExportCSV();
            }
            else if (btn == this.BarbtnImportCSV)
            {
                this.ImportCSV();
            }
        }

        /// <summary>
        /// Reads the loaded file's BH, so LoadData must have been called first.
        /// </summary>
        public int FileBH => FScripts.BH;

        /// <summary>
        /// 装载
        /// </summary>
        /// <param name="AObj"></param>
        public void LoadData(TSEQFile AObj)
        {
            // Only the reference is kept; the grid is not redrawn until UpdateToCtrl or an edit
            // calls RefrashList.
            FScripts = AObj;
        }

        /// <summary>
        /// 刷新到界面
        /// </summary>
        public void UpdateToCtrl()
        {
            this.RefrashList();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void RefrashList()
        {
            // Every row is rebuilt from FScripts.Steps, which needs LoadData first. Focus is not
            // saved here, so callers that need it set SelectedListIndex afterwards.
            this.grdList.BeginUpdate();
            try
            {
                var dt = this.GetDataSource();
                dt.Rows.Clear();
                for (int i = 0; i < FScripts.Steps.Count; i++)
                {
                    TSEQStepItem item = FScripts.Steps[i];
                    var dr = dt.NewRow();
                    dr[CCol_Index] = i;
                    // XH is the 1-based number shown to the user, while Index keeps the 0-based
                    // Steps position; the third step has Index 2 and XH 3.
                    dr[CCol_XH] = i + 1;
                    dr[CCol_Value] = item.DTValue();
                    dr[CCol_OnTime] = item.OnTimeObj.DTValue();
                    dr[CCol_ModeFunc] = item.DTModeFunc();
                    dr[CCol_Rate] = item.DTRate();
                    dr[CCol_CVSleep] = item.DTCVSleep();
                    dr[CCol_CheckLB] = item.DTCheckLB();

                    dt.Rows.Add(dr);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
            }
        }

        /// <summary>
        /// 创建编辑窗体
        /// </summary>
        /// <returns></returns>
        private FormSEQEditItem CreateEditDlg()
        {
            // The dialog's channel comes from Mgr.ChlDefault, so Mgr must be assigned before Add
            // or Edit.
            return new FormSEQEditItem()
            {
                Chl = Mgr.ChlDefault,
            };
        }

        /// <summary>
        /// 添加成员
        /// </summary>
        public void AddItem()
        {
            // Once FMaxStep steps exist, adding is blocked with a message.
            if (!this.CheckList()) return;

            var idx = -1;
            using (var frm = this.CreateEditDlg())
            {
                frm.PutData(null);
                frm.ShowDialog();
                // FScripts.AddItem(idx) creates the step only after the dialog is confirmed, so
                // cancelling leaves Steps unchanged; the using block disposes the dialog.
                if (frm.IsUpdate)
                {
                    TSEQStepItem item = FScripts.AddItem(idx);
                    frm.GetData(item);
                    this.RefrashList();
                    this.DoChanged();
                }
            }
        }

        /// <summary>
        /// 编辑成员
        /// </summary>
        public void EditItem()
        {
            // The selected step object is edited in place, and nothing changes unless the dialog
            // reports IsUpdate.
            var item = this.SelectedListItem;
            if (item == null) return;

            using (var frm = this.CreateEditDlg())
            {
                frm.PutData(item);
                frm.ShowDialog();
                if (frm.IsUpdate)
                {
                    frm.GetData(item);
                    this.RefrashList();
                    this.DoChanged();
                }
            }
        }

        /// <summary>
        /// 删除成员
        /// </summary>
        public void DeleteItem()
        {
            // No confirmation is asked, whether this comes from the toolbar or the Delete key;
            // without a selected step nothing happens.
            var item = this.SelectedListItem;
            if (item == null) return;

            FScripts.DeleteItem2(item);
            this.RefrashList();
            this.DoChanged();
        }

        /// <summary>
        /// 移动成员
        /// </summary>
        /// <param name="APos">方向1=下移 -1=上移</param>
        private void MoveItem(int APos)
        {
            // Swaps the focused step with its neighbour and keeps focus on the moved step. With
            // focus on row 2, moving up swaps Steps[1] and Steps[2] and focuses row 1. Moving down
            // from the last row or up from row 0 returns unchanged, and any APos other than 1
            // counts as up.
            if (FScripts.Steps.Count == 0) return;

            int newidx;
            int curr = this.SelectedListIndex;
            if (APos == 1)
            {
                newidx = curr + 1;
                if (newidx >= FScripts.Steps.Count) return;
            }
            else
            {
                newidx = curr - 1;
                if (newidx < 0) return;
            }

            TSEQStepItem obj = FScripts.Steps[newidx];
            FScripts.Steps[newidx] = FScripts.Steps[curr];
            FScripts.Steps[curr] = obj;

            this.RefrashList();
            this.DoChanged();

            this.SelectedListIndex = newidx;
        }

        /// <summary>
        /// 复制试验项到最后
        /// </summary>
        private void CopyItem()
        {
            var item = this.SelectedListItem;
            if (item == null) return;

            // Copying needs both a selected step and room under FMaxStep.
            if (!this.CheckList()) return;

            // Assign fills a new TSEQStepItem from the selected one, and the FScripts.AddItem
            // overload that takes an item appends it.
            var newitem = new TSEQStepItem();
            newitem.Assign(item);
            FScripts.AddItem(newitem);

            this.RefrashList();
            this.DoChanged();
            // Count is one past the last row, and the setter clamps it; with 6 steps, 6 becomes 5,
            // which focuses the new copy.
            this.SelectedListIndex = FScripts.Steps.Count;
        }

        /// <summary>
        /// 清空试验项
        /// </summary>
        private void ClearItem()
        {
            // The list is cleared only after the user confirms.
            if (!PublicSys.ConfirmMsg("确定清空列表？")) return;
            FScripts.ClearItems();
            this.RefrashList();
            this.DoChanged();
        }

        //导入CSV
        private void ImportCSV()
        {
            var frm = new OpenFileDialog();
            frm.Filter = "csv|*.csv";
            frm.DefaultExt = "csv";
            // Cancelling the dialog returns with no change; a loaded file does not go through
            // CheckList.
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            FScripts.LoadCSVFile(frm.FileName);
            this.RefrashList();
            this.DoChanged();
        }

        //导出CSV
        private void ExportCSV()
        {
            var frm = new SaveFileDialog();
            frm.Filter = "csv|*.csv";
            frm.DefaultExt = "csv";
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            // The success message shows after SaveCSVFile returns. There is no DoChanged because
            // the steps are not modified.
            FScripts.SaveCSVFile(frm.FileName);
            PublicSys.InfMsg("操作成功");
        }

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

        private bool CheckList()
        {
            // At the limit it shows the message and returns false; with 200 steps the message ends
            // in "-200". Only AddItem and CopyItem call this check.
            if (FScripts.Steps.Count >= FMaxStep)
            {
                var s = LangMRs.FrameSEQStepEditor_CheckList;
                PublicSys.InfMsg(string.Format("{0}-{1}", s, FMaxStep));
                return false;
            }
            return true;
        }

        private void DoChanged()
        {
            // This forwards to the file's DoChanged and is skipped when nothing has been loaded.
            if (FScripts != null)
            {
                FScripts.DoChanged();
            }
        }

        /// <summary>
        /// The getter gives -1 for an empty grid, otherwise the focused row handle. The setter
        /// ignores an empty grid, clamps values above the last row to RowCount - 1, passes negative
        /// values on unchanged and swallows any exception from setting focus.
        /// </summary>
        private int SelectedListIndex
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
            set
            {
                if (this.gtvList.RowCount == 0) return;
                try
                {
                    var idx = value;
                    if (idx >= this.gtvList.RowCount)
                    {
                        idx = this.gtvList.RowCount - 1;
                    }

                    this.gtvList.FocusedRowHandle = idx;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 获取当前Grid的选择成员
        /// </summary>
        /// <returns></returns>
        private TSEQStepItem SelectedListItem
        {
            // Returns null when no file is loaded or the grid is empty. Otherwise it indexes Steps
            // by the focused row handle, which lines up because the rows are built in Steps order.
            get
            {
                TSEQStepItem rstItem = null;
                if (FScripts == null) return rstItem;

                if (this.gtvList.RowCount > 0)
                {
                    var idx = this.gtvList.FocusedRowHandle;
                    rstItem = FScripts.Steps[idx];
                }
                return rstItem;
            }
        }
    }
}
