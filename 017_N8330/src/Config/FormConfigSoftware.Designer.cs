using CPub;

namespace N8330.Config
{
    partial class FormConfigSoftware
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigSoftware));
            this.lblDataSaveDay = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.edtDataSaveDay = new DevExpress.XtraEditors.SpinEdit();
            this.lblDirDataFile2 = new DevExpress.XtraEditors.LabelControl();
            this.btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
            this.edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
            this.lblDirDataFile = new DevExpress.XtraEditors.LabelControl();
            this.lblTXErrChlON = new DevExpress.XtraEditors.LabelControl();
            this.cbbTXErrChlON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).BeginInit();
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
            this.label1.Appearance.Options.UseTextOptions = true;
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.edtDataSaveDay.Properties.Mask.EditMask = resources.GetString("edtDataSaveDay.Properties.Mask.EditMask");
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
            this.cbbTXErrChlON.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDataSaveDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDirDataFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTXErrChlON.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblDataSaveDay;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblTXErrChlON;
        private DevExpress.XtraEditors.ComboBoxEdit cbbTXErrChlON;
        private DevExpress.XtraEditors.SimpleButton btnDirDataFile;
        private DevExpress.XtraEditors.TextEdit edtDirDataFile;
        private DevExpress.XtraEditors.LabelControl lblDirDataFile;
        private DevExpress.XtraEditors.SimpleButton btnClearBuffer;
        private DevExpress.XtraEditors.LabelControl lblDirDataFile2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SpinEdit edtDataSaveDay;
    }
}
