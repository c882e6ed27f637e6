/*
 * Shows the steps of a loaded sequence file in a read-only grid and lets the user add, edit,
 * delete, reorder, copy, clear, import and export them through one toolbar handler. LoadData must
 * be called first to set the shared TSEQFile. UpdateCtrl(true) then fills the grid and run count,
 * and UpdateCtrl(false) writes the run count back. The grid is always rebuilt whole from
 * FScripts.Steps. A row handle is used directly as an index into Steps, which holds only because
 * sorting is disabled and rows are added in Steps order. Each change to the steps ends with
 * DoChanged so the file object is notified.
 */
using CPub;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using FenveDor;
using System.Data;
using System.Windows.Forms;

namespace N6140.UIHost.SEQ
{
    /// <summary>
    /// 序列编辑-步骤列表
    /// </summary>
    internal partial class FrameSEQStepEditor : UserControl
    {
        #region 定义
        /// <summary>
        /// The sequence being edited. It stays null until LoadData is called, and FileBH,
        /// UpdateCtrl and RefrashList read it without a null check.
        /// </summary>
        TSEQFile FScripts;
        /// <summary>
        /// Used to turn the run-count label into the text of a validation message in TryCheckTJ.
        /// </summary>
        TPubLabelHint FLabelHint;

        #region 列表列名
        const string CCol_Index = "CCol_Index";
        const string CCol_XH = "CCol_XH";
        const string CCol_ModeFunc = "CCol_ModeFunc";
        const string CCol_Range = "CCol_Range";
        const string CCol_Value = "CCol_Value";
        const string CCol_Rate = "CCol_Rate";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_RangeTwo = "CCol_RangeTwo";
        const string CCol_CheckLB = "CCol_CheckLB";
        const string CCol_CheckErrDo = "CCol_CheckErrDo";

        /// <summary>
        /// These positions must match the order in which InitDataSource adds DataTable columns,
        /// because grid columns are bound by index. RangeTwo (6) comes before OnTime (7) here even
        /// though the string constants above list them the other way round.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_XH_n = CCol_Index_n + 1;
        const int CCol_ModeFunc_n = CCol_XH_n + 1;
        const int CCol_Range_n = CCol_ModeFunc_n + 1;
        const int CCol_Value_n = CCol_Range_n + 1;
        const int CCol_Rate_n = CCol_Value_n + 1;
        const int CCol_RangeTwo_n = CCol_Rate_n + 1;
        const int CCol_OnTime_n = CCol_RangeTwo_n + 1;
        const int CCol_CheckLB_n = CCol_OnTime_n + 1;
        const int CCol_CheckErrDo_n = CCol_CheckLB_n + 1;

        #endregion
        #endregion

        public FrameSEQStepEditor()
        {
            // Bar images and captions are applied only after the designer has created the bar
            // items. The grid columns must exist before InitDataSource binds them.
            InitializeComponent();

            TAppDevExpress.InitBarManager(barManager1);

            BindBarBtnEvent();

            InitDataSource();

            TAppDevExpress.PutdxBarImgTxt(barTool1, TAppPublic.LangID == 0);

            FLabelHint = new TPubLabelHint();
            FLabelHint.PutLabelHint(this);

            gtvList.DoubleClick += gtvList_DoubleClick;

            gtvList.KeyDown += gtvList_KeyDown;
        }

        void InitDataSource()
        {
            // Every grid column starts hidden and read-only. Only the columns named in _SetColumn
            // below are shown again, so CCol_Index (column 0) stays hidden but still holds the
            // step index.
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            DataTable dtList = new DataTable("ChlList");
            dtList.Columns.Add(CCol_Index, typeof(int));
            dtList.Columns.Add(CCol_XH, typeof(string));
            dtList.Columns.Add(CCol_ModeFunc, typeof(string));
            dtList.Columns.Add(CCol_Range, typeof(string));
            dtList.Columns.Add(CCol_Value, typeof(string));
            dtList.Columns.Add(CCol_Rate, typeof(string));
            dtList.Columns.Add(CCol_RangeTwo, typeof(string));
            dtList.Columns.Add(CCol_OnTime, typeof(string));
            dtList.Columns.Add(CCol_CheckLB, typeof(string));
            dtList.Columns.Add(CCol_CheckErrDo, typeof(string));


            // Binds grid columns by position. The designer defines 15 columns and the table has
            // 10, so grid columns 10 to 14 get no field name and stay hidden.
            for (int i = 0; i < dtList.Columns.Count; i++)
            {
                DataColumn dc = dtList.Columns[i];
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }
            grdList.DataSource = dtList;

            _SetColumn(CCol_XH_n, "序号", 50);
            _SetColumn(CCol_ModeFunc_n, "功能", 60);
            _SetColumn(CCol_Range_n, "设定量程", 90);
            _SetColumn(CCol_Value_n, "设定值", 100);
            _SetColumn(CCol_Rate_n, "上升斜率/下降斜率", 140);
            _SetColumn(CCol_RangeTwo_n, "回显量程", 90);
            _SetColumn(CCol_OnTime_n, "单步延时" + TSEQStepItem.GetOnTimeDW(true), 100);
            _SetColumn(CCol_CheckLB_n, "检查内容", 200);
            _SetColumn(CCol_CheckErrDo_n, "不合格处理", 90);
            // Sorting is turned off so that visible row order always equals Steps order, which
            // SelectedListIndex and SelectedListItem depend on.
            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative width leaves the designer width of 70 unchanged. Calling this also makes the
        /// column visible.
        /// </summary>
        void _SetColumn(int AColIndex, string ACaption
            , int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                gtvList.Columns[AColIndex].Width = AWidth;
            }
            gtvList.Columns[AColIndex].Visible = true;
        }

        DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
            {
                return (DataTable)grdList.DataSource;
            }
            else
            {
                return null;
            }
        }

        void BindBarBtnEvent()
        {
            barbtnAdd.ItemClick += barbtnDIY_ItemClick;

            barbtnEdit.ItemClick += barbtnDIY_ItemClick;

            barbtnDelete.ItemClick += barbtnDIY_ItemClick;

            barbtnUp.ItemClick += barbtnDIY_ItemClick;

            barbtnDown.ItemClick += barbtnDIY_ItemClick;

            barbtnCopy.ItemClick += barbtnDIY_ItemClick;

            barbtnClear.ItemClick += barbtnDIY_ItemClick;
            
            BarbtnExportCSV.ItemClick += barbtnDIY_ItemClick;

            BarbtnImportCSV.ItemClick += barbtnDIY_ItemClick;
        }

        /// <summary>
        /// All toolbar buttons share this handler, which picks the action by matching the clicked
        /// item. Up moves the step by -1 and Down by +1.
        /// </summary>
        void barbtnDIY_ItemClick(object sender,ItemClickEventArgs e)
        {
            BarItem item = e.Item;
            if (item == barbtnAdd)
            {
                AddItem();
            }
            else if (item == barbtnEdit)
            {
                EditItem();
            }
            else if (item == barbtnDelete)
            {
                DeleteItem();
            }
            else if (item == barbtnUp)
            {
                MoveItem(-1);
            }
            else if (item == barbtnDown)
            {
                MoveItem(1);
            }
            else if (item == barbtnCopy)
            {
                CopyItem();
            }
            else if (item == barbtnClear)
            {
                ClearItem();
            }
            else if (item == BarbtnExportCSV)
            {
                ExportCSV();
            }
            else if (item == BarbtnImportCSV)
            {
                ImportCSV();
            }
        }

        /// <summary>
        /// Reads through FScripts, so it is only valid after LoadData.
        /// </summary>
        public int FileBH
        {
            get { return FScripts.BH; }
        }

        public void LoadData(TSEQFile AObj)
        {
            FScripts = AObj;
        }

        public void UpdateCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                RefrashList();
                edtSEQRunCount.Text = FScripts.Config.RunCount.ToString();
            }
            else
            {
                // Text that is not a valid integer is stored as 0. TryCheckTJ is the place that
                // rejects a negative count.
                FScripts.Config.RunCount = PublicSys.StrToIntDef(edtSEQRunCount.Text, 0);
            }
        }

        /// <summary>
        /// Deletes every row and rebuilds the table from Steps. CCol_Index holds the 0-based
        /// position, and CCol_XH holds the 1-based number shown as the row number. EndUpdate runs
        /// in finally so the grid is unlocked even if a step's display method throws.
        /// </summary>
        void RefrashList()
        {
            grdList.BeginUpdate();
            try
            {
                DataTable dtList = GetDataSource();
                dtList.Rows.Clear();

                for (int i = 0; i < FScripts.Steps.Count; i++)
                {
                    TSEQStepItem item = FScripts.Steps[i];
                    DataRow dr = dtList.NewRow();
                    dr[CCol_Index] = i;
                    dr[CCol_XH] = i + 1;

                    dr[CCol_ModeFunc] = item.DTModeFunc();
                    dr[CCol_Range] = item.DTRange();
                    dr[CCol_Value] = item.DTValue();
                    dr[CCol_Rate] = item.DTRate();
                    dr[CCol_RangeTwo] = item.DTRangeTwo();
                    dr[CCol_OnTime] = item.DTOnTime();
                    dr[CCol_CheckLB] = item.DTCheckLB();
                    dr[CCol_CheckErrDo] = item.DTCheckErrDo();
                    
                    dtList.Rows.Add(dr);
                }
            }
            finally
            {
                grdList.EndUpdate();
            }
        }

        #region 按钮
        /// <summary>
        /// 添加
        /// </summary>
        public void AddItem()
        {
            if (!CheckList())
            {
                return;
            }

            int nPos = -1;

            // The dialog opens empty. A step is created only if the dialog reports an update, so
            // cancelling leaves Steps unchanged.
            FormSEQEditItem frm = new FormSEQEditItem();
            frm.PutData(null);
            frm.ShowDialog();

            if (frm.IsUpdate)
            {
                TSEQStepItem item = FScripts.AddItem(nPos);
                frm.GetData(item);
                RefrashList();
                DoChanged();
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void EditItem()
        {
            TSEQStepItem item = SelectedListItem;
            if (item == null)
            {
                return;
            }

            FormSEQEditItem frm = new FormSEQEditItem();
            frm.PutData(item);
            frm.ShowDialog();

            if (frm.IsUpdate)
            {
                // The existing step object is changed in place, and the list is then rebuilt to
                // show the new values.
                frm.GetData(item);
                RefrashList();
                DoChanged();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteItem()
        {
            TSEQStepItem item = SelectedListItem;
            if (item == null)
            {
                return;
            }
            // There is no confirmation, and the Delete key reaches this method too.
            FScripts.DeleteItem2(item);
            RefrashList();
            DoChanged();
        }

        /// <summary>
        /// Swaps the focused step with its neighbour. For example, with idx 2 and APos -1, nPos is
        /// 1: Steps[1] and Steps[2] trade places, the grid is rebuilt, and focus moves to row 1.
        /// Any APos other than 1 moves the step up. At either end the method returns without a
        /// change.
        /// </summary>
        void MoveItem(int APos)
        {
            if (FScripts.Steps.Count == 0)
            {
                return;
            }
            int nPos;
            int idx = SelectedListIndex;
            if (APos == 1)
            {
                nPos = idx + 1;
                if (nPos >= FScripts.Steps.Count)
                {
                    return;
                }
            }
            else
            {
                nPos = idx - 1;
                if (nPos < 0)
                {
                    return;
                }
            }

            TSEQStepItem item = FScripts.Steps[nPos];
            FScripts.Steps[nPos] = FScripts.Steps[idx];
            FScripts.Steps[idx] = item;

            RefrashList();
            DoChanged();

            // Focus is set after RefrashList, because rebuilding the rows would otherwise leave
            // the focus where it was.
            SelectedListIndex = nPos;
        }

        /// <summary>
        /// 复制一项
        /// </summary>
        void CopyItem()
        {
            TSEQStepItem item = SelectedListItem;
            if (item == null)
            {
                return;
            }

            // The copy is a separate object filled by Assign, so later edits to one step do not
            // show up in the other.
            TSEQStepItem newItem = new TSEQStepItem();
            newItem.Assign(item);
            FScripts.AddItem(newItem);
            RefrashList();
            DoChanged();
            // Steps.Count is one past the last row. The SelectedListIndex setter clamps it to
            // Count - 1, which focuses the new copy.
            SelectedListIndex = FScripts.Steps.Count;
        }

        void ClearItem()
        {
            if (!PublicSys.ConfirmMsg("确定清空列表？"))
            {
                return;
            }
            FScripts.ClearItems();
            RefrashList();
            DoChanged();
        }

        void ImportCSV()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "csv|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The grid is refreshed only after the file has been loaded into FScripts, so what
                // is shown matches what was read.
                FScripts.LoadCSVFile(dlg.FileName);
                RefrashList();
                DoChanged();
            }
        }

        void ExportCSV()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "csv|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FScripts.SaveCSVFile(dlg.FileName);
                PublicSys.InfMsg("操作成功");
            }
        }
        #endregion

        void gtvList_DoubleClick(object sender, System.EventArgs e)
        {
            EditItem();
        }
        void gtvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteItem();
            }
        }

        /// <summary>
        /// Currently lets every add go ahead. It is the check AddItem runs before opening the
        /// dialog.
        /// </summary>
        bool CheckList()
        {
            return true;
        }

        void DoChanged()
        {
            if (FScripts != null)
            {
                FScripts.DoChanged();
            }
        }

        /// <summary>
        /// The getter returns -1 when the grid has no rows. The setter clamps values past the end
        /// to the last row, ignores the call when the grid is empty, and swallows any error raised
        /// while setting focus.
        /// </summary>
        int SelectedListIndex
        {
            get
            {
                if (gtvList.RowCount > 0)
                {
                    return gtvList.FocusedRowHandle;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (gtvList.RowCount == 0)
                {
                    return;
                }
                try
                {
                    int pos = value;
                    if (pos >= gtvList.RowCount)
                    {
                        pos = gtvList.RowCount - 1;
                    }
                    gtvList.FocusedRowHandle = pos;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns null when no file is loaded or the grid is empty. Otherwise the focused row
        /// handle is used as the index into Steps.
        /// </summary>
        TSEQStepItem SelectedListItem
        {
            get
            {
                TSEQStepItem item = null;
                if (FScripts == null)
                {
                    return item;
                }
                if (gtvList.RowCount > 0)
                {
                    int nPos = gtvList.FocusedRowHandle;
                    item = FScripts.Steps[nPos];
                }
                return item;
            }
        }

        /// <summary>
        /// Returns false and puts a hint made of the label text plus an error suffix into AHint
        /// when the run count reads below zero. Zero or more passes and returns true, leaving AHint
        /// unchanged.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            if (TAppDevExpress.GetEdtValue(edtSEQRunCount, -99) < 0)
            {
                AHint = FLabelHint.GetLabelHint(lblSEQRunCount) + "," + TAppPublic.C_Error;
                return Result;
            }
            return true;
        }
    }
}
