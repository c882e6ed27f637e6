namespace IXSATRA.Config {
    using System.ComponentModel;

    partial class FormConfigAdv {
        private IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConfigAdv));
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.cbbRDAvgInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRDAvgInterval = new DevExpress.XtraEditors.LabelControl();
            this.lblSleepCLK = new DevExpress.XtraEditors.LabelControl();
            this.edtSleepCLK = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.lblTXResendNum = new DevExpress.XtraEditors.LabelControl();
            this.edtTXReadTimeout = new DevExpress.XtraEditors.TextEdit();
            this.lblTXReadTimeout = new DevExpress.XtraEditors.LabelControl();
            this.edtTXResendNum = new DevExpress.XtraEditors.TextEdit();
            ((ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)(this.cbbRDAvgInterval.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSleepCLK.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtTXReadTimeout.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtTXResendNum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pnlWork.Controls.Add(this.lblTXResendNum);
            this.pnlWork.Controls.Add(this.edtTXReadTimeout);
            this.pnlWork.Controls.Add(this.lblTXReadTimeout);
            this.pnlWork.Controls.Add(this.edtTXResendNum);
            this.pnlWork.Controls.Add(this.cbbRDAvgInterval);
            this.pnlWork.Controls.Add(this.lblRDAvgInterval);
            this.pnlWork.Controls.Add(this.lblSleepCLK);
            this.pnlWork.Controls.Add(this.edtSleepCLK);
            this.pnlWork.Name = "pnlWork";
            // 
            // cbbRDAvgInterval
            // 
            resources.ApplyResources(this.cbbRDAvgInterval, "cbbRDAvgInterval");
            this.cbbRDAvgInterval.Name = "cbbRDAvgInterval";
            this.cbbRDAvgInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRDAvgInterval.Properties.Buttons"))))});
            this.cbbRDAvgInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblRDAvgInterval
            // 
            resources.ApplyResources(this.lblRDAvgInterval, "lblRDAvgInterval");
            this.lblRDAvgInterval.Name = "lblRDAvgInterval";
            // 
            // lblSleepCLK
            // 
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
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblTXResendNum
            // 
            resources.ApplyResources(this.lblTXResendNum, "lblTXResendNum");
            this.lblTXResendNum.Name = "lblTXResendNum";
            // 
            // edtTXReadTimeout
            // 
            resources.ApplyResources(this.edtTXReadTimeout, "edtTXReadTimeout");
            this.edtTXReadTimeout.Name = "edtTXReadTimeout";
            // 
            // lblTXReadTimeout
            // 
            resources.ApplyResources(this.lblTXReadTimeout, "lblTXReadTimeout");
            this.lblTXReadTimeout.Name = "lblTXReadTimeout";
            // 
            // edtTXResendNum
            // 
            resources.ApplyResources(this.edtTXResendNum, "edtTXResendNum");
            this.edtTXResendNum.Name = "edtTXResendNum";
            // 
            // FormConfigAdv
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigAdv";
            ((ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((ISupportInitialize)(this.cbbRDAvgInterval.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSleepCLK.Properties)).EndInit();
            ((ISupportInitialize)(this.edtTXReadTimeout.Properties)).EndInit();
            ((ISupportInitialize)(this.edtTXResendNum.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblSleepCLK;
        private DevExpress.XtraEditors.SpinEdit edtSleepCLK;
        private DevExpress.XtraEditors.LabelControl lblRDAvgInterval;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRDAvgInterval;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.LabelControl lblTXResendNum;
        private DevExpress.XtraEditors.TextEdit edtTXReadTimeout;
        private DevExpress.XtraEditors.LabelControl lblTXReadTimeout;
        private DevExpress.XtraEditors.TextEdit edtTXResendNum;
        #endregion
    }
}
