/*
 * A dialog that lists one or more channel pages in a grid and lets the user set a run file number
 * for each before starting them together. PutChl fills FChlList, LoadList builds one row per
 * channel with the value 1, and MgrConfig(true) replaces that value with the one stored in each
 * channel's config. On OK, CheckTJ validates the rows, each channel is stopped, switched to FMF
 * and sent the number under FRegRunFile, the numbers are saved back through MgrConfig(false), and
 * only then are all channels started. FChlList and the grid's DataTable are the shared state,
 * linked by the CCol_Index column.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using N61100.Host;
using FenveDor;
using CPub;

#endregion using

namespace N61100.UIHost.SEQ_CC
{
    /// <summary>
    /// 一元或多元-启动运行
    /// </summary>
    internal class FormListMStart : CPub.TCustomDlgFormV2, IFormMF
    {
        /// <summary>
        /// 通道列表
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// SEQ当前文件编号
        /// </summary>
        private int FRegRunFile;

        /// <summary>
        /// 当前工作模式
        /// </summary>
        private TDevModeFunc FMF;

        #region 列名称

        /// <summary>
        /// These names are the DataTable column names and also become the FieldName of the matching
        /// grid columns.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_No = "CCol_No";
        private const string CCol_CH = "CCol_CH";
        private const string CCol_PortName = "CCol_PortName";
        private const string CCol_SEQRunBH = "CCol_SEQRunBH";

        #endregion 列名称

        #region 列索引序号

        /// <summary>
        /// Positions must match the order columns are added in InitDataSource, because that loop
        /// binds grid column i to table column i.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_No_n = 1;
        private const int CCol_CH_n = 2;
        private const int CCol_PortName_n = 3;
        private const int CCol_SEQRunBH_n = 4;

        #endregion

        public FormListMStart()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            InitDataSource();

            // The same register number is used for the device write in btnOK_Click and as the
            // config key in ReadChlFileBH and WriteChlFileBH.
            FRegRunFile = 518;

            // PutMF is empty, so this List mode is the mode that btnOK_Click always writes to
            // every channel.
            FMF = TDevModeFunc.List;
        }


        /// <summary>
        /// 初始化数据表
        /// </summary>
        private void InitDataSource()
        {
            // Hides all designer columns and makes them read-only, so only the columns later
            // passed to _SetColumn are shown.
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            var ATable = new DataTable("ChlList");
            ATable.Columns.Add(CCol_Index, typeof(Int32));
            ATable.Columns.Add(CCol_No, typeof(Int32));
            ATable.Columns.Add(CCol_CH, typeof(String));
            ATable.Columns.Add(CCol_PortName, typeof(String));
            ATable.Columns.Add(CCol_SEQRunBH, typeof(Int32));

            // Binds the first five designer columns to the five table columns by position; the
            // remaining designer columns stay unbound and hidden.
            for (int i = 0; i < ATable.Columns.Count; i++)
            {
                DataColumn AColumn = ATable.Columns[i];
                gtvList.Columns[i].FieldName = AColumn.ColumnName;
            }

            grdList.DataSource = ATable;

            // The CCol_Index column is never passed here, so it stays hidden while still holding
            // each row's list position.
            _SetColumn(CCol_No_n, " ", 50);
            _SetColumn(CCol_CH_n, LangMRs.FormSEQStart_Col_CH, 70);
            _SetColumn(CCol_PortName_n, LangMRs.FormSEQStart_Col_PortName, 120);
            _SetColumn(CCol_SEQRunBH_n, LangMRs.FormSEQStart_Col_RunBH, 100);
            // Only the file number cell can be edited; every other column keeps AllowEdit false
            // from the first loop.
            gtvList.Columns[CCol_SEQRunBH_n].OptionsColumn.AllowEdit = true;

            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative AWidth keeps the designer width; the column is made visible either way.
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
        /// 获取表格数据源
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataSource()
        {
            // Returns null if the grid is bound to anything other than a DataTable.
            if (grdList.DataSource is DataTable)
            {
                return grdList.DataSource as DataTable;
            }
            return null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;
            //设置测量之间
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Row i is read for channel i, which relies on LoadList adding rows in list order
                // and on sorting being disabled.
                TChlPage AChl = FChlList[i];
                int iFileBH = GetGridFileBH(i);
                // Each channel is stopped before its mode is changed and its file number is
                // written.
                AChl.StopTest(true);
                AChl.HostChl.PutModeFunc(FMF);
                // The port is unlocked in finally, so it is released even if WriteInt throws; the
                // AInfo text is not used.
                AChl.HostChl.LockPort();
                try
                {
                    string AInfo;
                    AChl.HostChl.WriteInt(FRegRunFile, iFileBH, out AInfo);
                }
                finally
                {
                    AChl.HostChl.UnlockPort();
                }
            }

            //写入配置
            MgrConfig(false);

            //开始执行动作
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Tests start only after every channel has been written and the config saved, so
                // no channel runs while another is still being set up.
                FChlList[i].StartTest();
            }
            // The flag is set only on this path; closing through Cancel leaves it unchanged.
            FIsUpdate = true;       //只有点确认 才刷新
            this.Close();
        }

        /// <summary>
        /// 检测输入是否正确
        /// </summary>
        /// <returns></returns>
        private bool CheckTJ()
        {
            bool ARet = false;
            DataTable ATable = GetDataSource();

            // Stops at the first row whose number is 0 or less, shows that row's channel caption,
            // and returns false. An unreadable cell gives -1 and also fails. For rows 1, 0, 3 the
            // message names the second channel. An empty table passes.
            for (int i = 0; i < ATable.Rows.Count; i++)
            {
                //检测文件编号

                if (GetGridFileBH(i) <= 0)
                {
                    PublicSys.InfMsg(GetGridChlCaption(i) + PubTypes.NewLines + LangMRs.FormSEQStart_CheckTJ);
                    return ARet;
                }
            }

            return true;
        }

        #region IFormMF 接口成员

        /// <summary>
        /// The argument is ignored, so FMF keeps the value set in the constructor.
        /// </summary>
        public void PutMF(CPubN611.APIInstrument.TDevModeFunc AMF)
        {
        }

        /// <summary>
        /// The explicit interface member forwards to the form's own modal ShowDialog.
        /// </summary>
        DialogResult IFormMF.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion IFormMF 接口成员

        /// <summary>
        /// 可见端口 名称
        /// </summary>
        public bool VisiblePortName
        {
            get { return FVisiblePortName; }
            set
            {
                FVisiblePortName = value;
                // Only the port name column is toggled; the backing field just records the last
                // value set.
                gtvList.Columns[CCol_PortName_n].Visible = FVisiblePortName;
            }
        }
        private bool FVisiblePortName;

        /// <summary>
        /// 载入通道
        /// </summary>
        /// <param name="AChl"></param>
        /// <param name="AList"></param>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            // If both arguments are given, AList wins because the list is cleared a second time.
            // If both are null, the previous list is kept and reloaded.
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            // Order matters: LoadList first creates rows holding 1, then MgrConfig(true)
            // overwrites them with the stored numbers.
            LoadList();
            MgrConfig(true);
        }

        /// <summary>
        /// 装载列表数据
        /// </summary>
        private void LoadList()
        {
            // EndUpdate sits in finally so the grid resumes drawing even after the early return
            // for a missing table.
            grdList.BeginUpdate();
            try
            {
                DataTable ATable = GetDataSource();
                if (ATable == null)
                    return;
                ATable.Clear();
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage AChl = FChlList[i];
                    DataRow ARow = ATable.NewRow();
                    // The zero-based list position is stored so that MgrConfig can find each row's
                    // channel. CCol_No shows it plus one, so the third channel shows 3.
                    ARow[CCol_Index] = i;
                    ARow[CCol_No] = i + 1;
                    ARow[CCol_CH] = AChl.DevID.GetCaption();
                    ARow[CCol_PortName] = AChl.HostChl.PortName;
                    ARow[CCol_SEQRunBH] = 1;        //初始
                    ATable.Rows.Add(ARow);
                }
            }
            finally
            {
                grdList.EndUpdate();
            }
        }

        /// <summary>
        /// 载入和保存
        /// </summary>
        /// <param name="ARead"></param>
        private void MgrConfig(bool ARead)
        {
            if (ARead)
            {
                grdList.BeginUpdate();
                try
                {
                    DataTable ATable = GetDataSource();
                    for (int i = 0; i < ATable.Rows.Count; i++)
                    {
                        DataRow AGridRow = ATable.Rows[i];
                        // Each row's channel is found through its stored index rather than through
                        // the row position.
                        int iChlIndex = System.Convert.ToInt32(AGridRow[CCol_Index]);
                        AGridRow[CCol_SEQRunBH] = ReadChlFileBH(FChlList[iChlIndex]);
                    }
                }
                finally
                {
                    grdList.EndUpdate();
                }
            }
            else
            {
                // Saves whatever is in each row, including values edited by the user, into that
                // row's channel config.
                DataTable ATable = GetDataSource();
                for (int i = 0; i < ATable.Rows.Count; i++)
                {
                    int iChlIndex = System.Convert.ToInt32(ATable.Rows[i][CCol_Index]);
                    int iVal = GetGridFileBH(i);
                    WriteChlFileBH(FChlList[iChlIndex], iVal);
                }
            }
        }

        private int ReadChlFileBH(TChlPage AChl)
        {
            // Passes 1 along with the key, the same value LoadList puts in each new row.
            return AChl.INIMgr.ReadRegValueInt(FRegRunFile, 1);
        }

        private void WriteChlFileBH(TChlPage AChl, int AValue)
        {
            AChl.INIMgr.WriteRegValue(FRegRunFile, AValue);
        }

        /// <summary>
        /// 通道界面上设置的文件编号
        /// </summary>
        /// <param name="ARowIndex"></param>
        /// <returns></returns>
        private int GetGridFileBH(int ARowIndex)
        {
            // -1 marks a missing table, an out-of-range row or a cell that cannot be converted.
            // For example, a DBNull cell makes Convert.ToInt32 throw, the empty catch swallows it,
            // and CheckTJ then rejects the row.
            int iRet = -1;
            try
            {
                DataTable ATable = GetDataSource();
                if (ATable != null && ATable.Rows.Count > 0 && ARowIndex < ATable.Rows.Count)
                {
                    iRet = System.Convert.ToInt32(ATable.Rows[ARowIndex][CCol_SEQRunBH]);
                }
            }
            catch
            {
            }
            return iRet;
        }

        //获取表格中的CH名称
        private string GetGridChlCaption(int ARowIndex)
        {
            // Returns an empty string in the same failure cases where GetGridFileBH returns -1.
            string ARet = "";
            try
            {
                DataTable ATable = GetDataSource();
                if (ATable != null && ATable.Rows.Count > 0 && ARowIndex < ATable.Rows.Count)
                {
                    ARet = System.Convert.ToString(ATable.Rows[ARowIndex][CCol_CH]);
                }
            }
            catch
            {
            }
            return ARet;
        }

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private GridControl grdList;
        private GridView gtvList;
        private GridColumn gtvListIndex;
        private GridColumn gtvList1;
        private GridColumn gtvList2;
        private GridColumn gtvList3;
        private GridColumn gtvList4;
        private GridColumn gtvList5;
        private GridColumn gtvList6;
        private GridColumn gtvList7;
        private GridColumn gtvList8;
        private GridColumn gtvList9;
        private GridColumn gtvList10;
        private GridColumn gtvList11;
        private GridColumn gtvList12;
        private GridColumn gtvList13;
        private GridColumn gtvList14;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        /// <summary>
        /// Disposes the designer component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with fifteen columns whose captions, layout and visibility come from
        /// resources; InitDataSource later rebinds and hides them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListMStart));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdList = new GridControl();
            this.gtvList = new GridView();
            this.gtvListIndex = new GridColumn();
            this.gtvList1 = new GridColumn();
            this.gtvList2 = new GridColumn();
            this.gtvList3 = new GridColumn();
            this.gtvList4 = new GridColumn();
            this.gtvList5 = new GridColumn();
            this.gtvList6 = new GridColumn();
            this.gtvList7 = new GridColumn();
            this.gtvList8 = new GridColumn();
            this.gtvList9 = new GridColumn();
            this.gtvList10 = new GridColumn();
            this.gtvList11 = new GridColumn();
            this.gtvList12 = new GridColumn();
            this.gtvList13 = new GridColumn();
            this.gtvList14 = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.grdList);
            this.panel1.Name = "panel1";
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.ViewCollection.AddRange(new BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new GridColumn[] {
            this.gtvListIndex,
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5,
            this.gtvList6,
            this.gtvList7,
            this.gtvList8,
            this.gtvList9,
            this.gtvList10,
            this.gtvList11,
            this.gtvList12,
            this.gtvList13,
            this.gtvList14});
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            // 
            // gtvListIndex
            // 
            resources.ApplyResources(this.gtvListIndex, "gtvListIndex");
            this.gtvListIndex.Name = "gtvListIndex";
            // 
            // gtvList1
            // 
            resources.ApplyResources(this.gtvList1, "gtvList1");
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList2
            // 
            resources.ApplyResources(this.gtvList2, "gtvList2");
            this.gtvList2.Name = "gtvList2";
            // 
            // gtvList3
            // 
            resources.ApplyResources(this.gtvList3, "gtvList3");
            this.gtvList3.Name = "gtvList3";
            // 
            // gtvList4
            // 
            resources.ApplyResources(this.gtvList4, "gtvList4");
            this.gtvList4.Name = "gtvList4";
            // 
            // gtvList5
            // 
            resources.ApplyResources(this.gtvList5, "gtvList5");
            this.gtvList5.Name = "gtvList5";
            // 
            // gtvList6
            // 
            resources.ApplyResources(this.gtvList6, "gtvList6");
            this.gtvList6.Name = "gtvList6";
            // 
            // gtvList7
            // 
            resources.ApplyResources(this.gtvList7, "gtvList7");
            this.gtvList7.Name = "gtvList7";
            // 
            // gtvList8
            // 
            resources.ApplyResources(this.gtvList8, "gtvList8");
            this.gtvList8.Name = "gtvList8";
            // 
            // gtvList9
            // 
            resources.ApplyResources(this.gtvList9, "gtvList9");
            this.gtvList9.Name = "gtvList9";
            // 
            // gtvList10
            // 
            resources.ApplyResources(this.gtvList10, "gtvList10");
            this.gtvList10.Name = "gtvList10";
            // 
            // gtvList11
            // 
            resources.ApplyResources(this.gtvList11, "gtvList11");
            this.gtvList11.Name = "gtvList11";
            // 
            // gtvList12
            // 
            resources.ApplyResources(this.gtvList12, "gtvList12");
            this.gtvList12.Name = "gtvList12";
            // 
            // gtvList13
            // 
            resources.ApplyResources(this.gtvList13, "gtvList13");
            this.gtvList13.Name = "gtvList13";
            // 
            // gtvList14
            // 
            resources.ApplyResources(this.gtvList14, "gtvList14");
            this.gtvList14.Name = "gtvList14";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormListMStart
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormListMStart";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion 窗体设计

    }
}
