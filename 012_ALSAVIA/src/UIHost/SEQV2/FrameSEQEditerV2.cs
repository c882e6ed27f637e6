/*
 * Edits a list of sequence steps (set value, ON time, OFF time, loop count) in a grid backed by a
 * DataTable, which works as an editable copy of a TSEQScripts object. UpdateCtrl copies that
 * script into the table (true) or rebuilds the script's items from the table (false). The
 * SEQScripts setter, the CSV save handler and the CSV load handler all go through UpdateCtrl, so
 * the script and the grid stay in step. Toolbar buttons add, insert, delete, copy or clear table
 * rows directly, and the table is capped at C_MaxSEQStep rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CPub;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    internal partial class FrameSEQEditerV2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Upper bound on row count: ChkOKItemCount allows another row only while there are fewer
        /// than 64, so the table holds at most 64 rows.
        /// </summary>
        const int C_MaxSEQStep = 64;

        /// <summary>
        /// Script currently bound to the editor. Between calls to UpdateCtrl, the grid's DataTable,
        /// not this object, holds the user's pending edits.
        /// </summary>
        TSEQScripts FScripts;
        public EventHandler OnCopyToChl;
        // 数据库
        const string CCol_ISet = "CCol_ISet";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_OffTime = "CCol_OffTime";
        const string CCol_LoopNum = "CCol_LoopNum";

        /// <summary>
        /// Grid column positions. They must match both the designer's column order and the order in
        /// which InitDataSource adds DataTable columns.
        /// </summary>
        const int CCol_ISet_n = 0;
        const int CCol_OnTime_n = 1;
        const int CCol_OffTime_n = 2;
        const int CCol_LoopNum_n = 3;

        public FrameSEQEditerV2()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            // InitDataSource turns editing off for every column, so the four AllowEdit lines below
            // must run after it or they would be overwritten.
            InitDataSource();

            gtvList.Columns[CCol_ISet_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_OnTime_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_OffTime_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_LoopNum_n].OptionsColumn.AllowEdit = true;

            BindBarBtnEvent();
            TAppDevExpress.PutEvenRowColor(this.gtvList);
            TAppDevExpress.DisabledGridSort(this.gtvList);

            mID_SEQLoadFile.Click += mIDLoadFile_Click;
            mID_SEQSaveFile.Click += mIDSaveFile_Click;

            // The copy-to-channel menu entry starts hidden; code outside this class must make it
            // visible for OnCopyToChl to be reachable.
            mID_CopyToChl.Visible = false;
            mID_CopyToChl.Click += mID_CopyToChl_Click;
        }

        int SelectedListIndex
        {
            get
            {
                // With an empty grid this returns -1 rather than the focused handle, and
                // InsertItem relies on that value.
                if (gtvList.RowCount > 0)
                    return gtvList.FocusedRowHandle;
                else
                    return -1;
            }
            set
            {
                if (gtvList.RowCount == 0)
                    return;
                try
                {
                    int vIndex = value;
                    // Handles above the last row are clamped, e.g. 10 rows and value 15 gives
                    // focus to handle 9. Negative values are passed through unchanged, and any
                    // exception from the grid is swallowed.
                    if (vIndex >= gtvList.RowCount)
                        vIndex = gtvList.RowCount - 1;
                    gtvList.FocusedRowHandle = vIndex;
                }
                catch { }
            }
        }

        public void InitDataSource()
        {
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_ISet, typeof(Double));
            dt.Columns.Add(CCol_OnTime, typeof(Int32));
            dt.Columns.Add(CCol_OffTime, typeof(Int32));
            dt.Columns.Add(CCol_LoopNum, typeof(Int32));

            for (int I = 0; I < dt.Columns.Count; I++)
            {
                DataColumn vCol = dt.Columns[I];

                gtvList.Columns[I].FieldName = vCol.ColumnName;
            }

            // These captions replace the ones set in the designer.
            gtvList.Columns[CCol_ISet_n].Caption = PubTypes.PutReplaceDWCaption("工作电流", "([A])");
            gtvList.Columns[CCol_OnTime_n].Caption = PubTypes.PutReplaceDWCaption("ON时长", "([TS])");
            gtvList.Columns[CCol_OffTime_n].Caption = PubTypes.PutReplaceDWCaption("OFF时长", "([TS])");
            gtvList.Columns[CCol_LoopNum_n].Caption = "循环次数";

            // 禁止修改
            for (int I = 0; I < gtvList.Columns.Count; I++)
            {
                gtvList.Columns[I].OptionsColumn.AllowEdit = false;
            }

            // Widens the row indicator so the row numbers drawn by gtvList_CustomDrawRowIndicator
            // fit.
            this.gtvList.IndicatorWidth = 30;
            grdList.DataSource = dt;
        }

        private DataTable GetDataSource()
        {
            // Returns null if the grid has no DataTable bound, for example before InitDataSource
            // has run.
            if (grdList.DataSource is DataTable)
                return (DataTable)grdList.DataSource;
            else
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
        /// 通用处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barbtnDIY_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Dispatches by comparing the clicked item with each known button. Items not matched
            // here do nothing.
            var curBtn = e.Item;
            if (curBtn == barBtnAddItem)
            {
                AddItem();
                return;
            }
            if (curBtn == barbtnInsert)
            {
                InsertItem();
                return;
            }

            if (curBtn == barBtnDeleteItem)
            {
                DeleteItem();
                return;
            }
            if (curBtn == barbtnCopy)
            {
                CopyItem();
                return;
            }
            if (curBtn == barBtnClearItem)
            {
                ClearItem();
                return;
            }
        }

        public TSEQScripts SEQScripts
        {
            get { return FScripts; }
            set
            {
                // Flushes the grid into the outgoing script (skipped when it is null) before
                // switching, then fills the grid from the new script.
                UpdateCtrl(false);
                FScripts = value;
                UpdateCtrl(true);
            }
        }

        #region 数据事件
        public void UpdateCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                DataTable dt = GetDataSource();

                // BeginUpdate/EndUpdate stops the grid from redrawing as each row is added, and
                // the finally block ensures updates resume even if filling a row throws.
                this.gtvList.BeginUpdate();
                try
                {
                    dt.Clear();

                    for (int I = 0; I < FScripts.List.Count; I++)
                    {
                        var vItem = FScripts.List[I];
                        DataRow vDR = dt.NewRow();
                        ItemToGrid(vDR, vItem);
                        dt.Rows.Add(vDR);
                    }
                }
                finally
                {
                    this.gtvList.EndUpdate();
                }
            }
            else
            {
                if (FScripts != null)
                {
                    var dt = GetDataSource();

                    // The script's items are rebuilt from scratch in table row order, so row order
                    // on screen becomes step order.
                    FScripts.ClearItem();
                    for (int I = 0; I < dt.Rows.Count; I++)
                    {
                        var vItem = FScripts.AddItem();

                        ItemFromGrid(dt.Rows[I], vItem);
                    }
                }
            }
        }

        private void ItemToGrid(DataRow AR, TSEQItem AItem)
        {
            AR[CCol_ISet] = AItem.SetI;
            AR[CCol_OnTime] = AItem.OnTime;
            AR[CCol_OffTime] = AItem.OFFTime;
            AR[CCol_LoopNum] = AItem.LoopNum;
        }

        private void ItemToGrid(DataRow AR, Double ASetI, int AOnTime, int AOffTime, int ALoopNum)
        {
            AR[CCol_ISet] = ASetI;
            AR[CCol_OnTime] = AOnTime;
            AR[CCol_OffTime] = AOffTime;
            AR[CCol_LoopNum] = ALoopNum;
        }
        private void ItemFromGrid(DataRow AR, TSEQItem AItem)
        {
            // A null cell leaves the matching field of AItem unchanged rather than writing a
            // default.
            if (!TDmDB.DBIsNull(AR, CCol_ISet))
            {
                AItem.SetI = Convert.ToDouble(AR[CCol_ISet]);
            }
            if (!TDmDB.DBIsNull(AR, CCol_OnTime))
            {
                AItem.OnTime = Convert.ToInt32(AR[CCol_OnTime]);
            }
            if (!TDmDB.DBIsNull(AR, CCol_OffTime))
            {
                AItem.OFFTime = Convert.ToInt32(AR[CCol_OffTime]);
            }
            if (!TDmDB.DBIsNull(AR, CCol_LoopNum))
            {
                AItem.LoopNum = Convert.ToInt32(AR[CCol_LoopNum]);
            }
        }
        #endregion

        bool ChkOKItemCount(bool AShowHint = true)
        {
            // Checked before a row is added: with 63 rows this passes and allows the 64th, and
            // with 64 rows it fails and shows the limit message.
            bool vOK = GetDataSource().Rows.Count < C_MaxSEQStep;
            if (!vOK && AShowHint)
                PublicSys.InfMsg(string.Format("数据超过最大值({0})", C_MaxSEQStep));
            return vOK;
        }

        #region 按钮操作
        private void AddItem()
        {
            if (!ChkOKItemCount()) return;
            var dt = GetDataSource();
            DataRow vDR = dt.NewRow();
            // New rows use defaults 1, 5, 5 and 1 for set value, ON time, OFF time and loop count.
            // InsertItem uses the same values.
            ItemToGrid(vDR, 1, 5, 5, 1);
            dt.Rows.Add(vDR);
        }

        private void InsertItem()
        {
            if (!ChkOKItemCount()) return;
            var dt = GetDataSource();
            var vSeled = SelectedListIndex;
            // With no rows the index becomes Rows.Count, i.e. 0, so the insert goes at the end.
            // Otherwise the new row takes the focused row's place and pushes it down.
            if (vSeled < 0)
                vSeled = dt.Rows.Count;
            DataRow vDR = dt.NewRow();
            ItemToGrid(vDR, 1, 5, 5, 1);
            dt.Rows.InsertAt(vDR, vSeled);
        }

        private void DeleteItem()
        {
            var dt = GetDataSource();
            if (dt.Rows.Count == 0)
                return;
            var vSeled = SelectedListIndex;
            // Removes the focused row. The empty-table check above ensures SelectedListIndex is
            // not -1 at this point.
            dt.Rows.RemoveAt(vSeled);
        }

        private void ClearItem()
        {
            if (GetDataSource().Rows.Count == 0)
                return;
            if (!PublicSys.ConfirmMsg("确定清空列表？"))
                return;
            GetDataSource().Rows.Clear();
        }

        private void CopyItem()
        {
            if (!ChkOKItemCount()) return;
            var dt = GetDataSource();
            if (dt.Rows.Count == 0)
                return;
            var vSeled = SelectedListIndex;

            // The focused row goes through a TSEQItem, so its null cells take that item's initial
            // values. The copy is appended at the end of the table, not placed after the source
            // row.
            var vItem = new TSEQItem();
            ItemFromGrid(dt.Rows[vSeled], vItem);
            DataRow vDR = dt.NewRow();
            ItemToGrid(vDR, vItem);
            dt.Rows.Add(vDR);
        }

        #endregion

        // 保存
        private void mIDSaveFile_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "CSV|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Writes pending grid edits into FScripts first so the CSV contains what the grid
                // shows.
                UpdateCtrl(false);
                FScripts.SaveCSVFile(dlg.FileName);
                PublicSys.InfMsg("操作完成");
            }
        }

        // 加载
        private void mIDLoadFile_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "CSV|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Reading into FScripts and then calling UpdateCtrl(true) clears the table, so
                // grid edits not yet flushed to the script are replaced by the file's contents.
                FScripts.LoadCSVFile(dlg.FileName);

                UpdateCtrl(true);
            }
        }

        private void gtvList_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Only non-negative handles get a number, shown 1-based: handle 0 displays as "1".
                if (e.RowHandle > -1)
                { 
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        private void mID_CopyToChl_Click(object sender, EventArgs e)
        {
            // Forwards the click to whichever handler the owner assigned, and does nothing when
            // none is set.
            if (OnCopyToChl != null)
                OnCopyToChl(sender, e);
        }
    }
}
