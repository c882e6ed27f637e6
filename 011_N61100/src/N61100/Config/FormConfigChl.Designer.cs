namespace N61100.Config
{
    partial class FormConfigChl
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

        #region Windows Form 设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigChl));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_DefaultChlName = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_DefaultChlName2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_AllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_UnAllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnOnther = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grdList);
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
            this.mID_DefaultChlName,
            this.mID_DefaultChlName2,
            this.mID_AllChk,
            this.mID_UnAllChk});
            this.pmList.Name = "pmList";
            resources.ApplyResources(this.pmList, "pmList");
            // 
            // mID_DefaultChlName
            // 
            this.mID_DefaultChlName.Name = "mID_DefaultChlName";
            resources.ApplyResources(this.mID_DefaultChlName, "mID_DefaultChlName");
            this.mID_DefaultChlName.Tag = "0";
            this.mID_DefaultChlName.Click += new System.EventHandler(this.mID_DefaultChlName_Click);
            // 
            // mID_DefaultChlName2
            // 
            this.mID_DefaultChlName2.Name = "mID_DefaultChlName2";
            resources.ApplyResources(this.mID_DefaultChlName2, "mID_DefaultChlName2");
            this.mID_DefaultChlName2.Tag = "1";
            this.mID_DefaultChlName2.Click += new System.EventHandler(this.mID_DefaultChlName_Click);
            // 
            // mID_AllChk
            // 
            this.mID_AllChk.Name = "mID_AllChk";
            resources.ApplyResources(this.mID_AllChk, "mID_AllChk");
            this.mID_AllChk.Click += new System.EventHandler(this.mID_AllChk_Click);
            // 
            // mID_UnAllChk
            // 
            this.mID_UnAllChk.Name = "mID_UnAllChk";
            resources.ApplyResources(this.mID_UnAllChk, "mID_UnAllChk");
            this.mID_UnAllChk.Click += new System.EventHandler(this.mID_UnAllChk_Click);
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5});
            this.gtvList.DetailHeight = 370;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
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
            this.gtvList4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gtvList4.MinWidth = 23;
            this.gtvList4.Name = "gtvList4";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gtvList5
            // 
            resources.ApplyResources(this.gtvList5, "gtvList5");
            this.gtvList5.MinWidth = 19;
            this.gtvList5.Name = "gtvList5";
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
            // btnOnther
            // 
            resources.ApplyResources(this.btnOnther, "btnOnther");
            this.btnOnther.Name = "btnOnther";
            this.btnOnther.Click += new System.EventHandler(this.btnOnther_Click);
            // 
            // FormConfigChl
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnOnther);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigChl";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_DefaultChlName;
        private System.Windows.Forms.ToolStripMenuItem mID_AllChk;
        private System.Windows.Forms.ToolStripMenuItem mID_UnAllChk;
        private DevExpress.XtraEditors.SimpleButton btnOnther;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;
        private System.Windows.Forms.ToolStripMenuItem mID_DefaultChlName2;
    }
}
