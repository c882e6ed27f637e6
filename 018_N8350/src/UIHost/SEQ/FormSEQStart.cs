/*
 * Shows a grid of channel pages where the user picks a sequence file number for each channel, then
 * applies those numbers to the channels and restarts them. The caller passes channels through
 * PutChl. That fills FChlList, builds one grid row per channel with a default of 1, then
 * overwrites each default with the value stored in the channel's settings. On OK, every row must
 * hold a number above zero. Each channel is then stopped, switched to SEQ mode and sent its number
 * under a locked port. Only after every write succeeds are the numbers saved back and all tests
 * restarted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CPub;

namespace N8350.UIHost.SEQ
{
    internal class FormSEQStart : TCustomDlgFormV2, IFormMFInterface
    {
        /// <summary>
        /// Channels the dialog acts on; each grid row's CCol_Index holds the position of its
        /// channel in this list.
        /// </summary>
        Host.TChlPageList FChlList;

        public FormSEQStart()
        {
            InitializeComponent();
            FChlList = new Host.TChlPageList();
            
            InitDataSource();

            G_AppGlobal.Lang.ReadForm(this, "", false);
        }

        /// <summary>
        /// Field names shared by the DataTable columns and the grid's FieldName bindings.
        /// </summary>
        const string CCol_Index = "CCol_Index";
        const string CCol_No = "CCol_No";
        const string CCol_CH = "CCol_CH";
        const string CCol_PortName = "CCol_PortName";
        const string CCol_SEQRunBH = "CCol_SEQRunBH";


        /// <summary>
        /// Grid column positions; these must match the order of Columns.Add in InitDataSource,
        /// which binds data column i to grid column i. Position 0 is never passed to _SetColumn, so
        /// the index column stays hidden.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_No_n = 1;
        const int CCol_CH_n = 2;
        const int CCol_PortName_n = 3;
        const int CCol_SEQRunBH_n = 4;

        /// <summary>
        /// Hides and locks all fifteen designer columns, then binds the first five to a new
        /// DataTable. Grid columns past position 4 get no field name and stay hidden.
        /// </summary>
        private void InitDataSource()
        {
            //设置网格不可见
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            //实例化GRID一下绑定的数据源
            DataTable dtDataSource = new DataTable("ChlList");
            //添加模型中允许显示的数据列		
            dtDataSource.Columns.Add(CCol_Index, typeof(Int32));
            dtDataSource.Columns.Add(CCol_No, typeof(Int32));
            dtDataSource.Columns.Add(CCol_CH, typeof(string));
            dtDataSource.Columns.Add(CCol_PortName, typeof(string));
            dtDataSource.Columns.Add(CCol_SEQRunBH, typeof(Int32));
            //将模型运动到网格显示 
            for (int i = 0; i < dtDataSource.Columns.Count; i++)
            {
                DataColumn dc = dtDataSource.Columns[i];
                // Binding is by position, not by name, so reordering the Columns.Add calls changes
                // which grid column shows which field.
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }
            grdList.DataSource = dtDataSource;

            //设置网格标题
            string frmName = "FormSEQStart";
            _SetColumn(CCol_No_n, " ", 50);
            _SetColumn(CCol_CH_n, G_AppGlobal.Lang.ReadName(frmName, "gtvList2", "通道"), 70);
            _SetColumn(CCol_PortName_n, G_AppGlobal.Lang.ReadName(frmName, "gtvList3", "端口"), 120);
            _SetColumn(CCol_SEQRunBH_n, G_AppGlobal.Lang.ReadName(frmName, "gtvList4", "序列文件"), 100);
            // This re-enables editing on the sequence file column alone, after the loop above
            // turned it off on every column.
            gtvList.Columns[CCol_SEQRunBH_n].OptionsColumn.AllowEdit = true;

            //禁止排序
            TAppDevExpress.DisabledGridSort(gtvList);
            //增加行颜色
            TAppDevExpress.PutEvenRowColor(gtvList);

        }

        /// <summary>
        /// A negative width keeps the designer width. The column is always made visible.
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
        /// Returns null if the grid is bound to anything other than a DataTable.
        /// </summary>
        System.Data.DataTable GetDataSource()
        {
            if (grdList.DataSource is System.Data.DataTable)
                return grdList.DataSource as System.Data.DataTable;

            return null;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Row i is read as channel i's number. This holds because LoadList adds rows in list order
        /// and grid sorting is disabled.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                Host.TChlPage Chl = FChlList[i];
                int fileBH = GetGridFileBH(i);
                   
                // The test is stopped before the mode change and the write, so the channel is idle
                // while its sequence number is set.
                Chl.StopTest(true); //先停止
                Chl.HostChl.PutModeFunc(N8350.APIInstrument.TDevModeFunc.SEQ);
                Chl.HostChl.LockPort();
                // The finally block unlocks the port even when the write fails and the method
                // returns early.
                try
                {
                    string es;
                    // Uses the same key, 257, that ReadChlFileBH and WriteChlFileBH use for the
                    // channel's stored value.
                    if (!Chl.HostChl.WriteInteger(257, fileBH, out es))
                    {
                        // On failure, the channel caption and error text are shown. The method
                        // then returns without saving any numbers, starting any test or closing
                        // the dialog.
                        FenveDor.PublicSys.InfMsg(GetGridChlCaption(i) + FenveDor.PubTypes.NewLines + es);
                        return;
                    }
                }
                finally
                {
                    Chl.HostChl.UnlockPort();
                }
            }
            // Saves the grid numbers to every channel's settings, but only once all device writes
            // have succeeded.
            MgrConfig(false);

            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest();
            }
            // Set only on this successful path, just before closing.
            FIsUpdate = true;
            this.Close();
        }
        #region 启动检查校验
        /// <summary>
        /// 启动检查校验
        /// </summary>
        bool CheckTJ()
        {
            // Rejects the first row whose number is zero or less. An emptied cell holds DBNull,
            // which makes GetGridFileBH fail and return -1, so that row is rejected too.
            bool result = false;
            DataTable dtDataSource = GetDataSource();

            for (int rnIndex = 0; rnIndex < dtDataSource.Rows.Count; rnIndex++)
            {
                if (GetGridFileBH(rnIndex) <= 0)
                {
                    FenveDor.PublicSys.InfMsg(GetGridChlCaption(rnIndex) + FenveDor.PubTypes.NewLines + G_AppGlobal.Lang.ReadHint("FormSEQStart_CheckTJ", "序列文件错误"));
                    return result;
                }
            }
            result = true;
            return result;
        }
        #endregion

        #region IFormMFInterface 成员

        /// <summary>
        /// Accepts the mode but ignores it; btnOK always switches channels to SEQ.
        /// </summary>
        public void PutMF(N8350.APIInstrument.TDevModeFunc AMF)
        {
        }

        bool FVisiblePortName = false;
        /// <summary>
        /// The setter shows or hides the port column directly, so it relies on the grid columns
        /// already existing from the constructor.
        /// </summary>
        public bool VisiblePortName
        {
            get
            {
                return FVisiblePortName;
            }
            set
            {
                FVisiblePortName = value;
                gtvList.Columns[CCol_PortName_n].Visible = FVisiblePortName;
            }
        }

        DialogResult IFormMFInterface.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion

       

        /// <summary>
        /// If both arguments are non-null, AList wins because it clears the list after AChl was
        /// added. If both are null, the previous channels stay. The grid is rebuilt first, then
        /// MgrConfig(true) replaces the default numbers with stored ones.
        /// </summary>
        public void PutChl(Host.TChlPage AChl, Host.TChlPageList AList)
        {
            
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

            LoadList();
            MgrConfig(true);
            
        }

        void LoadList()
        {
            grdList.BeginUpdate();
            try
            {
                DataTable dtDataSource = GetDataSource();
                if (dtDataSource == null)
                    return;

                // Drops the rows from any earlier PutChl call before adding the new ones.
                dtDataSource.Clear();

                for (int i = 0; i < FChlList.Count; i++)
                {
                    Host.TChlPage Chl = FChlList[i];

                    DataRow drS = dtDataSource.NewRow();
                    drS[CCol_Index] = i;
                    drS[CCol_No] = i + 1;
                    drS[CCol_CH] = Chl.DevID.GetCaption();
                    drS[CCol_PortName] = Chl.HostChl.PortName;
                    // This placeholder is overwritten by MgrConfig(true) right after LoadList in
                    // PutChl.
                    drS[CCol_SEQRunBH] = 1;
                    dtDataSource.Rows.Add(drS);
                }
            }
            finally
            {
                grdList.EndUpdate();
            }
        }

        /// <summary>
        /// With true, each row's number is loaded from its channel's settings. With false, the grid
        /// numbers are written back. Rows map to channels through CCol_Index, not through row
        /// order.
        /// </summary>
        void MgrConfig(bool ARead)
        {
            if (ARead)
            {
                grdList.BeginUpdate();
                try
                {
                    DataTable dtDataSource = GetDataSource();
                    for (int rnIndex = 0; rnIndex < dtDataSource.Rows.Count; rnIndex++)
                    {
                        DataRow dr = dtDataSource.Rows[rnIndex];
                        int cIndex = Convert.ToInt32(dr[CCol_Index]);
                        dr[CCol_SEQRunBH] = ReadChlFileBH(FChlList[cIndex]);
                    }
                }
                finally
                {
                    grdList.EndUpdate();
                }
            }
            else
            {
                DataTable dtDataSource = GetDataSource();
                for (int rnIndex = 0; rnIndex < dtDataSource.Rows.Count; rnIndex++)
                {
                    int chlIndex = Convert.ToInt32(dtDataSource.Rows[rnIndex][CCol_Index]);
                    int fileBH = GetGridFileBH(rnIndex);
                    WriteChlFileBH(FChlList[chlIndex], fileBH);
                }
            }
        }

        int ReadChlFileBH(Host.TChlPage AChl)
        {
            // Passes 1 as the second argument, matching the initial cell value set in LoadList.
            return AChl.INIMgr.ReadRegValueInt(257, 1);
        }

        void WriteChlFileBH(Host.TChlPage AChl, int AValue)
        {
            AChl.INIMgr.WriteRegValue(257, AValue);
        }

        /// <summary>
        /// Returns -1 when the table is missing, the row is out of range, or the cell can't
        /// convert. For example, row 5 of a 3-row table gives -1, and so does a negative index,
        /// because the indexer's exception is swallowed.
        /// </summary>
        int GetGridFileBH(int ARowIndex)
        {
            int result = -1;
            try
            {
                DataTable dtDataSource = GetDataSource();
                if (dtDataSource != null && dtDataSource.Rows.Count > 0 &&
                    ARowIndex < dtDataSource.Rows.Count)
                {
                    result = Convert.ToInt32(dtDataSource.Rows[ARowIndex][CCol_SEQRunBH]);
                }
            }
            catch { }
            return result;
        }
        /// <summary>
        /// Returns an empty string in the same failure cases as GetGridFileBH. The caption then
        /// still prefixes the message shown to the user.
        /// </summary>
        string GetGridChlCaption(int ARowIndex)
        {
            string result ="";
            try
            {
                DataTable dtDataSource = GetDataSource();
                if (dtDataSource != null && dtDataSource.Rows.Count > 0 &&
                    ARowIndex < dtDataSource.Rows.Count)
                {
                    result = Convert.ToString(dtDataSource.Rows[ARowIndex][CCol_CH]);
                }
            }
            catch { }
            return result;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components when the form is disposed, then lets the base class release
        /// the rest.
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
        /// Creates fifteen grid columns; InitDataSource later binds and shows only positions 1 to
        /// 4, and position 0 carries the hidden index.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvListIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.grdList);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(422, 530);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(355, 544);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(274, 544);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(422, 530);
            this.grdList.TabIndex = 11;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.gtvListIndex.Caption = "gridColumn1";
            this.gtvListIndex.Name = "gtvListIndex";
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = " ";
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 70;
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = " ";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 70;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = " ";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 70;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = " ";
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 3;
            this.gtvList4.Width = 70;
            // 
            // gtvList5
            // 
            this.gtvList5.Caption = " ";
            this.gtvList5.Name = "gtvList5";
            this.gtvList5.Visible = true;
            this.gtvList5.VisibleIndex = 4;
            this.gtvList5.Width = 70;
            // 
            // gtvList6
            // 
            this.gtvList6.Caption = " ";
            this.gtvList6.Name = "gtvList6";
            this.gtvList6.Visible = true;
            this.gtvList6.VisibleIndex = 5;
            this.gtvList6.Width = 70;
            // 
            // gtvList7
            // 
            this.gtvList7.Caption = " ";
            this.gtvList7.Name = "gtvList7";
            this.gtvList7.Visible = true;
            this.gtvList7.VisibleIndex = 6;
            this.gtvList7.Width = 70;
            // 
            // gtvList8
            // 
            this.gtvList8.Caption = " ";
            this.gtvList8.Name = "gtvList8";
            this.gtvList8.Visible = true;
            this.gtvList8.VisibleIndex = 7;
            this.gtvList8.Width = 70;
            // 
            // gtvList9
            // 
            this.gtvList9.Caption = " ";
            this.gtvList9.Name = "gtvList9";
            this.gtvList9.Visible = true;
            this.gtvList9.VisibleIndex = 8;
            this.gtvList9.Width = 70;
            // 
            // gtvList10
            // 
            this.gtvList10.Caption = " ";
            this.gtvList10.Name = "gtvList10";
            this.gtvList10.Visible = true;
            this.gtvList10.VisibleIndex = 9;
            this.gtvList10.Width = 70;
            // 
            // gtvList11
            // 
            this.gtvList11.Caption = " ";
            this.gtvList11.Name = "gtvList11";
            this.gtvList11.Visible = true;
            this.gtvList11.VisibleIndex = 10;
            this.gtvList11.Width = 70;
            // 
            // gtvList12
            // 
            this.gtvList12.Caption = " ";
            this.gtvList12.Name = "gtvList12";
            this.gtvList12.Visible = true;
            this.gtvList12.VisibleIndex = 11;
            this.gtvList12.Width = 70;
            // 
            // gtvList13
            // 
            this.gtvList13.Caption = " ";
            this.gtvList13.Name = "gtvList13";
            this.gtvList13.Visible = true;
            this.gtvList13.VisibleIndex = 12;
            this.gtvList13.Width = 70;
            // 
            // gtvList14
            // 
            this.gtvList14.Caption = " ";
            this.gtvList14.Name = "gtvList14";
            this.gtvList14.Visible = true;
            this.gtvList14.VisibleIndex = 13;
            this.gtvList14.Width = 70;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FormSEQStart
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(442, 579);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Name = "FormSEQStart";
            this.Text = "运行序列";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList6;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList7;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList8;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList9;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList10;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList11;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList12;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList13;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

    }
}
