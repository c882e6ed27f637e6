namespace N6900.Config
{
    using System;
    using System.Windows.Forms;
    using FenveDor;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    partial class FormConfigAdv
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigAdv));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.chkManualConfigDev = new System.Windows.Forms.CheckBox();
            this.chkIgnoreVerCheck = new System.Windows.Forms.CheckBox();
            this.lblSleepCLK = new DevExpress.XtraEditors.LabelControl();
            this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlWork.Controls.Add(this.chkManualConfigDev);
            this.pnlWork.Controls.Add(this.chkIgnoreVerCheck);
            this.pnlWork.Controls.Add(this.lblSleepCLK);
            this.pnlWork.Controls.Add(this.edtSleepCLK);
            this.pnlWork.Name = "pnlWork";
            // 
            // chkManualConfigDev
            // 
            resources.ApplyResources(this.chkManualConfigDev, "chkManualConfigDev");
            this.chkManualConfigDev.Name = "chkManualConfigDev";
            this.chkManualConfigDev.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreVerCheck
            // 
            resources.ApplyResources(this.chkIgnoreVerCheck, "chkIgnoreVerCheck");
            this.chkIgnoreVerCheck.Name = "chkIgnoreVerCheck";
            this.chkIgnoreVerCheck.UseVisualStyleBackColor = true;
            // 
            // lblSleepCLK
            // 
            this.lblSleepCLK.Appearance.Options.UseTextOptions = true;
            this.lblSleepCLK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblSleepCLK, "lblSleepCLK");
            this.lblSleepCLK.Name = "lblSleepCLK";
            // 
            // edtSleepCLK
            // 
            resources.ApplyResources(this.edtSleepCLK, "edtSleepCLK");
            this.edtSleepCLK.Name = "edtSleepCLK";
            this.edtSleepCLK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtSleepCLK.Properties.Buttons"))))});
            this.edtSleepCLK.Properties.IsFloatValue = false;
            this.edtSleepCLK.Properties.MaskSettings.Set("mask", "N00");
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
            // FormConfigAdv
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigAdv";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSleepCLK.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblSleepCLK;
        private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
        private CheckBox chkIgnoreVerCheck;
        private CheckBox chkManualConfigDev;
    }
}
