namespace ALSAVIA.UIHost.SEQ
{
    partial class FormSEQXMRun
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
            this.lstData = new DevExpress.XtraTreeList.TreeList();
            this.tlcInfo1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcInfo2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcInfo3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcInfo4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcInfo5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).BeginInit();
            this.SuspendLayout();
            // 
            // lstData
            // 
            this.lstData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcInfo1,
            this.tlcInfo2,
            this.tlcInfo3,
            this.tlcInfo4,
            this.tlcInfo5});
            this.lstData.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstData.Location = new System.Drawing.Point(0, 0);
            this.lstData.Name = "lstData";
            this.lstData.OptionsBehavior.Editable = false;
            this.lstData.OptionsView.AutoWidth = false;
            this.lstData.Size = new System.Drawing.Size(984, 612);
            this.lstData.TabIndex = 3;
            // 
            // tlcInfo1
            // 
            this.tlcInfo1.Caption = " ";
            this.tlcInfo1.FieldName = " ";
            this.tlcInfo1.Name = "tlcInfo1";
            this.tlcInfo1.Visible = true;
            this.tlcInfo1.VisibleIndex = 0;
            this.tlcInfo1.Width = 150;
            // 
            // tlcInfo2
            // 
            this.tlcInfo2.Caption = " ";
            this.tlcInfo2.FieldName = "tlcT";
            this.tlcInfo2.Name = "tlcInfo2";
            this.tlcInfo2.Visible = true;
            this.tlcInfo2.VisibleIndex = 1;
            this.tlcInfo2.Width = 150;
            // 
            // tlcInfo3
            // 
            this.tlcInfo3.Caption = " ";
            this.tlcInfo3.FieldName = "tlcV";
            this.tlcInfo3.Name = "tlcInfo3";
            this.tlcInfo3.Visible = true;
            this.tlcInfo3.VisibleIndex = 2;
            this.tlcInfo3.Width = 150;
            // 
            // tlcInfo4
            // 
            this.tlcInfo4.Caption = " ";
            this.tlcInfo4.FieldName = "tlcA";
            this.tlcInfo4.Name = "tlcInfo4";
            this.tlcInfo4.Visible = true;
            this.tlcInfo4.VisibleIndex = 3;
            this.tlcInfo4.Width = 150;
            // 
            // tlcInfo5
            // 
            this.tlcInfo5.Caption = " ";
            this.tlcInfo5.FieldName = " ";
            this.tlcInfo5.Name = "tlcInfo5";
            this.tlcInfo5.Visible = true;
            this.tlcInfo5.VisibleIndex = 4;
            this.tlcInfo5.Width = 150;
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // FormSEQXMRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 612);
            this.Controls.Add(this.lstData);
            this.Name = "FormSEQXMRun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查阅";
            this.Shown += new System.EventHandler(this.FormSEQXMRun_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList lstData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInfo1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInfo2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInfo3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInfo4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcInfo5;
        private System.Windows.Forms.Timer tmrRefrash;
    }
}
