namespace N3410.DataFX
{
    partial class FrameFXDataView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFXDataView));
            this.lstData = new DevExpress.XtraTreeList.TreeList();
            this.tlcSysTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcA1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcA2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcA3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_Export = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).BeginInit();
            this.pmList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstData
            // 
            this.lstData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSysTime,
            this.tlcV1,
            this.tlcA1,
            this.tlcV2,
            this.tlcA2,
            this.tlcV3,
            this.tlcA3});
            this.lstData.ContextMenuStrip = this.pmList;
            this.lstData.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lstData, "lstData");
            this.lstData.Name = "lstData";
            this.lstData.OptionsBehavior.Editable = false;
            this.lstData.OptionsView.AutoWidth = false;
            // 
            // tlcSysTime
            // 
            resources.ApplyResources(this.tlcSysTime, "tlcSysTime");
            this.tlcSysTime.FieldName = "时间";
            this.tlcSysTime.Name = "tlcSysTime";
            // 
            // tlcV1
            // 
            resources.ApplyResources(this.tlcV1, "tlcV1");
            this.tlcV1.FieldName = "U1";
            this.tlcV1.Name = "tlcV1";
            // 
            // tlcA1
            // 
            resources.ApplyResources(this.tlcA1, "tlcA1");
            this.tlcA1.FieldName = "I1";
            this.tlcA1.Name = "tlcA1";
            // 
            // tlcV2
            // 
            resources.ApplyResources(this.tlcV2, "tlcV2");
            this.tlcV2.FieldName = "treeListColumn1";
            this.tlcV2.Name = "tlcV2";
            // 
            // tlcA2
            // 
            resources.ApplyResources(this.tlcA2, "tlcA2");
            this.tlcA2.FieldName = "treeListColumn2";
            this.tlcA2.Name = "tlcA2";
            // 
            // tlcV3
            // 
            resources.ApplyResources(this.tlcV3, "tlcV3");
            this.tlcV3.FieldName = "treeListColumn1";
            this.tlcV3.Name = "tlcV3";
            // 
            // tlcA3
            // 
            resources.ApplyResources(this.tlcA3, "tlcA3");
            this.tlcA3.FieldName = "treeListColumn2";
            this.tlcA3.Name = "tlcA3";
            // 
            // pmList
            // 
            this.pmList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_Export});
            this.pmList.Name = "pmList";
            resources.ApplyResources(this.pmList, "pmList");
            // 
            // mID_Export
            // 
            this.mID_Export.Name = "mID_Export";
            resources.ApplyResources(this.mID_Export, "mID_Export");
            // 
            // FrameFXDataView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstData);
            this.Name = "FrameFXDataView";
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).EndInit();
            this.pmList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList lstData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSysTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcA1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcA2;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_Export;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcA3;
    }
}
