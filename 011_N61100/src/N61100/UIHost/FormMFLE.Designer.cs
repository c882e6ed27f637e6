#pragma warning disable 1591

namespace N61100.UIHost
{
    partial class FormMFLE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFLE));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetDelay = new DevExpress.XtraEditors.TextEdit();
            this.lblSetDelay = new DevExpress.XtraEditors.LabelControl();
            this.edtSetMax = new DevExpress.XtraEditors.TextEdit();
            this.lblSetNormal = new DevExpress.XtraEditors.LabelControl();
            this.edtSetNormal = new DevExpress.XtraEditors.TextEdit();
            this.edtSetMin = new DevExpress.XtraEditors.TextEdit();
            this.lblSetMax = new DevExpress.XtraEditors.LabelControl();
            this.lblSetMin = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetNormal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetMin.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetDelay);
            this.pnlWork.Controls.Add(this.lblSetDelay);
            this.pnlWork.Controls.Add(this.edtSetMax);
            this.pnlWork.Controls.Add(this.lblSetNormal);
            this.pnlWork.Controls.Add(this.edtSetNormal);
            this.pnlWork.Controls.Add(this.edtSetMin);
            this.pnlWork.Controls.Add(this.lblSetMax);
            this.pnlWork.Controls.Add(this.lblSetMin);
            this.pnlWork.Name = "pnlWork";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.AutoHeight = ((bool)(resources.GetObject("cbbRange.Properties.AutoHeight")));
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtSetDelay
            // 
            resources.ApplyResources(this.edtSetDelay, "edtSetDelay");
            this.edtSetDelay.Name = "edtSetDelay";
            this.edtSetDelay.Properties.AutoHeight = ((bool)(resources.GetObject("edtSetDelay.Properties.AutoHeight")));
            this.edtSetDelay.Properties.Mask.EditMask = resources.GetString("edtSetDelay.Properties.Mask.EditMask");
            // 
            // lblSetDelay
            // 
            resources.ApplyResources(this.lblSetDelay, "lblSetDelay");
            this.lblSetDelay.Name = "lblSetDelay";
            // 
            // edtSetMax
            // 
            resources.ApplyResources(this.edtSetMax, "edtSetMax");
            this.edtSetMax.Name = "edtSetMax";
            this.edtSetMax.Properties.AutoHeight = ((bool)(resources.GetObject("edtSetMax.Properties.AutoHeight")));
            this.edtSetMax.Properties.Mask.EditMask = resources.GetString("edtSetMax.Properties.Mask.EditMask");
            // 
            // lblSetNormal
            // 
            resources.ApplyResources(this.lblSetNormal, "lblSetNormal");
            this.lblSetNormal.Name = "lblSetNormal";
            // 
            // edtSetNormal
            // 
            resources.ApplyResources(this.edtSetNormal, "edtSetNormal");
            this.edtSetNormal.Name = "edtSetNormal";
            this.edtSetNormal.Properties.AutoHeight = ((bool)(resources.GetObject("edtSetNormal.Properties.AutoHeight")));
            this.edtSetNormal.Properties.Mask.EditMask = resources.GetString("edtSetNormal.Properties.Mask.EditMask");
            // 
            // edtSetMin
            // 
            resources.ApplyResources(this.edtSetMin, "edtSetMin");
            this.edtSetMin.Name = "edtSetMin";
            this.edtSetMin.Properties.AutoHeight = ((bool)(resources.GetObject("edtSetMin.Properties.AutoHeight")));
            this.edtSetMin.Properties.Mask.EditMask = resources.GetString("edtSetMin.Properties.Mask.EditMask");
            // 
            // lblSetMax
            // 
            resources.ApplyResources(this.lblSetMax, "lblSetMax");
            this.lblSetMax.Name = "lblSetMax";
            // 
            // lblSetMin
            // 
            resources.ApplyResources(this.lblSetMin, "lblSetMin");
            this.lblSetMin.Name = "lblSetMin";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormMFLE
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFLE";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetNormal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetMin.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetMax;
        private DevExpress.XtraEditors.LabelControl lblSetMin;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetMin;
        private DevExpress.XtraEditors.TextEdit edtSetNormal;
        private DevExpress.XtraEditors.TextEdit edtSetMax;
        private DevExpress.XtraEditors.LabelControl lblSetNormal;
        private DevExpress.XtraEditors.TextEdit edtSetDelay;
        private DevExpress.XtraEditors.LabelControl lblSetDelay;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.LabelControl lblRange;
    }
}

#pragma warning restore 1591
