/*
 * Edits a list of sequence steps, each with an on/off state, a current setpoint and an on-time, in
 * a grid backed by a DataTable, and syncs that table with a TSEQScripts object. UpdateCtrl(true)
 * rebuilds the rows from the script's items, and UpdateCtrl(false) rebuilds the script's items
 * from the rows. The toolbar actions change only the DataTable, so grid edits reach the script
 * only through UpdateCtrl(false). That happens when SEQScripts is reassigned and before a CSV
 * export. A CSV import loads into the script and then repaints the grid.
 */
using System;
using FenveDor;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System.Data;

namespace ALSAVIA.UIHost.SEQ
{
    /// <summary>
    /// SEQ脚本编辑器UI
    /// </summary>
    internal partial class FrameSEQEditer : System.Windows.Forms.UserControl
    {
        #region 私有变量
        /// <summary>
        /// Script being edited; may be null, in which case UpdateCtrl(false) returns at once and
        /// UpdateCtrl(true) leaves the table empty.
        /// </summary>
        private TSEQScripts FScripts;
        #endregion


        public FrameSEQEditer()
        {

            InitializeComponent();
            CPub.TAppDevExpress.InitBarManager(this.barManager1);

            InitDataSource();
            // These must come after InitDataSource, which turns editing off for every column; the
            // three columns are then turned back on by position.
            this.gtvList.Columns[CCol_OnOff_n].OptionsColumn.AllowEdit = true;
            this.gtvList.Columns[CCol_ISet_n].OptionsColumn.AllowEdit = true;
            this.gtvList.Columns[CCol_OnTime_n].OptionsColumn.AllowEdit = true;

            BindBarBtnEvent();

            this.mID_SEQLoadFile.Click += mIDLoadFile_Click;
            this.mID_SEQSaveFile.Click += mIDSaveFile_Click;
        }
        #region 私有 属性/方法
        /// <summary>
        /// Grid列表中，当前焦点项的Index；
        /// </summary>
        private int SelectedListIndex
        {
            // Sorting, filtering and grouping are disabled on the view, so the focused row handle
            // matches the DataTable row index that the editing methods pass to Rows; an empty grid
            // gives -1.
            get
            {
                if (this.gtvList.RowCount > 0)
                {
                    return gtvList.FocusedRowHandle;
                }
                return -1;
            }
            // Values past the end are clamped to the last row, e.g. 10 with 7 rows focuses row 6;
            // negative values are passed through, and any exception from the grid is swallowed.
            set
            {
                if (this.gtvList.RowCount == 0) return;
                try
                {
                    int idx=value;
                    if(idx>=this.gtvList.RowCount)
                    {
                        idx=this.gtvList.RowCount-1;
                    }
                    this.gtvList.FocusedRowHandle = idx;
                }
                catch
                {
                }
            }
        }
        
        public void InitDataSource()
        {
            // Table columns are mapped to grid columns by position in the loop below, so this
            // order must match the designer's columns and the CCol_*_n constants.
            System.Data.DataTable ADT = new DataTable("ChlList");
            ADT.Columns.Add(CCol_OnOff, typeof(string));
            ADT.Columns.Add(CCol_ISet, typeof(double));
            ADT.Columns.Add(CCol_OnTime, typeof(int));
            for (int i = 0; i < ADT.Columns.Count; i++)
            {
                System.Data.DataColumn DC = ADT.Columns[i];
                this.gtvList.Columns[i].FieldName = DC.ColumnName;
            }
            // Captions are looked up by field name, so this must follow the FieldName loop above.
            this.gtvList.Columns[CCol_ISet].Caption = PubTypes.PutReplaceDWCaption("工作电流", "([A])");
            this.gtvList.Columns[CCol_OnTime].Caption = PubTypes.PutReplaceDWCaption("持续时间", "([TS])");
            for(int i=0;i<this.gtvList.Columns.Count;i++)
            {
                this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            this.gtvList.IndicatorWidth = 30;

            // The first column's editor offers OFF and ON; ItemFromGrid treats only the exact C_ON
            // text as on.
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox AC1 =
                (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)this.gtvList.Columns[0].ColumnEdit;
            AC1.Items.Clear();
            AC1.Items.Add(C_OFF);
            AC1.Items.Add(C_ON);

            // GetDataSource returns this table; if DataSource were anything other than a
            // DataTable, it would return null.
            this.grdList.DataSource = ADT;
        }
        private System.Data.DataTable GetDataSource()
        {
            if (this.grdList.DataSource is System.Data.DataTable)
            {
                return (System.Data.DataTable)this.grdList.DataSource;
            }
            return null;
        }

        private void BindBarBtnEvent()
        {
            this.barBtnAddItem.ItemClick += barbtnDIY_ItemClick;
            this.barbtnInsert.ItemClick += barbtnDIY_ItemClick;
            this.barBtnEditItem.ItemClick += barbtnDIY_ItemClick;
            this.barBtnDeleteItem.ItemClick += barbtnDIY_ItemClick;
            this.barbtnUp.ItemClick += barbtnDIY_ItemClick;
            this.barbtnDown.ItemClick += barbtnDIY_ItemClick;
            this.barbtnCopy.ItemClick += barbtnDIY_ItemClick;
            this.barBtnClearItem.ItemClick += barbtnDIY_ItemClick;
        }
        /// <summary>
        /// One handler serves all the bar buttons and picks the action by comparing e.Item with
        /// each button.
        /// </summary>
        private void barbtnDIY_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarItem AItem = e.Item;
            if (AItem == this.barBtnAddItem)
            {
                this.AddItem();
                return;
            }
            if (AItem == this.barbtnInsert)
            {
                this.InsertItem();
                return;
            }
            if (AItem == this.barBtnDeleteItem)
            {
                this.DeleteItem();
                return;
            }
            if (AItem == this.barbtnCopy)
            {
                this.CopyItem();
                return;
            }
            if (AItem == this.barBtnClearItem)
            { this.ClearItem(); }
        }
        #endregion

        #region 外部调用接口属性/方法
        /// <summary>
        /// 可设置SEQ Scripts，支持事先并未指向具体实例的绑定方式。方便界面初始化时发布。
        /// </summary>
        public TSEQScripts SEQScripts
        {
            get { return FScripts; }
            // Writes pending grid edits into the old script first (skipped when it is null), then
            // fills the grid from the new one.
            set
            {
                this.UpdateCtrl(false);
                FScripts = value;
                this.UpdateCtrl(true);
            }
        }
        /// <summary>
        /// 刷新界面。当前只要可设定Grid列表
        /// </summary>
        /// <param name="AToCtrl"></param>
        public void UpdateCtrl(bool AToCtrl)
        {
            // Grid painting is suspended while the table is cleared and refilled; the finally
            // block resumes it even if a row copy throws.
            if (AToCtrl)
            {
                System.Data.DataTable ADT = this.GetDataSource();
                this.gtvList.BeginDataUpdate();
                try
                {
                    ADT.Clear();
                    for (int i = 0; FScripts != null && i < FScripts.Items.Count; i++)
                    {
                        TSEQItem TStepItem = FScripts.Items[i];
                        DataRow AR = ADT.NewRow();
                        ItemToGrid(AR, TStepItem);
                        ADT.Rows.Add(AR);
                    }
                }
                finally
                {
                    this.gtvList.EndDataUpdate();
                }
            }
            else
            {
                // The script is emptied and one item is added per row, so the item order follows
                // the grid row order.
                if (FScripts == null) return;
                System.Data.DataTable ADT = this.GetDataSource();
                FScripts.ClearItem();
                for (int i = 0; i < ADT.Rows.Count; i++)
                {
                    TSEQItem TStepItem = FScripts.AddItem();

                    ItemFromGrid(ADT.Rows[i], TStepItem);
                }
            }
        }
        /// <summary>
        /// 从item更新列表
        /// </summary>
        /// <param name="AR"></param>
        /// <param name="AItem"></param>
        private void ItemToGrid(System.Data.DataRow AR, TSEQItem AItem)
        {
            // A true ON flag is shown as "ON"; anything else is shown as "OFF".
            if (AItem.ON)
            {
                AR[CCol_OnOff] = C_ON;
            }
            else
            {
                AR[CCol_OnOff] = C_OFF;
            }
            AR[CCol_ISet] = AItem.SetI;
            AR[CCol_OnTime] = AItem.OnTime;
        }
        /// <summary>
        /// Used for new rows, which always start as OFF.
        /// </summary>
        private void ItemToGrid(System.Data.DataRow AR, double ASetI,int AOnTime)
        {
            AR[CCol_OnOff] = C_OFF;
            AR[CCol_ISet] = ASetI;
            AR[CCol_OnTime] = AOnTime;
        }
        /// <summary>
        /// 从列表更新ITem
        /// </summary>
        /// <param name="AR"></param>
        /// <param name="AItem"></param>
        private void ItemFromGrid(System.Data.DataRow AR, TSEQItem AItem)
        {
            // Each field is copied only when its cell is not null, so an empty cell leaves the
            // item's current value in place.
            if (!TDmDB.DBIsNull(AR, CCol_OnOff))
            {
                string s = Convert.ToString(AR[CCol_OnOff]);
                AItem.ON = (s == C_ON);
            }
            if (!TDmDB.DBIsNull(AR, CCol_ISet))
            {
                AItem.SetI = Convert.ToDouble(AR[CCol_ISet]);
            }
            if (!TDmDB.DBIsNull(AR, CCol_OnTime))
            {
                AItem.OnTime = Convert.ToInt32(AR[CCol_OnTime]);
            }
        }
        private void AddItem()
        {
            System.Data.DataTable ADT = GetDataSource();
            DataRow AR = ADT.NewRow();
            // Appends a default OFF row with setpoint 1 and on-time 1 at the end of the list.
            ItemToGrid(AR, 1, 1);
            ADT.Rows.Add(AR);
        }
        private void InsertItem()
        {
            System.Data.DataTable ADT = GetDataSource();
            int Idx = this.SelectedListIndex;
            // Inserts before the focused row, e.g. with focus on row 2 the new row becomes row 2
            // and the old one moves to row 3; with no focus it goes to the top.
            if (Idx < 0) Idx = 0;
            DataRow AR = ADT.NewRow();
            ItemToGrid(AR, 1, 1);
            ADT.Rows.InsertAt(AR, Idx);
        }
        private void DeleteItem()
        {
            System.Data.DataTable ADT = GetDataSource();
            if (ADT.Rows.Count == 0) return;
            // Removes the focused row by its index.
            int idx = SelectedListIndex;

            ADT.Rows.RemoveAt(idx);
        }
        private void ClearItem()
        {
            System.Data.DataTable ADT = GetDataSource();
            if (ADT.Rows.Count == 0) return;
            // Clearing needs the user's confirmation; declining keeps every row.
            if (!PublicSys.ConfirmMsg("确定清空列表？")) return;

            ADT.Rows.Clear();
        }
        private void CopyItem()
        {
            System.Data.DataTable ADT = GetDataSource();
            if (ADT.Rows.Count == 0) return;
            int Idx = this.SelectedListIndex;

            // The source row goes through a temporary item, so null cells take that item's
            // defaults, and the copy is appended at the end rather than after the source.
            TSEQItem TItem = new TSEQItem();
            ItemFromGrid(ADT.Rows[Idx], TItem);

            DataRow AR = ADT.NewRow();
            ItemToGrid(AR, TItem);
            ADT.Rows.Add(AR);
        }
        private void mIDSaveFile_Click(object sender, EventArgs e)
        {
            // A new CSV dialog is built here on each click.
            System.Windows.Forms.SaveFileDialog SDlg = new System.Windows.Forms.SaveFileDialog();
            SDlg.Filter = "CSV|*.csv";
            SDlg.DefaultExt = "csv";
            if (SDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Grid edits are written into the script before saving, so the file holds what is
                // on screen.
                this.UpdateCtrl(false);
                FScripts.SaveCSVFile(SDlg.FileName);
                PublicSys.InfMsg("操作完成");
            }
        }
        private void mIDLoadFile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ODlg = new System.Windows.Forms.OpenFileDialog();
            ODlg.Filter = "CSV|*.csv";
            ODlg.DefaultExt = "csv";
            if (ODlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The grid is rebuilt from the script afterwards, so rows not yet written back
                // with UpdateCtrl(false) are replaced.
                FScripts.LoadCSVFile(ODlg.FileName);
                this.UpdateCtrl(true);
            }
        }
        #endregion


        /// <summary>
        /// C_ON and C_OFF are the combo texts stored in the first column; the CCol_ names are
        /// DataTable column names and the _n values are the matching grid column positions.
        /// </summary>
        const string C_ON = "ON";
        const string C_OFF = "OFF";
        const string CCol_OnOff = "CCol_OnOff";
        const string CCol_ISet = "CCol_ISet";
        const string CCol_OnTime = "CCol_OnTime";

        const int CCol_OnOff_n = 0;
        const int CCol_ISet_n = 1;
        const int CCol_OnTime_n = 2;

        /// <summary>
        /// Shows 1-based row numbers in the indicator column, e.g. handle 0 shows "1"; negative
        /// handles are left unchanged.
        /// </summary>
        private void gtvList_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle > -1)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }
    }
}
