namespace N6900.Config
{
    using System;
    using System.Windows.Forms;
    using FenveDor;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    partial class FormConfigSoftware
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigSoftware));
            this.lblDataSaveDay = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grpDatFile = new DevExpress.XtraEditors.GroupControl();
            this.lblDirDataFile2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDirDataFile = new DevExpress.XtraEditors.LabelControl();
            this.btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
            this.edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
            this.lblDatFileInterval = new DevExpress.XtraEditors.LabelControl();
            this.edtDatFileInterval = new DevExpress.XtraEditors.SpinEdit();
            this.lblDatFileLen = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.edtDataSaveDay = new DevExpress.XtraEditors.SpinEdit();
            this.edtDatFileLen = new DevExpress.XtraEditors.SpinEdit();
            this.lblTXErrChlON = new DevExpress.XtraEditors.LabelControl();
            this.cbbTXErrChlON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDatFile)).BeginInit();
            this.grpDatFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTXErrChlON.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.grpDatFile);
            this.pnlWork.Controls.Add(this.lblTXErrChlON);
            this.pnlWork.Controls.Add(this.cbbTXErrChlON);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpDatFile
            // 
            this.grpDatFile.Controls.Add(this.lblDirDataFile2);
            this.grpDatFile.Controls.Add(this.lblDirDataFile);
            this.grpDatFile.Controls.Add(this.btnDirDataFile);
            this.grpDatFile.Controls.Add(this.edtDirDataFile);
            this.grpDatFile.Controls.Add(this.lblDatFileInterval);
            this.grpDatFile.Controls.Add(this.edtDatFileInterval);
            this.grpDatFile.Controls.Add(this.lblDatFileLen);
            this.grpDatFile.Controls.Add(this.groupControl1);
            this.grpDatFile.Controls.Add(this.edtDatFileLen);
            resources.ApplyResources(this.grpDatFile, "grpDatFile");
            this.grpDatFile.Name = "grpDatFile";
            // 
            // lblDirDataFile2
            // 
            resources.ApplyResources(this.lblDirDataFile2, "lblDirDataFile2");
            this.lblDirDataFile2.Name = "lblDirDataFile2";
            // 
            // lblDirDataFile
            // 
            resources.ApplyResources(this.lblDirDataFile, "lblDirDataFile");
            this.lblDirDataFile.Name = "lblDirDataFile";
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
            // lblDatFileInterval
            // 
            resources.ApplyResources(this.lblDatFileInterval, "lblDatFileInterval");
            this.lblDatFileInterval.Name = "lblDatFileInterval";
            // 
            // edtDatFileInterval
            // 
            resources.ApplyResources(this.edtDatFileInterval, "edtDatFileInterval");
            this.edtDatFileInterval.Name = "edtDatFileInterval";
            this.edtDatFileInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtDatFileInterval.Properties.Buttons"))))});
            this.edtDatFileInterval.Properties.IsFloatValue = false;
            this.edtDatFileInterval.Properties.MaskSettings.Set("mask", "N00");
            this.edtDatFileInterval.Properties.NullText = resources.GetString("edtDatFileInterval.Properties.NullText");
            // 
            // lblDatFileLen
            // 
            resources.ApplyResources(this.lblDatFileLen, "lblDatFileLen");
            this.lblDatFileLen.Name = "lblDatFileLen";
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
            this.label1.Appearance.Options.UseTextOptions = true;
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            // edtDatFileLen
            // 
            resources.ApplyResources(this.edtDatFileLen, "edtDatFileLen");
            this.edtDatFileLen.Name = "edtDatFileLen";
            this.edtDatFileLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtDatFileLen.Properties.Buttons"))))});
            this.edtDatFileLen.Properties.IsFloatValue = false;
            this.edtDatFileLen.Properties.MaskSettings.Set("mask", "N00");
            this.edtDatFileLen.Properties.NullText = resources.GetString("edtDatFileLen.Properties.NullText");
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
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnClearBuffer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigSoftware";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDatFile)).EndInit();
            this.grpDatFile.ResumeLayout(false);
            this.grpDatFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatFileLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTXErrChlON.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblDataSaveDay;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblTXErrChlON;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTXErrChlON;
        private SimpleButton btnDirDataFile;
        private SimpleButton btnClearBuffer;
        private GroupControl groupControl1;
        private LabelControl label1;
        private SpinEdit edtDataSaveDay;
        private GroupControl grpDatFile;
        private LabelControl lblDatFileInterval;
        private SpinEdit edtDatFileInterval;
        private LabelControl lblDatFileLen;
        private SpinEdit edtDatFileLen;
        private TextEdit edtDirDataFile;
        private LabelControl lblDirDataFile;
        private LabelControl lblDirDataFile2;
    }
}
