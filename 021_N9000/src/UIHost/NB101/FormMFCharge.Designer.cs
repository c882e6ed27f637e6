namespace N9000.UIHost.NB101
{
    partial class FormMFCharge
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCharge));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSetR = new DevExpress.XtraEditors.TextEdit();
            this.lblSetR = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetAOut = new DevExpress.XtraEditors.TextEdit();
            this.lblSetAOut = new DevExpress.XtraEditors.LabelControl();
            this.lblSetAIn = new DevExpress.XtraEditors.LabelControl();
            this.edtSetAIn = new DevExpress.XtraEditors.TextEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.chkON = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkON.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.chkON);
            this.pnlWork.Controls.Add(this.edtSetR);
            this.pnlWork.Controls.Add(this.lblSetR);
            this.pnlWork.Controls.Add(this.edtSetV);
            this.pnlWork.Controls.Add(this.lblSetV);
            this.pnlWork.Controls.Add(this.edtSetAOut);
            this.pnlWork.Controls.Add(this.lblSetAOut);
            this.pnlWork.Controls.Add(this.lblSetAIn);
            this.pnlWork.Controls.Add(this.edtSetAIn);
            this.pnlWork.Name = "pnlWork";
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
            // edtSetAOut
            // 
            resources.ApplyResources(this.edtSetAOut, "edtSetAOut");
            this.edtSetAOut.Name = "edtSetAOut";
            // 
            // lblSetAOut
            // 
            resources.ApplyResources(this.lblSetAOut, "lblSetAOut");
            this.lblSetAOut.Name = "lblSetAOut";
            // 
            // lblSetAIn
            // 
            resources.ApplyResources(this.lblSetAIn, "lblSetAIn");
            this.lblSetAIn.Name = "lblSetAIn";
            // 
            // edtSetAIn
            // 
            resources.ApplyResources(this.edtSetAIn, "edtSetAIn");
            this.edtSetAIn.Name = "edtSetAIn";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // chkON
            // 
            resources.ApplyResources(this.chkON, "chkON");
            this.chkON.Name = "chkON";
            this.chkON.Properties.Caption = resources.GetString("chkON.Properties.Caption");
            // 
            // FormMFCharge
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFCharge";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkON.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetAOut;
        private DevExpress.XtraEditors.LabelControl lblSetV;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.TextEdit edtSetAOut;
        private DevExpress.XtraEditors.TextEdit edtSetR;
        private DevExpress.XtraEditors.LabelControl lblSetR;
        private DevExpress.XtraEditors.TextEdit edtSetAIn;
        private DevExpress.XtraEditors.LabelControl lblSetAIn;
        private DevExpress.XtraEditors.CheckEdit chkON;
    }
}
