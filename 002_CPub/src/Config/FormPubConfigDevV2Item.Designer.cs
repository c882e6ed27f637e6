namespace CPub.Config
{
    partial class FormPubConfigDevV2Item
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubConfigDevV2Item));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSysID = new DevExpress.XtraEditors.TextEdit();
            this.lblSysID = new DevExpress.XtraEditors.LabelControl();
            this.edtLanIP = new DevExpress.XtraEditors.TextEdit();
            this.lblLanIP = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSysID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLanIP.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSysID);
            this.pnlWork.Controls.Add(this.lblSysID);
            this.pnlWork.Controls.Add(this.edtLanIP);
            this.pnlWork.Controls.Add(this.lblLanIP);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtSysID
            // 
            resources.ApplyResources(this.edtSysID, "edtSysID");
            this.edtSysID.Name = "edtSysID";
            // 
            // lblSysID
            // 
            resources.ApplyResources(this.lblSysID, "lblSysID");
            this.lblSysID.Name = "lblSysID";
            // 
            // edtLanIP
            // 
            resources.ApplyResources(this.edtLanIP, "edtLanIP");
            this.edtLanIP.Name = "edtLanIP";
            // 
            // lblLanIP
            // 
            resources.ApplyResources(this.lblLanIP, "lblLanIP");
            this.lblLanIP.Name = "lblLanIP";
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
            // FormPubConfigDevV2Item
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormPubConfigDevV2Item";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSysID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLanIP.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit edtSysID;
        private DevExpress.XtraEditors.LabelControl lblSysID;
        private DevExpress.XtraEditors.TextEdit edtLanIP;
        private DevExpress.XtraEditors.LabelControl lblLanIP;
    }
}
