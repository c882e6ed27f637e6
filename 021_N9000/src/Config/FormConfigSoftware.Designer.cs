namespace N9000.Config {
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class FormConfigSoftware {
        private IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConfigSoftware));
            this.lblDataSaveDay = new Label();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new Label();
            this.edtDataSaveDay = new DevExpress.XtraEditors.SpinEdit();
            this.lblDirDataFile2 = new Label();
            this.btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
            this.edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
            this.lblDirDataFile = new Label();
            this.lblTXErrChlON = new Label();
            this.cbbTXErrChlON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.edtDataSaveDay.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtDirDataFile.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbTXErrChlON.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataSaveDay
            // 
            resources.ApplyResources(this.lblDataSaveDay, "lblDataSaveDay");
            this.lblDataSaveDay.Name = "lblDataSaveDay";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.groupControl1);
            this.pnlWork.Controls.Add(this.lblDirDataFile2);
            this.pnlWork.Controls.Add(this.btnDirDataFile);
            this.pnlWork.Controls.Add(this.edtDirDataFile);
            this.pnlWork.Controls.Add(this.lblDirDataFile);
            this.pnlWork.Controls.Add(this.lblTXErrChlON);
            this.pnlWork.Controls.Add(this.cbbTXErrChlON);
            this.pnlWork.Name = "pnlWork";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.edtDataSaveDay);
            this.groupControl1.Controls.Add(this.lblDataSaveDay);
            this.groupControl1.Name = "groupControl1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtDataSaveDay
            // 
            resources.ApplyResources(this.edtDataSaveDay, "edtDataSaveDay");
            this.edtDataSaveDay.Name = "edtDataSaveDay";
            this.edtDataSaveDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtDataSaveDay.Properties.Buttons"))))});
            this.edtDataSaveDay.Properties.IsFloatValue = false;
            this.edtDataSaveDay.Properties.MaskSettings.Set("mask", "N00");
            this.edtDataSaveDay.Properties.NullText = resources.GetString("edtDataSaveDay.Properties.NullText");
            // 
            // lblDirDataFile2
            // 
            resources.ApplyResources(this.lblDirDataFile2, "lblDirDataFile2");
            this.lblDirDataFile2.Name = "lblDirDataFile2";
            // 
            // btnDirDataFile
            // 
            resources.ApplyResources(this.btnDirDataFile, "btnDirDataFile");
            this.btnDirDataFile.Name = "btnDirDataFile";
            this.btnDirDataFile.Click += new System.EventHandler(this.btnDirDataFile_Click);
            // 
            // edtDirDataFile
            // 
            resources.ApplyResources(this.edtDirDataFile, "edtDirDataFile");
            this.edtDirDataFile.Name = "edtDirDataFile";
            // 
            // lblDirDataFile
            // 
            resources.ApplyResources(this.lblDirDataFile, "lblDirDataFile");
            this.lblDirDataFile.Name = "lblDirDataFile";
            // 
            // lblTXErrChlON
            // 
            resources.ApplyResources(this.lblTXErrChlON, "lblTXErrChlON");
            this.lblTXErrChlON.Name = "lblTXErrChlON";
            // 
            // cbbTXErrChlON
            // 
            resources.ApplyResources(this.cbbTXErrChlON, "cbbTXErrChlON");
            this.cbbTXErrChlON.Name = "cbbTXErrChlON";
            this.cbbTXErrChlON.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbTXErrChlON.Properties.Buttons"))))});
            this.cbbTXErrChlON.Properties.Items.AddRange(new object[] {
            resources.GetString("cbbTXErrChlON.Properties.Items"),
            resources.GetString("cbbTXErrChlON.Properties.Items1")});
            this.cbbTXErrChlON.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // btnClearBuffer
            // 
            resources.ApplyResources(this.btnClearBuffer, "btnClearBuffer");
            this.btnClearBuffer.Name = "btnClearBuffer";
            this.btnClearBuffer.Click += new System.EventHandler(this.btnClearBuffer_Click);
            // 
            // FormConfigSoftware
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnClearBuffer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigSoftware";
            ((ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.edtDataSaveDay.Properties)).EndInit();
            ((ISupportInitialize)(this.edtDirDataFile.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbTXErrChlON.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private Label lblDataSaveDay;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Label lblTXErrChlON;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTXErrChlON;
        private DevExpress.XtraEditors.SimpleButton btnDirDataFile;
        private DevExpress.XtraEditors.TextEdit edtDirDataFile;
        private Label lblDirDataFile;
        private DevExpress.XtraEditors.SimpleButton btnClearBuffer;
        private Label lblDirDataFile2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Label label1;
        private DevExpress.XtraEditors.SpinEdit edtDataSaveDay;
        #endregion
    }
}
