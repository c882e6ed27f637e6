namespace CPub.DataHistory
{
    partial class FormPubHistory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubHistory));
            this.pnlTJ = new DevExpress.XtraEditors.PanelControl();
            this.pnlTJBtn = new DevExpress.XtraEditors.PanelControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenOnhterFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.grpTJ2 = new DevExpress.XtraEditors.GroupControl();
            this.lblTJ2_2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTJ2_1 = new DevExpress.XtraEditors.LabelControl();
            this.edtTJ2_Date2 = new DevExpress.XtraEditors.DateEdit();
            this.edtTJ2_Date1 = new DevExpress.XtraEditors.DateEdit();
            this.cbbTJ2_DateFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpTJDevName = new DevExpress.XtraEditors.GroupControl();
            this.edtTJDevName = new DevExpress.XtraEditors.TextEdit();
            this.grpTJCH = new DevExpress.XtraEditors.GroupControl();
            this.edtTJCH = new DevExpress.XtraEditors.TextEdit();
            this.pnlTJTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblTJTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_OpenData = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvColIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvColID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol2_2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvCol5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJ)).BeginInit();
            this.pnlTJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJBtn)).BeginInit();
            this.pnlTJBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ2)).BeginInit();
            this.grpTJ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTJ2_DateFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJDevName)).BeginInit();
            this.grpTJDevName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJDevName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJCH)).BeginInit();
            this.grpTJCH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJCH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJTitle)).BeginInit();
            this.pnlTJTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTJ
            // 
            this.pnlTJ.Controls.Add(this.pnlTJBtn);
            this.pnlTJ.Controls.Add(this.grpTJ2);
            this.pnlTJ.Controls.Add(this.grpTJDevName);
            this.pnlTJ.Controls.Add(this.grpTJCH);
            this.pnlTJ.Controls.Add(this.pnlTJTitle);
            resources.ApplyResources(this.pnlTJ, "pnlTJ");
            this.pnlTJ.Name = "pnlTJ";
            // 
            // pnlTJBtn
            // 
            this.pnlTJBtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTJBtn.Controls.Add(this.btnExit);
            this.pnlTJBtn.Controls.Add(this.btnOpenOnhterFile);
            this.pnlTJBtn.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.pnlTJBtn, "pnlTJBtn");
            this.pnlTJBtn.Name = "pnlTJBtn";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOpenOnhterFile
            // 
            resources.ApplyResources(this.btnOpenOnhterFile, "btnOpenOnhterFile");
            this.btnOpenOnhterFile.Name = "btnOpenOnhterFile";
            this.btnOpenOnhterFile.Click += new System.EventHandler(this.btnOpenOnhterFile_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grpTJ2
            // 
            this.grpTJ2.Controls.Add(this.lblTJ2_2);
            this.grpTJ2.Controls.Add(this.lblTJ2_1);
            this.grpTJ2.Controls.Add(this.edtTJ2_Date2);
            this.grpTJ2.Controls.Add(this.edtTJ2_Date1);
            this.grpTJ2.Controls.Add(this.cbbTJ2_DateFS);
            resources.ApplyResources(this.grpTJ2, "grpTJ2");
            this.grpTJ2.Name = "grpTJ2";
            // 
            // lblTJ2_2
            // 
            resources.ApplyResources(this.lblTJ2_2, "lblTJ2_2");
            this.lblTJ2_2.Name = "lblTJ2_2";
            // 
            // lblTJ2_1
            // 
            resources.ApplyResources(this.lblTJ2_1, "lblTJ2_1");
            this.lblTJ2_1.Name = "lblTJ2_1";
            // 
            // edtTJ2_Date2
            // 
            resources.ApplyResources(this.edtTJ2_Date2, "edtTJ2_Date2");
            this.edtTJ2_Date2.Name = "edtTJ2_Date2";
            this.edtTJ2_Date2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtTJ2_Date2.Properties.Buttons"))))});
            this.edtTJ2_Date2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtTJ2_Date2.Properties.CalendarTimeProperties.Buttons"))))});
            this.edtTJ2_Date2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // edtTJ2_Date1
            // 
            resources.ApplyResources(this.edtTJ2_Date1, "edtTJ2_Date1");
            this.edtTJ2_Date1.Name = "edtTJ2_Date1";
            this.edtTJ2_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtTJ2_Date1.Properties.Buttons"))))});
            this.edtTJ2_Date1.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.edtTJ2_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtTJ2_Date1.Properties.CalendarTimeProperties.Buttons"))))});
            this.edtTJ2_Date1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // cbbTJ2_DateFS
            // 
            resources.ApplyResources(this.cbbTJ2_DateFS, "cbbTJ2_DateFS");
            this.cbbTJ2_DateFS.Name = "cbbTJ2_DateFS";
            this.cbbTJ2_DateFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbTJ2_DateFS.Properties.Buttons"))))});
            this.cbbTJ2_DateFS.Properties.Items.AddRange(new object[] {
            resources.GetString("cbbTJ2_DateFS.Properties.Items"),
            resources.GetString("cbbTJ2_DateFS.Properties.Items1"),
            resources.GetString("cbbTJ2_DateFS.Properties.Items2"),
            resources.GetString("cbbTJ2_DateFS.Properties.Items3"),
            resources.GetString("cbbTJ2_DateFS.Properties.Items4")});
            this.cbbTJ2_DateFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbTJ2_DateFS.SelectedIndexChanged += new System.EventHandler(this.cbbTJ2_DateFS_SelectedIndexChanged);
            this.cbbTJ2_DateFS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // grpTJDevName
            // 
            this.grpTJDevName.Controls.Add(this.edtTJDevName);
            resources.ApplyResources(this.grpTJDevName, "grpTJDevName");
            this.grpTJDevName.Name = "grpTJDevName";
            // 
            // edtTJDevName
            // 
            resources.ApplyResources(this.edtTJDevName, "edtTJDevName");
            this.edtTJDevName.Name = "edtTJDevName";
            // 
            // grpTJCH
            // 
            this.grpTJCH.Controls.Add(this.edtTJCH);
            resources.ApplyResources(this.grpTJCH, "grpTJCH");
            this.grpTJCH.Name = "grpTJCH";
            // 
            // edtTJCH
            // 
            resources.ApplyResources(this.edtTJCH, "edtTJCH");
            this.edtTJCH.Name = "edtTJCH";
            this.edtTJCH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtTJ1Chl_KeyDown);
            // 
            // pnlTJTitle
            // 
            this.pnlTJTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTJTitle.Controls.Add(this.lblTJTitle);
            resources.ApplyResources(this.pnlTJTitle, "pnlTJTitle");
            this.pnlTJTitle.Name = "pnlTJTitle";
            // 
            // lblTJTitle
            // 
            this.lblTJTitle.Appearance.BackColor = System.Drawing.Color.Silver;
            this.lblTJTitle.Appearance.Options.UseBackColor = true;
            this.lblTJTitle.Appearance.Options.UseTextOptions = true;
            this.lblTJTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblTJTitle, "lblTJTitle");
            this.lblTJTitle.Name = "lblTJTitle";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.grdList);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // grdList
            // 
            this.grdList.ContextMenuStrip = this.pmList;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // pmList
            // 
            this.pmList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_OpenData,
            this.mID_Delete});
            this.pmList.Name = "pmList";
            resources.ApplyResources(this.pmList, "pmList");
            // 
            // mID_OpenData
            // 
            this.mID_OpenData.Name = "mID_OpenData";
            resources.ApplyResources(this.mID_OpenData, "mID_OpenData");
            this.mID_OpenData.Click += new System.EventHandler(this.mID_OpenData_Click);
            // 
            // mID_Delete
            // 
            this.mID_Delete.Name = "mID_Delete";
            resources.ApplyResources(this.mID_Delete, "mID_Delete");
            this.mID_Delete.Click += new System.EventHandler(this.mID_Delete_Click);
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvColIndex,
            this.gtvColID,
            this.gtvCol2,
            this.gtvCol2_2,
            this.gtvCol3,
            this.gtvCol4,
            this.gtvCol5});
            this.gtvList.DetailHeight = 332;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsBehavior.Editable = false;
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.DoubleClick += new System.EventHandler(this.gtvList_DoubleClick);
            // 
            // gtvColIndex
            // 
            resources.ApplyResources(this.gtvColIndex, "gtvColIndex");
            this.gtvColIndex.MinWidth = 19;
            this.gtvColIndex.Name = "gtvColIndex";
            // 
            // gtvColID
            // 
            resources.ApplyResources(this.gtvColID, "gtvColID");
            this.gtvColID.MinWidth = 19;
            this.gtvColID.Name = "gtvColID";
            // 
            // gtvCol2
            // 
            resources.ApplyResources(this.gtvCol2, "gtvCol2");
            this.gtvCol2.MinWidth = 19;
            this.gtvCol2.Name = "gtvCol2";
            // 
            // gtvCol2_2
            // 
            resources.ApplyResources(this.gtvCol2_2, "gtvCol2_2");
            this.gtvCol2_2.MinWidth = 23;
            this.gtvCol2_2.Name = "gtvCol2_2";
            // 
            // gtvCol3
            // 
            resources.ApplyResources(this.gtvCol3, "gtvCol3");
            this.gtvCol3.MinWidth = 19;
            this.gtvCol3.Name = "gtvCol3";
            // 
            // gtvCol4
            // 
            resources.ApplyResources(this.gtvCol4, "gtvCol4");
            this.gtvCol4.MinWidth = 19;
            this.gtvCol4.Name = "gtvCol4";
            // 
            // gtvCol5
            // 
            resources.ApplyResources(this.gtvCol5, "gtvCol5");
            this.gtvCol5.MinWidth = 19;
            this.gtvCol5.Name = "gtvCol5";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FormPubHistory
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlTJ);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormPubHistory";
            this.Load += new System.EventHandler(this.FormHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJ)).EndInit();
            this.pnlTJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJBtn)).EndInit();
            this.pnlTJBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTJ2)).EndInit();
            this.grpTJ2.ResumeLayout(false);
            this.grpTJ2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTJ2_Date1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTJ2_DateFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJDevName)).EndInit();
            this.grpTJDevName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtTJDevName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTJCH)).EndInit();
            this.grpTJCH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtTJCH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTJTitle)).EndInit();
            this.pnlTJTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlTJ;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.PanelControl pnlTJBtn;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnOpenOnhterFile;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.GroupControl grpTJ2;
        private DevExpress.XtraEditors.LabelControl lblTJ2_2;
        private DevExpress.XtraEditors.LabelControl lblTJ2_1;
        private DevExpress.XtraEditors.DateEdit edtTJ2_Date2;
        private DevExpress.XtraEditors.DateEdit edtTJ2_Date1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTJ2_DateFS;
        private DevExpress.XtraEditors.GroupControl grpTJCH;
        private DevExpress.XtraEditors.TextEdit edtTJCH;
        private DevExpress.XtraEditors.PanelControl pnlTJTitle;
        private DevExpress.XtraEditors.LabelControl lblTJTitle;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvColIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol4;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol5;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_OpenData;
        private System.Windows.Forms.ToolStripMenuItem mID_Delete;
        private DevExpress.XtraGrid.Columns.GridColumn gtvColID;
        private DevExpress.XtraGrid.Columns.GridColumn gtvCol2_2;
        private DevExpress.XtraEditors.GroupControl grpTJDevName;
        private DevExpress.XtraEditors.TextEdit edtTJDevName;
    }
}
