namespace N69200.UIHost.MF
{
    partial class FrameMFCCDWAVE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCCDWAVE));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
            this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLX = new DevExpress.XtraEditors.LabelControl();
            this.cbbLX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtA2 = new DevExpress.XtraEditors.TextEdit();
            this.lblA2 = new DevExpress.XtraEditors.LabelControl();
            this.edtFile = new DevExpress.XtraEditors.TextEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.edtA1 = new DevExpress.XtraEditors.TextEdit();
            this.lblA1 = new DevExpress.XtraEditors.LabelControl();
            this.edtFreq = new DevExpress.XtraEditors.TextEdit();
            this.lblFreq = new DevExpress.XtraEditors.LabelControl();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtA2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtA1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreq.Properties)).BeginInit();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.lblZHRet);
            this.pnlWork.Controls.Add(this.edtOnTime);
            this.pnlWork.Controls.Add(this.lblOnTime);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblLX);
            this.pnlWork.Controls.Add(this.cbbLX);
            this.pnlWork.Controls.Add(this.edtA2);
            this.pnlWork.Controls.Add(this.lblA2);
            this.pnlWork.Controls.Add(this.edtFile);
            this.pnlWork.Controls.Add(this.lblFile);
            this.pnlWork.Controls.Add(this.edtA1);
            this.pnlWork.Controls.Add(this.lblA1);
            this.pnlWork.Controls.Add(this.edtFreq);
            this.pnlWork.Controls.Add(this.lblFreq);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // lblZHRet
            // 
            resources.ApplyResources(this.lblZHRet, "lblZHRet");
            this.lblZHRet.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet.Appearance.Font")));
            this.lblZHRet.Appearance.Options.UseFont = true;
            this.lblZHRet.Name = "lblZHRet";
            // 
            // edtOnTime
            // 
            resources.ApplyResources(this.edtOnTime, "edtOnTime");
            this.edtOnTime.Name = "edtOnTime";
            // 
            // lblOnTime
            // 
            resources.ApplyResources(this.lblOnTime, "lblOnTime");
            this.lblOnTime.Name = "lblOnTime";
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblLX
            // 
            resources.ApplyResources(this.lblLX, "lblLX");
            this.lblLX.Name = "lblLX";
            // 
            // cbbLX
            // 
            resources.ApplyResources(this.cbbLX, "cbbLX");
            this.cbbLX.Name = "cbbLX";
            this.cbbLX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbLX.Properties.Buttons"))))});
            this.cbbLX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbLX.Properties.EditValueChanged += new System.EventHandler(this.cbbLX_Properties_EditValueChanged);
            // 
            // edtA2
            // 
            resources.ApplyResources(this.edtA2, "edtA2");
            this.edtA2.Name = "edtA2";
            // 
            // lblA2
            // 
            resources.ApplyResources(this.lblA2, "lblA2");
            this.lblA2.Name = "lblA2";
            // 
            // edtFile
            // 
            resources.ApplyResources(this.edtFile, "edtFile");
            this.edtFile.Name = "edtFile";
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            // 
            // edtA1
            // 
            resources.ApplyResources(this.edtA1, "edtA1");
            this.edtA1.Name = "edtA1";
            // 
            // lblA1
            // 
            resources.ApplyResources(this.lblA1, "lblA1");
            this.lblA1.Name = "lblA1";
            // 
            // edtFreq
            // 
            resources.ApplyResources(this.edtFreq, "edtFreq");
            this.edtFreq.Name = "edtFreq";
            // 
            // lblFreq
            // 
            resources.ApplyResources(this.lblFreq, "lblFreq");
            this.lblFreq.Name = "lblFreq";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnVI_Put);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnVI_Put
            // 
            resources.ApplyResources(this.btnVI_Put, "btnVI_Put");
            this.btnVI_Put.Name = "btnVI_Put";
            // 
            // FrameMFCCDWAVE
            // 
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlBtn);
            resources.ApplyResources(this, "$this");
            this.Name = "FrameMFCCDWAVE";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtA2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtA1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreq.Properties)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtA1;
        private DevExpress.XtraEditors.LabelControl lblA1;
        private DevExpress.XtraEditors.TextEdit edtFreq;
        private DevExpress.XtraEditors.TextEdit edtFile;
        private DevExpress.XtraEditors.LabelControl lblFreq;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.TextEdit edtA2;
        private DevExpress.XtraEditors.LabelControl lblA2;
        private System.Windows.Forms.Panel pnlBtn;
        private DevExpress.XtraEditors.SimpleButton btnVI_Put;
        private DevExpress.XtraEditors.ComboBoxEdit cbbLX;
        private DevExpress.XtraEditors.LabelControl lblLX;
        private DevExpress.XtraEditors.LabelControl lblRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private DevExpress.XtraEditors.LabelControl lblOnTime;
        private DevExpress.XtraEditors.LabelControl lblZHRet;
    }
}
