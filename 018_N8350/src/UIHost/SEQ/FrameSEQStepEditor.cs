/*
 * Edits the step list of a TSEQFile passed in through LoadData. Each step is mirrored into one row
 * of a DataTable bound to the grid. Every toolbar, double-click or Delete-key action first changes
 * FScripts, then rebuilds the whole table with RefrashList and calls DoChanged. The grid is
 * display only, and the focused row handle is used directly as the index into FScripts.Steps.
 * LoadData must come before UpdateToCtrl or any action, because RefrashList, AddItem, MoveItem,
 * ClearItem and the CSV methods use FScripts without a null check.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CPub;
using FenveDor;
using N8350.APIInstrument;

namespace N8350.UIHost.SEQ
{
    /// <summary>
    /// 输出步骤编辑器
    /// </summary>
    internal partial class FrameSEQStepEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The file being edited, held by reference so step edits change it in place; it stays null
        /// until LoadData.
        /// </summary>
        private TSEQFile FScripts;

        /// <summary>
        /// Column names for the DataTable; InitDataSource adds them in the same order as the
        /// position constants below, because grid columns are bound by position.
        /// </summary>
        const string CCol_Index = "CCol_Index";                 //游标
        const string CCol_XH = "CCol_XH";                       //序号
        const string CCol_ModeFunc = "CCol_ModeFunc";           //功能
        const string CCol_Value = "CCol_Value";                 //设定值
        const string CCol_Rate = "CCol_Rate";                   //上升斜率/下降斜率
        const string CCol_OnTime = "CCol_OnTime";              //单步延时
        const string CCol_CheckLB = "CCol_CheckLB";         //检查内容

        /// <summary>
        /// Positions of the same columns in the grid; position 0 is never passed to _SetColumn, so
        /// the index column stays hidden.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_XH_n = 1;
        const int CCol_ModeFunc_n = 2;
        const int CCol_Value_n = 3;
        const int CCol_Rate_n = 4;
        const int CCol_OnTime_n = 5;
        const int CCol_CheckLB_n = 6;

        public FrameSEQStepEditor()
        {
            InitializeComponent();

            // All toolbar buttons go to one handler, which picks the action by comparing the
            // clicked item.
            BindBarBtnEvent();
            InitDataSource();

            G_AppGlobal.Lang.ReadForm(this, "", false);
            TAppDevExpress.PutdxBarImgTxt(barTool1, G_AppGlobal.Lang.GetLanID() == 0);

            this.gtvList.DoubleClick += gtvList_DoubleClick;
            this.gtvList.KeyDown += gtvList_KeyDown;
        }

        /// <summary>
        /// 初始化列表dataTable
        /// </summary>
        void InitDataSource()
        {
            //列顺序：1.序号列 2.功能列 3.设定值列 4.上斜率/下斜率 5.单步延时  6.检查说明
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                // Every designer column is first hidden and made read-only, so only the six
                // columns later given to _SetColumn show; grid columns 7 to 14 get no field and
                // stay hidden.
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int));
            dt.Columns.Add(CCol_XH, typeof(string));                         //序号
            dt.Columns.Add(CCol_ModeFunc, typeof(string));                   //功能
            dt.Columns.Add(CCol_Value, typeof(string));                      //设定值
            dt.Columns.Add(CCol_Rate, typeof(string));                       //上升斜率/下降斜率
            dt.Columns.Add(CCol_OnTime, typeof(string));                     //单步延时
            dt.Columns.Add(CCol_CheckLB, typeof(string));                    //检查内容


            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                // Binding by position: grid column i takes the name of table column i, which needs
                // the grid to have at least as many columns as the table (15 against 7).
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }

            this.grdList.DataSource = dt;

            string FName = "FrameSEQStepEditor";
            _SetColumn(CCol_XH_n, G_AppGlobal.Lang.ReadName(FName, "gtvList1", "序号"), 50);                            
            _SetColumn(CCol_ModeFunc_n, G_AppGlobal.Lang.ReadName(FName, "gtvList2", "功能"), 60);                        
            _SetColumn(CCol_Value_n, G_AppGlobal.Lang.ReadName(FName, "gtvList3", "设定值"), 100);                        
            _SetColumn(CCol_Rate_n, G_AppGlobal.Lang.ReadName(FName, "gtvList4", "上升斜率/下降斜率"), 140);             
            _SetColumn(CCol_OnTime_n, G_AppGlobal.Lang.ReadName(FName, "gtvList5", "单步延时") + PubTypes.PutReplaceDWCaption("([TS])", ""), 100);       
            _SetColumn(CCol_CheckLB_n, G_AppGlobal.Lang.ReadName(FName, "gtvList6", "检查内容"), 200);                    

            TAppDevExpress.DisabledGridSort(this.gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative width, the default -1, keeps the width set in the designer; the column is
        /// made visible in every case.
        /// </summary>
        void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                gtvList.Columns[AColIndex].Width = AWidth;
            }
            gtvList.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// Returns null when the grid is bound to anything other than a DataTable; RefrashList uses
        /// the result unchecked and relies on InitDataSource having bound one.
        /// </summary>
        DataTable GetDataSource()
        {
            if (this.grdList.DataSource is DataTable)
            {
                return this.grdList.DataSource as DataTable;
            }
            else
                return null;
        }

        void BindBarBtnEvent()
        {
            barbtnAdd.ItemClick += barbtnDIY_ItemClick;
            barbtnEdit.ItemClick += barbtnDIY_ItemClick;
            barbtnDelete.ItemClick += barbtnDIY_ItemClick;
            this.barbtnUp.ItemClick += barbtnDIY_ItemClick;
            this.barbtnDown.ItemClick += barbtnDIY_ItemClick;
            this.barbtnCopy.ItemClick += barbtnDIY_ItemClick;
            this.barbtnClear.ItemClick += barbtnDIY_ItemClick;

            this.BarbtnExportCSV.ItemClick += barbtnDIY_ItemClick;
            this.BarbtnImportCSV.ItemClick += barbtnDIY_ItemClick;        
        }

        void barbtnDIY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarItem item = e.Item;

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
                // Up moves the step by -1 and Down by +1.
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

        #region 步骤相关

        /// <summary>
        /// 文件编号
        /// </summary>
        public int FileBH { get { return FScripts.BH; } }

        /// <summary>
        /// 加载数据
        /// </summary> 
        public void LoadData(TSEQFile AObj)
        {
            // Only stores the reference; the grid is not filled until UpdateToCtrl is called.
            FScripts = AObj;
        }

        public void UpdateToCtrl()
        {
            RefrashList();
        }

        /// <summary>
        /// 刷新step列表
        /// </summary>
        void RefrashList()
        {
            // The update lock keeps the grid from repainting for each added row, and the finally
            // block releases it even if a step's display method throws.
            grdList.BeginUpdate();
            try
            {
                DataTable dt = GetDataSource();
                // Rows are rebuilt from scratch, so any edit to FScripts shows only after this
                // runs; for the third step CCol_Index gets 2 and CCol_XH shows 3.
                dt.Rows.Clear();
                for (int i = 0; i < FScripts.Steps.Count; i++)
                {
                    TSEQStepItem aItem = FScripts.Steps[i];
                    DataRow dr = dt.NewRow();
                    dr[CCol_Index] = i;
                    dr[CCol_XH] = i + 1;
                    dr[CCol_ModeFunc] = aItem.DTModeFunc();
                    dr[CCol_Value] = aItem.DTValue();
                    dr[CCol_Rate] = aItem.DTRate();
                    dr[CCol_OnTime] = aItem.DTOnTime();
                    dr[CCol_CheckLB] = aItem.DTCheckLB();
                    dt.Rows.Add(dr);
                }
            }
            finally
            {
                this.grdList.EndUpdate();
            }
        }

        /// <summary>
        /// 插入一个步骤
        /// </summary>
        public void AddItem()
        {
            // Refuses to open the dialog once the step count has reached the limit.
            if (!CheckList()) return;

            int AIndex = -1;

            // 编辑步骤
            FormSEQEditItem f = new FormSEQEditItem();
            // Passing null opens the dialog for a new step; the step is created in FScripts only
            // when the dialog reports IsUpdate, so cancelling leaves the list unchanged.
            f.PutData(null);
            f.ShowDialog();
            if (f.IsUpdate)
            {
                TSEQStepItem AObj = FScripts.AddItem(AIndex);

                f.GetData(AObj);

                RefrashList();
                DoChanged();
            }
        }

        /// <summary>
        /// 删除一个步骤
        /// </summary>
        public void DeleteItem()
        {
            // Reached from both the toolbar and the Delete key; with nothing focused or no file
            // loaded, nothing happens.
            TSEQStepItem AObj = SelectedListItem;
            if (AObj == null) return;
            FScripts.DeleteItem2(AObj);

            RefrashList();
            DoChanged();
        }

        /// <summary>
        /// 编辑一个步骤
        /// </summary>
        public void EditItem()
        {
            TSEQStepItem AObj = SelectedListItem;
            if (AObj == null) return;

            // 编辑步骤
            FormSEQEditItem f = new FormSEQEditItem();
            // The dialog is filled from the focused step and writes back into the same object only
            // when IsUpdate is set.
            f.PutData(AObj);
            f.ShowDialog();
            if (f.IsUpdate)
            {
                f.GetData(AObj);
                RefrashList();

                DoChanged();
            }
        }

        void MoveItem(int APos)
        {
            // Swaps the focused step with its neighbour; for example, with row 2 focused and APos
            // -1, Steps[1] and Steps[2] trade places and focus moves to row 1. A move past the top
            // or bottom returns with no change.
            if (FScripts.Steps.Count == 0) return;

            int AIndex1, AIndex2;
            AIndex1 = this.SelectedListIndex;
            if (APos == 1)    //下移
            {
                AIndex2 = AIndex1 + 1;
                if (AIndex2 >= FScripts.Steps.Count) return;
            }
            else
            {
                AIndex2 = AIndex1 - 1;
                if (AIndex2 < 0) return;
            }

            TSEQStepItem AObj = FScripts.Steps[AIndex2];
            FScripts.Steps[AIndex2] = FScripts.Steps[AIndex1];
            FScripts.Steps[AIndex1] = AObj;

            RefrashList();
            DoChanged();

            // Focus is set after RefrashList so that it follows the moved step in the rebuilt
            // rows.
            this.SelectedListIndex = AIndex2;
        }
        void CopyItem()
        {
            TSEQStepItem AObj = SelectedListItem;
            if (AObj == null) return;
            if (!CheckList()) return;

            // The copy is a new object filled by Assign, so later edits to one step do not touch
            // the other.
            TSEQStepItem Item = new TSEQStepItem();
            Item.Assign(AObj);
            FScripts.AddItem(Item);

            RefrashList();
            DoChanged();

            // Count is one past the last row; the SelectedListIndex setter clamps it to RowCount -
            // 1, so focus lands on the last row.
            this.SelectedListIndex = FScripts.Steps.Count;

        }
        void ClearItem()
        {
            // Clearing needs confirmation from the user; if it is declined, nothing changes.
            if (!G_AppGlobal.Lang.ConfirmMsg("FrameSEQStepEditor_ClearItem", "确定清空列表？")) return;
            FScripts.ClearItems();
            RefrashList();
            DoChanged();
        }

        void ImportCSV()
        {
            var openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "csv|*.csv";
            openFileDialog1.DefaultExt = "csv";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The list is refreshed and marked changed only after the user picks a file and
                // LoadCSVFile returns.
                FScripts.LoadCSVFile(openFileDialog1.FileName);
                RefrashList();
                DoChanged();
            }
        }

        void ExportCSV()
        {
            var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "csv|*.csv";
            saveFileDialog1.DefaultExt = "csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FScripts.SaveCSVFile(saveFileDialog1.FileName);
                // The success message is shown only if SaveCSVFile returns without throwing;
                // export does not mark the file as changed.
                PublicSys.InfMsg("操作成功");
            }
        }

        void gtvList_DoubleClick(object sender, System.EventArgs e)
        {
            this.EditItem();
        }

        void gtvList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteItem();
                return;
            }
        }

        /// <summary>
        /// 选中行索引
        /// </summary>

        int SelectedListIndex
        {
            get
            {
                // Returns -1 for an empty grid; otherwise it returns the focused row handle.
                if (this.gtvList.RowCount > 0)
                    return this.gtvList.FocusedRowHandle;
                else
                    return -1;
            }
            set
            {
                // Ignored when the grid is empty. Values past the end are clamped, so with 5 rows
                // a value of 5 focuses row 4. Any exception from setting focus is swallowed.
                if (this.gtvList.RowCount == 0) return;
                try
                {
                    int AIndex = value;
                    if (AIndex >= this.gtvList.RowCount)
                        AIndex = this.gtvList.RowCount - 1;
                    this.gtvList.FocusedRowHandle = AIndex;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Maps the focused row handle straight to a step index; returns null when no file is
        /// loaded or the grid has no rows.
        /// </summary>
        private TSEQStepItem SelectedListItem
        {
            get
            {
                TSEQStepItem AObj = null;
                if (FScripts == null) return AObj;
                if (gtvList.RowCount > 0)
                {
                    int ARow = gtvList.FocusedRowHandle;
                    AObj = FScripts.Steps[ARow];
                }
                return AObj;
            }
        }

        #endregion
        /// <summary>
        /// 检查通道列表
        /// </summary>
        /// <returns></returns>
        bool CheckList()
        {
            // Because the test is >=, the list can hold at most SEQStepNum_Max steps; the hint
            // shows that limit after the message.
            if (FScripts.Steps.Count >= NAPIConst_SEQ.SEQStepNum_Max)
            {
                string str = G_AppGlobal.Lang.ReadHint("FrameSEQStepEditor_CheckList", "超过最大工步数");
                PublicSys.InfMsg(string.Format("{0}-{1}", str, NAPIConst_SEQ.SEQStepNum_Max));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the change notice to the loaded file; it is skipped when no file is loaded.
        /// </summary>
        void DoChanged()
        {
            if (FScripts != null)
                FScripts.DoChanged();
        }
    }
}
