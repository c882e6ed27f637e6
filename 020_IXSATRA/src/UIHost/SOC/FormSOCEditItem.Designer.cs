namespace IXSATRA.UIHost.SOC
{
    partial class FormSOCEditItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSOCEditItem));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.edtLimitA = new DevExpress.XtraEditors.TextEdit();
            this.lblLimitA = new DevExpress.XtraEditors.LabelControl();
            this.edtSetCap = new DevExpress.XtraEditors.TextEdit();
            this.lblSetCap = new DevExpress.XtraEditors.LabelControl();
            this.edtSetR = new DevExpress.XtraEditors.TextEdit();
            this.lblSetR = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
            this.grpCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetCap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            this.SuspendLayout();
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
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpCS);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.edtLimitA);
            this.grpCS.Controls.Add(this.lblLimitA);
            this.grpCS.Controls.Add(this.edtSetCap);
            this.grpCS.Controls.Add(this.lblSetCap);
            this.grpCS.Controls.Add(this.edtSetR);
            this.grpCS.Controls.Add(this.lblSetR);
            this.grpCS.Controls.Add(this.edtSetV);
            this.grpCS.Controls.Add(this.lblSetV);
            resources.ApplyResources(this.grpCS, "grpCS");
            this.grpCS.Name = "grpCS";
            // 
            // edtLimitA
            // 
            resources.ApplyResources(this.edtLimitA, "edtLimitA");
            this.edtLimitA.Name = "edtLimitA";
            // 
            // lblLimitA
            // 
            resources.ApplyResources(this.lblLimitA, "lblLimitA");
            this.lblLimitA.Name = "lblLimitA";
            // 
            // edtSetCap
            // 
            resources.ApplyResources(this.edtSetCap, "edtSetCap");
            this.edtSetCap.Name = "edtSetCap";
            // 
            // lblSetCap
            // 
            resources.ApplyResources(this.lblSetCap, "lblSetCap");
            this.lblSetCap.Name = "lblSetCap";
            // 
            // edtSetR
            // 
            resources.ApplyResources(this.edtSetR, "edtSetR");
            this.edtSetR.Name = "edtSetR";
            // 
            // lblSetR
            // 
            resources.ApplyResources(this.lblSetR, "lblSetR");
            this.lblSetR.Name = "lblSetR";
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
            // FormSOCEditItem
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormSOCEditItem";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).EndInit();
            this.grpCS.ResumeLayout(false);
            this.grpCS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private DevExpress.XtraEditors.TextEdit edtLimitA;
        private DevExpress.XtraEditors.LabelControl lblLimitA;
        private DevExpress.XtraEditors.TextEdit edtSetCap;
        private DevExpress.XtraEditors.LabelControl lblSetCap;
        private DevExpress.XtraEditors.TextEdit edtSetR;
        private DevExpress.XtraEditors.LabelControl lblSetR;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.LabelControl lblSetV;
    }
}
