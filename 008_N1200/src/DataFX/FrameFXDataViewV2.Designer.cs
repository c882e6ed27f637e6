namespace N1200.DataFX
{
    partial class FrameFXDataViewV2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFXDataViewV2));
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvListColIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvListColTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_Export});
            this.pmList.Name = "pmList";
            resources.ApplyResources(this.pmList, "pmList");
            // 
            // mID_Export
            // 
            this.mID_Export.Name = "mID_Export";
            resources.ApplyResources(this.mID_Export, "mID_Export");
            this.mID_Export.Click += new System.EventHandler(this.mID_Export_Click);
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
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvListColIndex,
            this.gtvListColTime});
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
            // 
            // gtvListColIndex
            // 
            resources.ApplyResources(this.gtvListColIndex, "gtvListColIndex");
            this.gtvListColIndex.Name = "gtvListColIndex";
            // 
            // gtvListColTime
            // 
            resources.ApplyResources(this.gtvListColTime, "gtvListColTime");
            this.gtvListColTime.Name = "gtvListColTime";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FrameFXDataViewV2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Name = "FrameFXDataViewV2";
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_Export;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListColIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListColTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
