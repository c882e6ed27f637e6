/*
 * Shows the steps of a sequence object in a read-only grid and edits them through toolbar buttons,
 * a double click or the Delete key. LoadData must be called before the other public members,
 * because they use FScripts without a null check. UpdateCtrl(true) copies the steps into a
 * DataTable bound to the grid, and UpdateCtrl(false) writes the run count back. Each edit (add,
 * edit, delete, move, copy, clear, CSV import) changes the sequence object first, then rebuilds
 * the grid from it with RefrashList and calls the object's DoChanged. Selection reads the grid's
 * FocusedRowHandle as an index into Steps, so grid row order must match list order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FenveDor;
using CPub;

namespace IXSATRA.UIHost.SEQ
{
    internal partial class FrameSEQStepEditor : UserControl
    {
        /// <summary>
        /// The sequence being edited. It is set only by LoadData, and most members use it without
        /// checking for null.
        /// </summary>
        private TSEQFile FScripts;
        private TPubLabelHint FLabelHint;

        /// <summary>
        /// These are DataTable column names, and they also become the grid columns' FieldName
        /// values.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_XH = "CCol_XH";
        private const string CCol_VSet = "CCol_VSet";
        private const string CCol_ASet = "CCol_ASet";
        private const string CCol_RSet = "CCol_RSet";
        private const string CCol_OnTime = "CCol_OnTime";
        private const string CCol_PDValue = "CCol_PDValue";

        /// <summary>
        /// Positions shared by the DataTable and gtvList.Columns, because InitDataSource binds the
        /// i-th grid column to the i-th table column. Column 0 holds the zero-based list position
        /// and is never made visible.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_XH_n = 1;
        private const int CCol_VSet_n = 2;
        private const int CCol_ASet_n = 3;
        private const int CCol_RSet_n = 4;
        private const int CCol_OnTime_n = 5;
        private const int CCol_PDValue_n = 6;

        public FrameSEQStepEditor()
        {
            InitializeComponent();

            TAppDevExpress.InitBarManager(barManager1);

            BindBarBtnEvent();


            // Needs the designer's grid columns to exist already. The table adds seven columns,
            // and the designer creates fifteen, so indexing by position stays in range.
            InitDataSource();

            TAppDevExpress.PutdxBarImgTxt(barTool1, TAppPublic.LangID == 0);
             
            FLabelHint = new TPubLabelHint();
            FLabelHint.PutLabelHint(this);

            gtvList.DoubleClick += gtvList_DoubleClick;
            gtvList.KeyDown += gtvList_KeyDown;
        }

        /// <summary>
        /// Hides every grid column and makes it read-only, then builds a seven-column table and
        /// binds it by position, so table column 2 (CCol_VSet) feeds gtvList.Columns[2]. _SetColumn
        /// then shows columns 1 to 6 again; column 0 and columns 7 to 14 stay hidden.
        /// </summary>
        private void InitDataSource()
        {
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int));
            dt.Columns.Add(CCol_XH, typeof(string));
            dt.Columns.Add(CCol_VSet, typeof(string));
            dt.Columns.Add(CCol_ASet, typeof(string));
            dt.Columns.Add(CCol_RSet, typeof(string));
            dt.Columns.Add(CCol_OnTime, typeof(string));
            dt.Columns.Add(CCol_PDValue, typeof(string));

            //再和GridView绑定
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }
            grdList.DataSource = dt;

            _SetColumn(CCol_XH_n, LangMRs.CSV_XH, 50);
            _SetColumn(CCol_VSet_n, LangMRs.CSV_Volt + G_AppGlobal.GetDWV(true), 90);
            _SetColumn(CCol_ASet_n, LangMRs.CSV_OutA + G_AppGlobal.GetDWA(true), 90);
            _SetColumn(CCol_RSet_n, LangMRs.CSV_R + G_AppGlobal.GetInRDW(true), 90);
            _SetColumn(CCol_OnTime_n, LangMRs.CSV_StepTime + PubTypes.PutReplaceDWCaption("([TS])", ""), 90);
            _SetColumn(CCol_PDValue_n, "检查判定上下限" + G_AppGlobal.GetDWA(true), 120);
            // Overrides the Visible = true that _SetColumn just set, so the judgement column shows
            // only when IsRSKJCode is true.
            gtvList.Columns[CCol_PDValue_n].Visible = G_AppGlobal.IsRSKJCode;
            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative width, the default, keeps the designer width. The column is made visible in
        /// every case.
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

        /// <summary>
        /// Returns null when the data source is not a DataTable. RefrashList does not check for
        /// this and would then fail on d.Rows.
        /// </summary>
        private DataTable GetDataSource()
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

        #region "Bar Btn Event"

        private void BindBarBtnEvent()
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
        /// All nine buttons share this handler. The clicked item is matched by reference, and an
        /// unmatched item does nothing.
        /// </summary>
        private void barbtnDIY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarItem a_bar = e.Item;
            if (a_bar == this.barbtnAdd)
            {
                AddItem();
            }
            else if (a_bar == this.barbtnEdit)
            {
                EditItem();
            }
            else if (a_bar == this.barbtnDelete)
            {
                DeleteItem();
            }
            else if (a_bar == this.barbtnUp)
            {
                MoveItem(-1);
            }
            else if (a_bar == this.barbtnDown)
            {
                MoveItem(1);
            }
            else if (a_bar == this.barbtnCopy)
            {
                CopyItem();
            }
            else if (a_bar == this.barbtnClear)
            {
                ClearItem();
            }
            else if (a_bar == this.BarbtnExportCSV)
            {
                ExportCSV();
            }
            else if (a_bar == this.BarbtnImportCSV)
            {
                ImportCSV();
            }
        }

        #endregion

        /// <summary>
        /// Throws a NullReferenceException if LoadData has not been called yet.
        /// </summary>
        public int FileBH
        {
            get
            {
                return FScripts.BH;
            }
        }

        public void LoadData(TSEQFile AObj)
        {
            FScripts = AObj;
        }

        #region "UI UpdateCtrl"

        /// <summary>
        /// true copies from the sequence object into the controls, and false copies from the
        /// controls back into it. Only the run count goes back; the steps are already written back
        /// by each edit action.
        /// </summary>
        public void UpdateCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                RefrashList();
                edtSEQRunCount.Text = FScripts.Config.RunCount.ToString();
            }
            else
            {
                // 0 is passed as the fallback value for text that is not a number.
                FScripts.Config.RunCount = PublicSys.StrToIntDef(edtSEQRunCount.Text, 0);
            }
        }

        /// <summary>
        /// Rebuilds every row from FScripts.Steps between BeginUpdate and EndUpdate, so the grid
        /// redraws only once. The finally block makes sure EndUpdate still runs if a step's DT
        /// method throws.
        /// </summary>
        private void RefrashList()
        {
            grdList.BeginUpdate();
            try
            {
                DataTable d = GetDataSource();
                d.Rows.Clear();
                for (int i = 0; i < FScripts.Steps.Count; i++)
                {
                    TSEQStepItem obj = FScripts.Steps[i];

                    DataRow dr = d.NewRow();
                    // Index is zero-based and XH is one-based, so the third step gets 2 and 3.
                    dr[CCol_Index] = i;
                    dr[CCol_XH] = i + 1;
                    dr[CCol_VSet] = obj.DTSetV();
                    dr[CCol_ASet] = obj.DTSetA();
                    dr[CCol_RSet] = obj.DTSetR();
                    dr[CCol_OnTime] = obj.DTOnTime();
                    dr[CCol_PDValue] = obj.DTPDValue();
                    d.Rows.Add(dr);
                }
            }
            finally
            {
                grdList.EndUpdate();
            }
        }

        #endregion

        #region "event "
        /// <summary>
        /// The 200-step limit is checked before the dialog opens. A step is created and filled from
        /// the form only when the dialog reports IsUpdate, so a cancelled dialog leaves Steps
        /// unchanged.
        /// </summary>
        public void AddItem()
        {
            if (CheckList() == false)
            {
                return;
            }
            int APos = -1;
            FormSEQEditItem form = new FormSEQEditItem();
            form.PutData(null);
            form.ShowDialog();
            if (form.IsUpdate == true)
            {
                TSEQStepItem obj = FScripts.AddItem(APos);
                form.GetData(obj);
                RefrashList();

                DoChanged();
            }
        }

        /// <summary>
        /// Edits the selected step in place. GetData, the refresh and DoChanged run only when the
        /// dialog reports IsUpdate.
        /// </summary>
        public void EditItem()
        {
            TSEQStepItem obj = SelectedListItem;
            if (obj == null)
            {
                return;
            }
            FormSEQEditItem form = new FormSEQEditItem();
            form.PutData(obj);
            form.ShowDialog();
            if (form.IsUpdate == true)
            {
                form.GetData(obj);
                RefrashList();

                DoChanged();
            }
        }

        /// <summary>
        /// Removes the focused step from the sequence object and rebuilds the grid. Without a
        /// selection nothing happens.
        /// </summary>
        public void DeleteItem()
        {

            TSEQStepItem obj = SelectedListItem;
            if (obj == null)
            {
                return;
            }

            FScripts.DeleteItem2(obj);
            RefrashList();

            DoChanged();
        }

        /// <summary>
        /// Swaps the focused step with its neighbour in Steps. With 4 steps and row 3 focused,
        /// moving down gives move_index 4, which is not below the count, so nothing happens. Moving
        /// up swaps steps 3 and 2 and then focuses row 2, so the focus follows the moved step.
        /// </summary>
        private void MoveItem(int APos)
        {
            if (FScripts.Steps.Count == 0)
            {
                return;
            }
            int move_index;
            int cur_index = SelectedListIndex;
            if (APos == 1)
            {

                move_index = cur_index + 1;
                if (move_index >= FScripts.Steps.Count)
                {
                    return;
                }
            }
            else
            {
                move_index = cur_index - 1;
                if (move_index < 0)
                {
                    return;
                }
            }

            TSEQStepItem obj = FScripts.Steps[move_index];
            FScripts.Steps[move_index] = FScripts.Steps[cur_index];
            FScripts.Steps[cur_index] = obj;

            RefrashList();

            DoChanged();

            this.SelectedListIndex = move_index;
        }

        /// <summary>
        /// Builds a new step with Assign from the selected one and appends it. Setting the focus to
        /// Steps.Count goes past the last row, and the setter clamps it: with 5 steps after the
        /// copy, 5 becomes row 4, the copy.
        /// </summary>
        private void CopyItem()
        {
            TSEQStepItem obj = SelectedListItem;
            if (obj == null)
            {
                return;
            }
            if (CheckList() == false)
            {
                return;
            }
            TSEQStepItem nobj = new TSEQStepItem();
            nobj.Assign(obj);
            FScripts.AddItem(nobj);
            RefrashList();
            DoChanged();
            this.SelectedListIndex = FScripts.Steps.Count;
        }

        /// <summary>
        /// Nothing is cleared unless the user confirms.
        /// </summary>
        private void ClearItem()
        {
            if (PublicSys.ConfirmMsg(LangMRs.StepEditerClearItem) == false)
            {
                return;
            }
            FScripts.ClearItems();

            RefrashList();

            DoChanged();
        }

        /// <summary>
        /// LoadCSVFile reports its failure text through AHint. On failure that text is shown after
        /// the failure message, and the grid is neither rebuilt nor marked as changed.
        /// </summary>
        private void ImportCSV()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "csv|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string AHint = "", AFilePath = dlg.FileName;
                if (!FScripts.LoadCSVFile(AFilePath, ref AHint))
                {
                    PublicSys.InfMsg(LangMRs.StepEditer_Fail + PubTypes.NewLines + AHint);
                    return;
                }

                RefrashList();
                DoChanged();
            }

        }

        /// <summary>
        /// Writes the current steps to the chosen file and shows the success message once
        /// SaveCSVFile returns.
        /// </summary>
        private void ExportCSV()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "csv|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FScripts.SaveCSVFile(dlg.FileName);
                PublicSys.InfMsg(LangMRs.StepEditer_Success);
            }
        }
        #endregion

        #region "Event"

        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            EditItem();
        }

        private void gtvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteItem();
            }
        }
        #endregion


        /// <summary>
        /// Limits the list to 200 steps. At 200 or more, add and copy are refused with a message
        /// ending in "-200".
        /// </summary>
        private bool CheckList()
        {
            if (FScripts.Steps.Count >= 200)
            {
                string AMsg = LangMRs.FrameSEQStepEditor_CheckList;
                PublicSys.InfMsg(string.Format("{0}-{1}", AMsg, 200));
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Guarded because it can be reached before LoadData has set FScripts.
        /// </summary>
        private void DoChanged()
        {
            if (FScripts != null)
            {
                FScripts.DoChanged();
            }
        }

        //选中
        private int SelectedListIndex
        {
            // Returns the focused row handle, or -1 when the grid has no rows.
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
            // Ignored when the grid is empty. A value past the end is clamped to the last row, and
            // any exception from setting the focus is swallowed.
            set
            {
                if (gtvList.RowCount == 0)
                {
                    return;
                }
                try
                {
                    int n = value;
                    if (n >= gtvList.RowCount)
                    {
                        n = gtvList.RowCount - 1;
                    }
                    gtvList.FocusedRowHandle = n;
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns null when no sequence is loaded or the grid is empty. Otherwise the focused row
        /// handle is used directly as the index into Steps.
        /// </summary>
        private TSEQStepItem SelectedListItem
        {
            get
            {
                TSEQStepItem Atem_step = null;
                if (FScripts == null)
                {
                    return Atem_step;
                }
                if (gtvList.RowCount > 0)
                {
                    int ix = gtvList.FocusedRowHandle;
                    Atem_step = FScripts.Steps[ix];
                }
                return Atem_step;
            }
        }

        /// <summary>
        /// -99 is passed as the fallback to GetEdtValue. Any result below 0 fails the check and
        /// sets AHint to the run-count label's hint followed by an error text.
        /// </summary>
        public bool TryCheckTJ(ref string AHint)
        {
            bool tmpte = false;
            if (TAppDevExpress.GetEdtValue(edtSEQRunCount, -99) < 0)
            {
                AHint = FLabelHint.GetLabelHint(lblSEQRunCount) + "," + TAppPublic.C_Error; return tmpte;
            }
            return true;
        }
    }
}
