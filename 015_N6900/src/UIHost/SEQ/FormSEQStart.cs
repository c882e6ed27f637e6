/*
 * Lets the user pick a sequence run number for each channel, writes it to each instrument and to
 * the channel's stored settings, then restarts the channels' tests. PutChl fills FChlList,
 * LoadList builds one grid row per channel with a default of 1, and MgrConfig(true) replaces those
 * defaults with the stored values. On OK, CheckTJ rejects any non-positive number. Every channel
 * is then stopped, switched to SEQ mode and sent its number under a port lock. Settings are saved
 * and tests restarted only if every write succeeds. The hidden index column links each grid row
 * back to its entry in FChlList.
 */
using CPub;
using N6900.APIInstrument;
using FenveDor;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using N6900.Host;

namespace N6900.UIHost.SEQ {

    internal class FormSEQStart : TCustomDlgFormV2 {
        private TChlPageList FChlList;

        /// <summary>
        /// One number used for two things: the instrument address written in btnOK_Click and the
        /// key read and written through each channel's INIMgr.
        /// </summary>
        private int FRegRunFileBH;

        private TDevModeFunc FMF;
        /// <summary>
        /// Column names and positions of the backing DataTable; InitDataSource maps table column i
        /// to grid column i, so each _n constant must equal the order in which its column is added.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_No = "CCol_No";
        private const string CCol_CH = "CCol_CH";
        private const string CCol_PortName = "CCol_PortName";

        private const string CCol_SEQRunBH = "CCol_SEQRunBH";

        private const int CCol_Index_n = 0;
        private const int CCol_No_n = 1;
        private const int CCol_CH_n = 2;
        private const int CCol_PortName_n = 3;

        private const int CCol_SEQRunBH_n = 4;

        /// <summary>
        /// Backing field for VisiblePortName, which also drives the port-name column's visibility.
        /// </summary>
        private bool FVisiblePortName;

        private IContainer components = null;
        private SimpleButton btnOK;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gtvList14;
        private GridColumn gtvList13;
        private GridColumn gtvList12;
        private GridColumn gtvList11;
        private GridColumn gtvList10;
        private GridColumn gtvList9;
        private GridColumn gtvList8;
        private SimpleButton btnCancel;
        private GridColumn gtvList7;
        private GridColumn gtvList5;
        private GridColumn gtvList4;
        private GridColumn gtvList3;
        private GridColumn gtvList2;
        private GridColumn gtvList1;
        private GridColumn gtvListIndex;
        private GridView gtvList;
        private GridColumn gtvList6;
        private GridControl grdList;
        private Panel panel1;

        public FormSEQStart() {
            InitializeComponent();

            FChlList = new TChlPageList();
            InitDataSource();

            FRegRunFileBH = 116;
            FMF = TDevModeFunc.SEQ;

            // InitDataSource makes the port-name column visible, so this hides it again by
            // default.
            VisiblePortName = false;
        }

        private void InitDataSource() {
            // The designer creates 15 columns; all start hidden and read-only, and only the ones
            // passed to _SetColumn are shown.
            for (int i = 0; i < gtvList.Columns.Count; i++) {
                gtvList.Columns[i].Visible = false;
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }

            DataTable vTable = new DataTable("ChlList");
            vTable.Columns.Add(CCol_Index, typeof(int));
            vTable.Columns.Add(CCol_No, typeof(int));
            vTable.Columns.Add(CCol_CH, typeof(string));
            vTable.Columns.Add(CCol_PortName, typeof(string));

            vTable.Columns.Add(CCol_SEQRunBH, typeof(int));

            // Binds the first five grid columns to the table's fields. Column 0, the index, is
            // never passed to _SetColumn and so stays hidden.
            for (int i = 0; i < vTable.Columns.Count; i++) {
                DataColumn vColumn = vTable.Columns[i];
                gtvList.Columns[i].FieldName = vColumn.ColumnName;
            }
            grdList.DataSource = vTable;

            _SetColumn(1, " ", 50);
            _SetColumn(2, LangMRs.FormSEQStart_Col_CH, 70);
            _SetColumn(3, LangMRs.FormSEQStart_Col_PortName, 120);

            _SetColumn(4, LangMRs.FormSEQStart_Col_RunBH, 100);
            // The run number is the only column the user can edit.
            gtvList.Columns[4].OptionsColumn.AllowEdit = true;

            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        /// <summary>
        /// A negative width leaves the column's current width unchanged; the column is always made
        /// visible.
        /// </summary>
        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1) {
            gtvList.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
                gtvList.Columns[AColIndex].Width = AWidth;
            gtvList.Columns[AColIndex].Visible = true;
        }

        private DataTable GetDataSource() {
            if (grdList.DataSource is DataTable)
                return grdList.DataSource as DataTable;
            else
                return null;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Nothing is stopped or written unless every row passes the check.
            if (!CheckTJ())
                return;
            int n;
            // Every channel is stopped before any is reconfigured.
            for (n = 0; n < FChlList.Count; n++) {
                FChlList[n].StopTest(true);
            }

            for (n = 0; n < FChlList.Count; n++) {
                TChlPage vChl = FChlList[n];
                // Row n is read as channel n. That holds because LoadList adds rows in FChlList
                // order and grid sorting is disabled.
                int vFileBH = GetGridFileBH(n);

                vChl.HostChl.PutModeFunc(FMF);

                // The finally block unlocks the port even when the write fails and the method
                // returns early.
                vChl.HostChl.LockPort();
                try {
                    string vErr;
                    if (!vChl.HostChl.WriteInt(FRegRunFileBH, vFileBH, out vErr)) {
                        // On failure the dialog stays open, and the message names the channel from
                        // its grid caption.
                        PublicSys.InfMsg(GetGridChlCaption(n) + PubTypes.NewLines + vErr);
                        return;
                    }
                }
                finally {
                    vChl.HostChl.UnlockPort();
                }
            }

            // Settings are saved only after every instrument write succeeded; a failed write or an
            // exception above leaves them unchanged and the channels stopped.
            MgrConfig(false);

            for (n = 0; n < FChlList.Count; n++) {
                FChlList[n].StartTest();
            }

            // FIsUpdate is set only on this success path; Cancel closes without setting it.
            FIsUpdate = true;
            this.Close();
        }

        /// <summary>
        /// Returns false at the first row whose number is not greater than zero. This includes -1
        /// from GetGridFileBH when a cell can't be read, for example after it was cleared to
        /// DBNull.
        /// </summary>
        private bool CheckTJ() {
            bool vResult = false;
            DataTable vSource = GetDataSource();
            for (int i = 0; i < vSource.Rows.Count; i++) {
                if (GetGridFileBH(i) <= 0) {
                    PublicSys.InfMsg(GetGridChlCaption(i) + PubTypes.NewLines + LangMRs.FormSEQStart_CheckTJ);
                    return vResult;
                }
            }

            return true;
        }

        public bool VisiblePortName {
            get { return FVisiblePortName; }
            set {
                FVisiblePortName = value;
                gtvList.Columns[CCol_PortName_n].Visible = FVisiblePortName;
            }
        }

        /// <summary>
        /// If both arguments are given, AList wins because it clears the list afterwards. If both
        /// are null, the current list is kept. LoadList must run before MgrConfig(true), because
        /// the read fills existing rows.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList) {
            if (AChl != null) {
                FChlList.Clear();
                FChlList.Add(AChl);
            }

            if (AList != null) {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }

            LoadList();
            MgrConfig(true);
        }

        private void LoadList() {

            grdList.BeginUpdate();
            try {
                DataTable vSource = GetDataSource();
                // Returning here still reaches the finally block, so EndUpdate is called.
                if (vSource == null)
                    return;

                vSource.Clear();
                for (int i = 0; i < FChlList.Count; i++) {
                    TChlPage vChl = FChlList[i];

                    DataRow vRow = vSource.NewRow();
                    vRow[CCol_Index] = i;
                    vRow[CCol_No] = i + 1;
                    vRow[CCol_CH] = vChl.DevID.GetCaption();
                    vRow[CCol_PortName] = vChl.HostChl.PortName;
                    // This is a placeholder until MgrConfig(true) loads the stored value.
                    vRow[CCol_SEQRunBH] = 1;
                    vSource.Rows.Add(vRow);
                }
            } finally {
                grdList.EndUpdate();
            }
        }

        /// <summary>
        /// ARead true copies stored numbers into the grid; false copies grid numbers into each
        /// channel's stored settings. Rows are matched to channels by the hidden index, not by row
        /// position.
        /// </summary>
        private void MgrConfig(bool ARead) {
            if (ARead) {
                grdList.BeginUpdate();
                try {
                    DataTable vSource = GetDataSource();
                    for (int i = 0; i < vSource.Rows.Count; i++) {
                        DataRow vRow = vSource.Rows[i];
                        int vChlIndex = Convert.ToInt32(vRow[CCol_Index]);

                        vRow[CCol_SEQRunBH] = ReadChlFileBH(FChlList[vChlIndex]);
                    }
                } finally {
                    grdList.EndUpdate();
                }
            } else {
                DataTable vSource = GetDataSource();
                for (int i = 0; i < vSource.Rows.Count; i++) {
                    int vChlIndex = Convert.ToInt32(vSource.Rows[i][CCol_Index]);
                    int vFileBH = GetGridFileBH(i);

                    WriteChlFileBH(FChlList[vChlIndex], vFileBH);
                }
            }
        }

        private int ReadChlFileBH(TChlPage AChl) {
            // Passes 1, the same value LoadList puts in new rows.
            return AChl.INIMgr.ReadRegValueInt(FRegRunFileBH, 1);
        }

        private void WriteChlFileBH(TChlPage AChl, int AValue) {
            AChl.INIMgr.WriteRegValue(FRegRunFileBH, AValue);
        }

        /// <summary>
        /// Returns -1 when the table is missing, the row is out of range, or the cell can't be
        /// converted. A negative index throws inside the try and also yields -1. For example, a
        /// DBNull cell makes Convert.ToInt32 throw, giving -1.
        /// </summary>
        private int GetGridFileBH(int ARowIndex) {
            int vResult = -1;
            try {
                DataTable vSource = GetDataSource();
                if ((vSource != null) && (vSource.Rows.Count > 0) && (ARowIndex < vSource.Rows.Count))
                    vResult = Convert.ToInt32(vSource.Rows[ARowIndex][CCol_SEQRunBH]);
            } catch {

            }

            return vResult;
        }

        /// <summary>
        /// Returns an empty string in the same cases where GetGridFileBH returns -1.
        /// </summary>
        private string GetGridChlCaption(int ARowIndex) {
            string vResult = "";
            try {
                DataTable vSource = GetDataSource();
                if ((vSource != null) && (vSource.Rows.Count > 0) && (ARowIndex < vSource.Rows.Count))
                    vResult = Convert.ToString(vSource.Rows[ARowIndex][CCol_CH]);
            } catch {

            }

            return vResult;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the 15 grid columns in order, starting with gtvListIndex. InitDataSource
        /// addresses columns 0 to 4 by position, so that order must be kept.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSEQStart));
            this.btnOK = new SimpleButton();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.gtvList14 = new GridColumn();
            this.gtvList13 = new GridColumn();
            this.gtvList12 = new GridColumn();
            this.gtvList11 = new GridColumn();
            this.gtvList10 = new GridColumn();
            this.gtvList9 = new GridColumn();
            this.gtvList8 = new GridColumn();
            this.btnCancel = new SimpleButton();
            this.gtvList7 = new GridColumn();
            this.gtvList5 = new GridColumn();
            this.gtvList4 = new GridColumn();
            this.gtvList3 = new GridColumn();
            this.gtvList2 = new GridColumn();
            this.gtvList1 = new GridColumn();
            this.gtvListIndex = new GridColumn();
            this.gtvList = new GridView();
            this.gtvList6 = new GridColumn();
            this.grdList = new GridControl();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.gtvList)).BeginInit();
            ((ISupportInitialize)(this.grdList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gtvList14
            // 
            resources.ApplyResources(this.gtvList14, "gtvList14");
            this.gtvList14.Name = "gtvList14";
            // 
            // gtvList13
            // 
            resources.ApplyResources(this.gtvList13, "gtvList13");
            this.gtvList13.Name = "gtvList13";
            // 
            // gtvList12
            // 
            resources.ApplyResources(this.gtvList12, "gtvList12");
            this.gtvList12.Name = "gtvList12";
            // 
            // gtvList11
            // 
            resources.ApplyResources(this.gtvList11, "gtvList11");
            this.gtvList11.Name = "gtvList11";
            // 
            // gtvList10
            // 
            resources.ApplyResources(this.gtvList10, "gtvList10");
            this.gtvList10.Name = "gtvList10";
            // 
            // gtvList9
            // 
            resources.ApplyResources(this.gtvList9, "gtvList9");
            this.gtvList9.Name = "gtvList9";
            // 
            // gtvList8
            // 
            resources.ApplyResources(this.gtvList8, "gtvList8");
            this.gtvList8.Name = "gtvList8";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // gtvList7
            // 
            resources.ApplyResources(this.gtvList7, "gtvList7");
            this.gtvList7.Name = "gtvList7";
            // 
            // gtvList5
            // 
            resources.ApplyResources(this.gtvList5, "gtvList5");
            this.gtvList5.Name = "gtvList5";
            // 
            // gtvList4
            // 
            resources.ApplyResources(this.gtvList4, "gtvList4");
            this.gtvList4.Name = "gtvList4";
            // 
            // gtvList3
            // 
            resources.ApplyResources(this.gtvList3, "gtvList3");
            this.gtvList3.Name = "gtvList3";
            // 
            // gtvList2
            // 
            resources.ApplyResources(this.gtvList2, "gtvList2");
            this.gtvList2.Name = "gtvList2";
            // 
            // gtvList1
            // 
            resources.ApplyResources(this.gtvList1, "gtvList1");
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvListIndex
            // 
            resources.ApplyResources(this.gtvListIndex, "gtvListIndex");
            this.gtvListIndex.Name = "gtvListIndex";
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
            // gtvList6
            // 
            resources.ApplyResources(this.gtvList6, "gtvList6");
            this.gtvList6.Name = "gtvList6";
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
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.grdList);
            this.panel1.Name = "panel1";
            // 
            // FormSEQStart
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormSEQStart";
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.gtvList)).EndInit();
            ((ISupportInitialize)(this.grdList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
