namespace CPub.Config
{
    partial class FormPubConfigDevV2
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubConfigDevV2));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpTXCS = new System.Windows.Forms.GroupBox();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvListIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnTXCheck = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.grpTXCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpTXCS);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpTXCS
            // 
            this.grpTXCS.Controls.Add(this.grdList);
            this.grpTXCS.Controls.Add(this.pnlHint);
            resources.ApplyResources(this.grpTXCS, "grpTXCS");
            this.grpTXCS.Name = "grpTXCS";
            this.grpTXCS.TabStop = false;
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Appearance.HeaderPanel.FontSizeDelta = ((int)(resources.GetObject("gtvList.Appearance.HeaderPanel.FontSizeDelta")));
            this.gtvList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gtvList.Appearance.Row.FontSizeDelta = ((int)(resources.GetObject("gtvList.Appearance.Row.FontSizeDelta")));
            this.gtvList.Appearance.Row.Options.UseFont = true;
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvListIP,
            this.gtvList3,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn1,
            this.grdList4});
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsBehavior.Editable = false;
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gtvList_KeyDown);
            this.gtvList.DoubleClick += new System.EventHandler(this.gtvList_DoubleClick);
            // 
            // gtvList1
            // 
            resources.ApplyResources(this.gtvList1, "gtvList1");
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvListIP
            // 
            resources.ApplyResources(this.gtvListIP, "gtvListIP");
            this.gtvListIP.Name = "gtvListIP";
            // 
            // gtvList3
            // 
            resources.ApplyResources(this.gtvList3, "gtvList3");
            this.gtvList3.Name = "gtvList3";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // grdList4
            // 
            resources.ApplyResources(this.grdList4, "grdList4");
            this.grdList4.Name = "grdList4";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblHint);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            // 
            // lblHint
            // 
            this.lblHint.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblHint.Appearance.Options.UseForeColor = true;
            this.lblHint.AutoEllipsis = true;
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddItem
            // 
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnEditItem
            // 
            resources.ApplyResources(this.btnEditItem, "btnEditItem");
            this.btnEditItem.Name = "btnEditItem";
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            // 
            // btnDeleteItem
            // 
            resources.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // btnTXCheck
            // 
            resources.ApplyResources(this.btnTXCheck, "btnTXCheck");
            this.btnTXCheck.Name = "btnTXCheck";
            this.btnTXCheck.Click += new System.EventHandler(this.btnTXCheck_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormPubConfigDevV2
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTXCheck);
            this.Controls.Add(this.btnDeleteItem);
            this.Controls.Add(this.btnEditItem);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormPubConfigDevV2";
            this.Shown += new System.EventHandler(this.FormPubConfigDevV2_Shown);
            this.pnlWork.ResumeLayout(false);
            this.grpTXCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlHint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox grpTXCS;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.SimpleButton btnEditItem;
        private DevExpress.XtraEditors.SimpleButton btnDeleteItem;
        private DevExpress.XtraEditors.SimpleButton btnTXCheck;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListIP;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn grdList4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Panel pnlHint;
        private DevExpress.XtraEditors.LabelControl lblHint;
    }
}
