/*
 * Shows a modal dialog that writes one float value, typed into an edit box, to every channel in a
 * list and polls those channels for two result strings. PutChl must run before the dialog is used:
 * it fills FChlList, loads the edit from the first channel, builds the grid rows, enables
 * EnabledOVP on each channel and starts a 1000 ms timer. btnPut_Click validates the value, writes
 * it to register 960 on each channel, saves it per channel, then writes 1 to register 964. Closing
 * the form clears EnabledOVP, writes 0 to 964 and stops the timer. Device calls are wrapped in
 * BeginCmd/EndCmd and per-channel LockPort/UnlockPort pairs.
 */
using CPub;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using FenveDor;
using N61100.Host;
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;

namespace N61100.UIHost
{
    internal class FormMFOVPV2 : CPub.TCustomDlgFormV2, IFormProp
    {
        #region ## 内部实现 ##
        //==============================================================
        // 内部实现 。
        //==============================================================
        #region Components
        private System.ComponentModel.IContainer components;
        #endregion
        //
        #region 控件类
        private DevExpress.XtraEditors.GroupControl grpPZ;
        private DevExpress.XtraEditors.GroupControl grpZT;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPut;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.LabelControl lblSetV;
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
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Timer tmrRefrash;
        #endregion
        #region MyRegion
        /// <summary>
        /// Channels every loop in the form works on. PutChl replaces its contents, and the grid
        /// rows map to it by position.
        /// </summary>
        private TChlPageList FChlList;
        //
        //
        private int FRegSetV_f; //设置电压--4字节

        #endregion
        #region 列名
        private const string CCol_Index = "CCol_Index";
        private const string CCol_No = "CCol_No";
        private const string CCol_CH = "CCol_CH";
        private const string CCol_ZHRet1 = "CCol_ZHRet1";
        private const string CCol_ZHRet2 = "CCol_ZHRet2";
        /// <summary>
        /// These positions must match the order of data.Columns.Add in InitDataSource, because grid
        /// columns are bound to table columns by index there.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_No_n = 1;
        private const int CCol_CH_n = 2;
        private const int CCol_ZHRet1_n = 3;
        private const int CCol_ZHRet2_n = 4;
        #endregion
        #endregion

        //==============================================================
        // 构造函数 。
        //==============================================================
        // 构造函数
        public FormMFOVPV2()
        {
            // InitializeComponent must run first, since every later step touches designer controls
            // such as lblSetV and gtvList.
            InitializeComponent();

            PutLabelHint();

            FChlList = new TChlPageList();

            // Builds the bound DataTable now, so InitList and RefrashList find it through
            // GetDataSource.
            InitDataSource();

            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);

            // Set before PutChl, which is the first caller to read or write this register.
            FRegSetV_f = 960;
        }
        //

        private void FormMFOVPV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Turns EnabledOVP off, writes 0 to register 964 and stops the refresh timer.
            DoEnabledReadData(false);
        }
        //

        //==============================================================
        // 公共函数 。
        //==============================================================
        //
        public void PutMF(TDevPropFunc AMF)
        {
            // PutChl appends a channel caption to Text, so call this before PutChl or the caption
            // is overwritten.
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }
        //
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            // If both arguments are given, the list wins because this block clears again. If both
            // are null, FChlList keeps its previous contents.
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }

            if (FChlList.Count == 1)
            {
                // Example: Text "A" with one channel captioned "C1" becomes "A[C1]".
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                // Only the first channel's value fills the edit, and btnPut later writes that one
                // value to all channels. MgrData runs before ReadValueRange so the saved value
                // stays in the edit when the device read fails.
                MgrData(true, FChlList[0]);
                ReadValueRange(FChlList[0]);
            }
            InitList();

            // Runs even with zero channels, so the timer still starts, although RefrashList then
            // has no rows to fill.
            DoEnabledReadData(true);
        }
        //
        //
        private void DoEnabledReadData(bool AValue)
        {
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    // Each channel's flag is set inside the single BeginCmd/EndCmd bracket.
                    FChlList[i].HostChl.EnabledOVP = AValue;
                }
                if (AValue == false)
                {
                    PutOnOff(0);
                }
            }
            finally { G_AppGlobal.AfxHostObj.EndCmd(); };

            // The timer changes state after EndCmd, so no tick can refresh while the command
            // bracket is open.
            tmrRefrash.Enabled = AValue;
        }
        //
        //
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.Close();
        }
        //

        //==============================================================
        // 保护函数 。
        //==============================================================

        // 参数管理： 初始化，或者保存 ...
        protected void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // The second argument "0" is passed as the default text for this key.
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
            }
            else
            {
                // Stores the raw edit text, not a parsed number.
                AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
            }
        }
        //
        protected void ReadValueRange(TChlPage AChl)
        {
            double v = 0;
            AChl.HostChl.LockPort();
            try
            {
                //电压
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out v)) TAppDevExpress.PutEditValue(v, edtSetV, 2);
            }
            finally
            {
                // Unlocks in finally, so an exception in the read still releases the port.
                AChl.HostChl.UnlockPort();
            }
        }
        //
        //
        protected bool CheckTJ()
        {
            bool MRetV = false;
            //1.定压值
            if (TAppDevExpress.GetEdtValue(edtSetV, -99) < 0.0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetV) + "," + TAppPublic.C_Error); return MRetV;
            }
            return true;
        }
        //
        //
        protected bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool MRetV = false; AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string subErrStr;
                // The edit is read again at write time with the same -99 argument, so the value
                // CheckTJ approved is the value written.
                MRetV = AChl.HostChl.WriteFloat(FRegSetV_f, TAppDevExpress.GetEdtValue(edtSetV, -99), out subErrStr);
                // On failure the message is the label hint, a new line, then the device error. The
                // early return still passes through the finally unlock.
                if (!MRetV) { AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + subErrStr; return MRetV; }
                MRetV = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }

            return MRetV;
        }
        //


        //==============================================================
        // 私有函数 。
        //==============================================================
        //打开
        private void btnPut_Click(object sender, EventArgs e)
        {
            // Validation happens before BeginCmd, so a rejected value causes no device traffic.
            if (!CheckTJ()) { return; }
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage subC = FChlList[i];
                    string errStr = "";
                    if (!PutCmd(subC, ref errStr))
                    {
                        // Stops at the first failing channel. Channels before it are already
                        // written and saved, 964 is not set to 1, and FIsUpdate stays unchanged,
                        // but EndCmd still runs.
                        PublicSys.InfMsg(subC.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + errStr); return;
                    }
                    //
                    MgrData(false, subC);
                }
                // Sent to all channels only after every PutCmd and save has succeeded.
                PutOnOff(1);
            }
            finally { G_AppGlobal.AfxHostObj.EndCmd(); }

            FIsUpdate = true;
        }
        //
        //
        private void PutOnOff(int AValue)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                // Register 964 receives 1 from btnPut_Click or 0 from DoEnabledReadData. The
                // return value is not checked, and callers supply the BeginCmd/EndCmd bracket.
                FChlList[i].HostChl.WriteIntLock(964, AValue);
            }
        }
        //


        #region 表格相关
        //
        public void InitList()
        {
            // Clears and rebuilds the rows so row i always matches FChlList[i]. For example,
            // channel 0 gets Index 0 and No 1.
            DataTable data = GetDataSource();   //只能取地址

            data.Rows.Clear();
            for (int i = 0; i < this.FChlList.Count; i++)
            {
                TChlPage subChl = FChlList[i];
                DataRow subRow = data.NewRow();
                subRow[CCol_Index] = i;
                subRow[CCol_No] = (i + 1);
                subRow[CCol_CH] = subChl.DevID.GetCaption();
                data.Rows.Add(subRow);
            }
        }
        //
        //
        private void RefrashList()
        {
            grdList.BeginUpdate();
            try
            {
                DataTable data = GetDataSource();   //只能取地址
                if (data == null) { return; }

                // Loops over table rows but indexes FChlList, which relies on InitList having
                // built exactly one row per channel.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    TChlPage subChl = FChlList[i];
                    DataRow subRow = data.Rows[i];
                    string subStr = "";
                    // Fills the two result columns from DTRetOVP with selectors 1 and 2. Each
                    // string is reset first so one column's text cannot carry into the other.
                    subChl.DTRetOVP(1, ref subStr);
                    subRow[CCol_ZHRet1] = subStr;
                    subStr = "";
                    subChl.DTRetOVP(2, ref subStr);
                    subRow[CCol_ZHRet2] = subStr;
                }
            }
            finally { grdList.EndUpdate(); };
        }
        //


        private void InitDataSource()
        {
            // All fifteen designer columns start hidden and read-only. Only those passed to
            // _SetColumn become visible, so Index and No stay hidden.
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            DataTable data = new DataTable("ChlList");
            data.Columns.Add(CCol_Index, typeof(System.Int32));
            data.Columns.Add(CCol_No, typeof(System.Int32));
            data.Columns.Add(CCol_CH, typeof(System.String));
            data.Columns.Add(CCol_ZHRet1, typeof(System.String));
            data.Columns.Add(CCol_ZHRet2, typeof(System.String));
            //
            for (int i = 0; i < data.Columns.Count; i++)
            {
                DataColumn subC = data.Columns[i];
                // Binds by position: designer column i shows table column i, which is why the
                // CCol_*_n indexes must follow the Add order above.
                gtvList.Columns[i].FieldName = subC.ColumnName;
            }
            grdList.DataSource = data;
            //
            _SetColumn(CCol_CH_n, " ", 70);
            _SetColumn(CCol_ZHRet1_n, " ", 160);
            _SetColumn(CCol_ZHRet2_n, " ", 160);

            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(this.gtvList);
        }
        //
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            // A negative width, the default, leaves the designer width unchanged.
            if (AWidth >= 0) { gtvList.Columns[AColIndex].Width = AWidth; }
            gtvList.Columns[AColIndex].Visible = true;
        }
        //
        private DataTable GetDataSource()
        {
            // Returns null when nothing or a non-table object is bound.
            if ((grdList.DataSource is DataTable) == false) { return null; }
            return grdList.DataSource as DataTable;
        }

        #endregion

        /// <summary>
        /// Disables the timer during the refresh so a slow RefrashList cannot be re-entered by
        /// later ticks. The finally block re-enables it even if the refresh throws.
        /// </summary>
        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
            try
            {
                RefrashList();
            }
            finally
            {
                (sender as System.Windows.Forms.Timer).Enabled = true;
            }
        }
        //
        #region 自动生成--保持界面代码
        //
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, including the timer, only on an explicit dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFOVPV2));
            this.grpPZ = new DevExpress.XtraEditors.GroupControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.btnPut = new DevExpress.XtraEditors.SimpleButton();
            this.grpZT = new DevExpress.XtraEditors.GroupControl();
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ)).BeginInit();
            this.grpPZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZT)).BeginInit();
            this.grpZT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPZ
            // 
            this.grpPZ.Controls.Add(this.edtSetV);
            this.grpPZ.Controls.Add(this.lblSetV);
            this.grpPZ.Controls.Add(this.btnPut);
            resources.ApplyResources(this.grpPZ, "grpPZ");
            this.grpPZ.Name = "grpPZ";
            // 
            // edtSetV
            // 
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            // 
            // lblSetV
            // 
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
            // 
            // btnPut
            // 
            resources.ApplyResources(this.btnPut, "btnPut");
            this.btnPut.Name = "btnPut";
            this.btnPut.Click += new System.EventHandler(this.btnPut_Click);
            // 
            // grpZT
            // 
            resources.ApplyResources(this.grpZT, "grpZT");
            this.grpZT.Controls.Add(this.grdList);
            this.grpZT.Name = "grpZT";
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            // 
            // grdList.EmbeddedNavigator
            // 
            this.grdList.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("grdList.EmbeddedNavigator.Margin")));
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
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
            this.gtvList.DetailHeight = 450;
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
            this.gtvListIndex.MinWidth = 23;
            this.gtvListIndex.Name = "gtvListIndex";
            // 
            // gtvList1
            // 
            resources.ApplyResources(this.gtvList1, "gtvList1");
            this.gtvList1.MinWidth = 23;
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList2
            // 
            resources.ApplyResources(this.gtvList2, "gtvList2");
            this.gtvList2.MinWidth = 23;
            this.gtvList2.Name = "gtvList2";
            // 
            // gtvList3
            // 
            resources.ApplyResources(this.gtvList3, "gtvList3");
            this.gtvList3.MinWidth = 23;
            this.gtvList3.Name = "gtvList3";
            // 
            // gtvList4
            // 
            resources.ApplyResources(this.gtvList4, "gtvList4");
            this.gtvList4.MinWidth = 23;
            this.gtvList4.Name = "gtvList4";
            // 
            // gtvList5
            // 
            resources.ApplyResources(this.gtvList5, "gtvList5");
            this.gtvList5.MinWidth = 23;
            this.gtvList5.Name = "gtvList5";
            // 
            // gtvList6
            // 
            resources.ApplyResources(this.gtvList6, "gtvList6");
            this.gtvList6.MinWidth = 23;
            this.gtvList6.Name = "gtvList6";
            // 
            // gtvList7
            // 
            resources.ApplyResources(this.gtvList7, "gtvList7");
            this.gtvList7.MinWidth = 23;
            this.gtvList7.Name = "gtvList7";
            // 
            // gtvList8
            // 
            resources.ApplyResources(this.gtvList8, "gtvList8");
            this.gtvList8.MinWidth = 23;
            this.gtvList8.Name = "gtvList8";
            // 
            // gtvList9
            // 
            resources.ApplyResources(this.gtvList9, "gtvList9");
            this.gtvList9.MinWidth = 23;
            this.gtvList9.Name = "gtvList9";
            // 
            // gtvList10
            // 
            resources.ApplyResources(this.gtvList10, "gtvList10");
            this.gtvList10.MinWidth = 23;
            this.gtvList10.Name = "gtvList10";
            // 
            // gtvList11
            // 
            resources.ApplyResources(this.gtvList11, "gtvList11");
            this.gtvList11.MinWidth = 23;
            this.gtvList11.Name = "gtvList11";
            // 
            // gtvList12
            // 
            resources.ApplyResources(this.gtvList12, "gtvList12");
            this.gtvList12.MinWidth = 23;
            this.gtvList12.Name = "gtvList12";
            // 
            // gtvList13
            // 
            resources.ApplyResources(this.gtvList13, "gtvList13");
            this.gtvList13.MinWidth = 23;
            this.gtvList13.Name = "gtvList13";
            // 
            // gtvList14
            // 
            resources.ApplyResources(this.gtvList14, "gtvList14");
            this.gtvList14.MinWidth = 23;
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
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // FormMFOVPV2
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpZT);
            this.Controls.Add(this.grpPZ);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFOVPV2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMFOVPV2_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ)).EndInit();
            this.grpPZ.ResumeLayout(false);
            this.grpPZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZT)).EndInit();
            this.grpZT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit IFormProp member that forwards to the modal Form.ShowDialog and returns its
        /// result.
        /// </summary>
        DialogResult IFormProp.ShowDialog()
        {
            return ShowDialog();
        }
        #endregion

    }
}
