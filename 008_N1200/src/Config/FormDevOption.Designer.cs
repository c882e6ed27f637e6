namespace N1200.Config
{
    partial class FormDevOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDevOption));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.edtReg212 = new DevExpress.XtraEditors.SpinEdit();
            this.lblReg212 = new DevExpress.XtraEditors.LabelControl();
            this.edtReg211 = new DevExpress.XtraEditors.SpinEdit();
            this.lblReg211 = new DevExpress.XtraEditors.LabelControl();
            this.edtReg201 = new DevExpress.XtraEditors.SpinEdit();
            this.lblReg201 = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg212.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg211.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg201.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.lblHint);
            this.pnlWork.Controls.Add(this.edtReg212);
            this.pnlWork.Controls.Add(this.lblReg212);
            this.pnlWork.Controls.Add(this.edtReg211);
            this.pnlWork.Controls.Add(this.lblReg211);
            this.pnlWork.Controls.Add(this.edtReg201);
            this.pnlWork.Controls.Add(this.lblReg201);
            this.pnlWork.Name = "pnlWork";
            // 
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // edtReg212
            // 
            resources.ApplyResources(this.edtReg212, "edtReg212");
            this.edtReg212.Name = "edtReg212";
            this.edtReg212.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtReg212.Properties.Appearance.Font")));
            this.edtReg212.Properties.Appearance.Options.UseFont = true;
            this.edtReg212.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtReg212.Properties.Buttons"))))});
            this.edtReg212.Properties.IsFloatValue = false;
            this.edtReg212.Properties.MaskSettings.Set("mask", "N00");
            // 
            // lblReg212
            // 
            resources.ApplyResources(this.lblReg212, "lblReg212");
            this.lblReg212.Name = "lblReg212";
            // 
            // edtReg211
            // 
            resources.ApplyResources(this.edtReg211, "edtReg211");
            this.edtReg211.Name = "edtReg211";
            this.edtReg211.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtReg211.Properties.Appearance.Font")));
            this.edtReg211.Properties.Appearance.Options.UseFont = true;
            this.edtReg211.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtReg211.Properties.Buttons"))))});
            this.edtReg211.Properties.IsFloatValue = false;
            this.edtReg211.Properties.MaskSettings.Set("mask", "N00");
            // 
            // lblReg211
            // 
            resources.ApplyResources(this.lblReg211, "lblReg211");
            this.lblReg211.Name = "lblReg211";
            // 
            // edtReg201
            // 
            resources.ApplyResources(this.edtReg201, "edtReg201");
            this.edtReg201.Name = "edtReg201";
            this.edtReg201.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtReg201.Properties.Appearance.Font")));
            this.edtReg201.Properties.Appearance.Options.UseFont = true;
            this.edtReg201.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtReg201.Properties.Buttons"))))});
            this.edtReg201.Properties.IsFloatValue = false;
            this.edtReg201.Properties.MaskSettings.Set("mask", "N00");
            // 
            // lblReg201
            // 
            resources.ApplyResources(this.lblReg201, "lblReg201");
            this.lblReg201.Name = "lblReg201";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormDevOption
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnApply);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormDevOption";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg212.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg211.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg201.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SpinEdit edtReg201;
        private DevExpress.XtraEditors.LabelControl lblReg201;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SpinEdit edtReg212;
        private DevExpress.XtraEditors.LabelControl lblReg212;
        private DevExpress.XtraEditors.SpinEdit edtReg211;
        private DevExpress.XtraEditors.LabelControl lblReg211;
        private DevExpress.XtraEditors.LabelControl lblHint;
    }
}
