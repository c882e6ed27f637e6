namespace N6900.Config
{
    partial class FormConfigDev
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigDev));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpTXCS = new System.Windows.Forms.GroupBox();
            this.pnlCOM = new System.Windows.Forms.Panel();
            this.lblComName = new DevExpress.XtraEditors.LabelControl();
            this.cbbComName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblComCheck = new DevExpress.XtraEditors.LabelControl();
            this.cbbComCheck = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtComBoudrate = new DevExpress.XtraEditors.TextEdit();
            this.lblComBoudrate = new DevExpress.XtraEditors.LabelControl();
            this.btnCheckCOM = new DevExpress.XtraEditors.SimpleButton();
            this.pnlLAN = new System.Windows.Forms.Panel();
            this.btnIPScan = new DevExpress.XtraEditors.SimpleButton();
            this.edtLanIP = new DevExpress.XtraEditors.TextEdit();
            this.lblLanIP = new DevExpress.XtraEditors.LabelControl();
            this.grpTXMode = new System.Windows.Forms.GroupBox();
            this.rbTXMode2 = new System.Windows.Forms.RadioButton();
            this.rbTXMode1 = new System.Windows.Forms.RadioButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.grpTXCS.SuspendLayout();
            this.pnlCOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbComName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbComCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComBoudrate.Properties)).BeginInit();
            this.pnlLAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLanIP.Properties)).BeginInit();
            this.grpTXMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpTXCS);
            this.pnlWork.Controls.Add(this.grpTXMode);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpTXCS
            // 
            this.grpTXCS.Controls.Add(this.pnlCOM);
            this.grpTXCS.Controls.Add(this.pnlLAN);
            resources.ApplyResources(this.grpTXCS, "grpTXCS");
            this.grpTXCS.Name = "grpTXCS";
            this.grpTXCS.TabStop = false;
            // 
            // pnlCOM
            // 
            this.pnlCOM.Controls.Add(this.lblComName);
            this.pnlCOM.Controls.Add(this.cbbComName);
            this.pnlCOM.Controls.Add(this.lblComCheck);
            this.pnlCOM.Controls.Add(this.cbbComCheck);
            this.pnlCOM.Controls.Add(this.edtComBoudrate);
            this.pnlCOM.Controls.Add(this.lblComBoudrate);
            this.pnlCOM.Controls.Add(this.btnCheckCOM);
            resources.ApplyResources(this.pnlCOM, "pnlCOM");
            this.pnlCOM.Name = "pnlCOM";
            // 
            // lblComName
            // 
            resources.ApplyResources(this.lblComName, "lblComName");
            this.lblComName.Name = "lblComName";
            // 
            // cbbComName
            // 
            resources.ApplyResources(this.cbbComName, "cbbComName");
            this.cbbComName.Name = "cbbComName";
            this.cbbComName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbComName.Properties.Buttons"))))});
            this.cbbComName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblComCheck
            // 
            resources.ApplyResources(this.lblComCheck, "lblComCheck");
            this.lblComCheck.Name = "lblComCheck";
            // 
            // cbbComCheck
            // 
            resources.ApplyResources(this.cbbComCheck, "cbbComCheck");
            this.cbbComCheck.Name = "cbbComCheck";
            this.cbbComCheck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbComCheck.Properties.Buttons"))))});
            this.cbbComCheck.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // edtComBoudrate
            // 
            resources.ApplyResources(this.edtComBoudrate, "edtComBoudrate");
            this.edtComBoudrate.Name = "edtComBoudrate";
            // 
            // lblComBoudrate
            // 
            resources.ApplyResources(this.lblComBoudrate, "lblComBoudrate");
            this.lblComBoudrate.Name = "lblComBoudrate";
            // 
            // btnCheckCOM
            // 
            resources.ApplyResources(this.btnCheckCOM, "btnCheckCOM");
            this.btnCheckCOM.Name = "btnCheckCOM";
            // 
            // pnlLAN
            // 
            this.pnlLAN.Controls.Add(this.btnIPScan);
            this.pnlLAN.Controls.Add(this.edtLanIP);
            this.pnlLAN.Controls.Add(this.lblLanIP);
            resources.ApplyResources(this.pnlLAN, "pnlLAN");
            this.pnlLAN.Name = "pnlLAN";
            // 
            // btnIPScan
            // 
            resources.ApplyResources(this.btnIPScan, "btnIPScan");
            this.btnIPScan.Name = "btnIPScan";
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
            // grpTXMode
            // 
            this.grpTXMode.Controls.Add(this.rbTXMode2);
            this.grpTXMode.Controls.Add(this.rbTXMode1);
            resources.ApplyResources(this.grpTXMode, "grpTXMode");
            this.grpTXMode.Name = "grpTXMode";
            this.grpTXMode.TabStop = false;
            // 
            // rbTXMode2
            // 
            resources.ApplyResources(this.rbTXMode2, "rbTXMode2");
            this.rbTXMode2.Name = "rbTXMode2";
            this.rbTXMode2.TabStop = true;
            this.rbTXMode2.UseVisualStyleBackColor = true;
            // 
            // rbTXMode1
            // 
            resources.ApplyResources(this.rbTXMode1, "rbTXMode1");
            this.rbTXMode1.Name = "rbTXMode1";
            this.rbTXMode1.TabStop = true;
            this.rbTXMode1.UseVisualStyleBackColor = true;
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
            // FormConfigDev
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigDev";
            this.pnlWork.ResumeLayout(false);
            this.grpTXCS.ResumeLayout(false);
            this.pnlCOM.ResumeLayout(false);
            this.pnlCOM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbComName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbComCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtComBoudrate.Properties)).EndInit();
            this.pnlLAN.ResumeLayout(false);
            this.pnlLAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLanIP.Properties)).EndInit();
            this.grpTXMode.ResumeLayout(false);
            this.grpTXMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox grpTXCS;
        private System.Windows.Forms.Panel pnlCOM;
        private DevExpress.XtraEditors.ComboBoxEdit cbbComCheck;
        private DevExpress.XtraEditors.ComboBoxEdit cbbComName;
        private DevExpress.XtraEditors.LabelControl lblComCheck;
        private DevExpress.XtraEditors.TextEdit edtComBoudrate;
        private DevExpress.XtraEditors.LabelControl lblComBoudrate;
        private DevExpress.XtraEditors.SimpleButton btnCheckCOM;
        private DevExpress.XtraEditors.LabelControl lblComName;
        private System.Windows.Forms.Panel pnlLAN;
        private DevExpress.XtraEditors.SimpleButton btnIPScan;
        private DevExpress.XtraEditors.TextEdit edtLanIP;
        private DevExpress.XtraEditors.LabelControl lblLanIP;
        private System.Windows.Forms.GroupBox grpTXMode;
        private System.Windows.Forms.RadioButton rbTXMode2;
        private System.Windows.Forms.RadioButton rbTXMode1;
    }
}
