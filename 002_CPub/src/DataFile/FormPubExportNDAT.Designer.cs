namespace CPub.DataFile
{
    partial class FormPubExportNDAT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubExportNDAT));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.pbWait = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tmrShowed = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.lblWait);
            this.pnlWork.Controls.Add(this.pbWait);
            this.pnlWork.Name = "pnlWork";
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // pbWait
            // 
            resources.ApplyResources(this.pbWait, "pbWait");
            this.pbWait.Name = "pbWait";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tmrShowed
            // 
            this.tmrShowed.Tick += new System.EventHandler(this.tmrShowed_Tick);
            // 
            // FormPubExportNDAT
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormPubExportNDAT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExportNDAT_FormClosing);
            this.Load += new System.EventHandler(this.FormExportNDAT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Timer tmrShowed;
        private DevExpress.XtraEditors.LabelControl lblWait;
        private DevExpress.XtraEditors.ProgressBarControl pbWait;
    }
}
