namespace N6900.UIHost
{
  partial class FrameMFCC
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCC));
      this.pnlWork = new System.Windows.Forms.Panel();
      this.cbbCVSleep = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
      this.cmbVRange = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labVRange = new DevExpress.XtraEditors.LabelControl();
      this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblRange = new DevExpress.XtraEditors.LabelControl();
      this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
      this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
      this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
      this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
      this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
      this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
      this.pnlBtn = new System.Windows.Forms.Panel();
      this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
      this.pnlWork.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbbCVSleep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbVRange.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
      this.pnlBtn.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlWork
      // 
      this.pnlWork.Controls.Add(this.cbbCVSleep);
      this.pnlWork.Controls.Add(this.lblCVSleep);
      this.pnlWork.Controls.Add(this.cmbVRange);
      this.pnlWork.Controls.Add(this.labVRange);
      this.pnlWork.Controls.Add(this.cbbRange);
      this.pnlWork.Controls.Add(this.lblRange);
      this.pnlWork.Controls.Add(this.edtSetVal);
      this.pnlWork.Controls.Add(this.lblSetVal);
      this.pnlWork.Controls.Add(this.edtRate2Val);
      this.pnlWork.Controls.Add(this.lblRate2Val);
      this.pnlWork.Controls.Add(this.edtRate1Val);
      this.pnlWork.Controls.Add(this.lblRate1Val);
      resources.ApplyResources(this.pnlWork, "pnlWork");
      this.pnlWork.Name = "pnlWork";
      // 
      // cbbCVSleep
      // 
      resources.ApplyResources(this.cbbCVSleep, "cbbCVSleep");
      this.cbbCVSleep.Name = "cbbCVSleep";
      this.cbbCVSleep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCVSleep.Properties.Buttons"))))});
      this.cbbCVSleep.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // lblCVSleep
      // 
      resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
      this.lblCVSleep.Name = "lblCVSleep";
      // 
      // cmbVRange
      // 
      resources.ApplyResources(this.cmbVRange, "cmbVRange");
      this.cmbVRange.Name = "cmbVRange";
      this.cmbVRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbVRange.Properties.Buttons"))))});
      this.cmbVRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // labVRange
      // 
      resources.ApplyResources(this.labVRange, "labVRange");
      this.labVRange.Name = "labVRange";
      // 
      // cbbRange
      // 
      resources.ApplyResources(this.cbbRange, "cbbRange");
      this.cbbRange.Name = "cbbRange";
      this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
      this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // lblRange
      // 
      resources.ApplyResources(this.lblRange, "lblRange");
      this.lblRange.Name = "lblRange";
      // 
      // edtSetVal
      // 
      resources.ApplyResources(this.edtSetVal, "edtSetVal");
      this.edtSetVal.Name = "edtSetVal";
      // 
      // lblSetVal
      // 
      resources.ApplyResources(this.lblSetVal, "lblSetVal");
      this.lblSetVal.Name = "lblSetVal";
      // 
      // edtRate2Val
      // 
      resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
      this.edtRate2Val.Name = "edtRate2Val";
      // 
      // lblRate2Val
      // 
      resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
      this.lblRate2Val.Name = "lblRate2Val";
      // 
      // edtRate1Val
      // 
      resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
      this.edtRate1Val.Name = "edtRate1Val";
      // 
      // lblRate1Val
      // 
      resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
      this.lblRate1Val.Name = "lblRate1Val";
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
      this.btnVI_Put.Click += new System.EventHandler(this.btnVI_Put_Click);
      // 
      // FrameMFCC
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.pnlWork);
      this.Controls.Add(this.pnlBtn);
      this.Name = "FrameMFCC";
      this.pnlWork.ResumeLayout(false);
      this.pnlWork.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbbCVSleep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbVRange.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
      this.pnlBtn.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel pnlWork;
    private System.Windows.Forms.Panel pnlBtn;
    private DevExpress.XtraEditors.TextEdit edtRate2Val;
    private DevExpress.XtraEditors.LabelControl lblRate2Val;
    private DevExpress.XtraEditors.TextEdit edtRate1Val;
    private DevExpress.XtraEditors.TextEdit edtSetVal;
    private DevExpress.XtraEditors.LabelControl lblRate1Val;
    private DevExpress.XtraEditors.LabelControl lblSetVal;
    private DevExpress.XtraEditors.LabelControl lblRange;
    private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
    private DevExpress.XtraEditors.SimpleButton btnVI_Put;
    private DevExpress.XtraEditors.ComboBoxEdit cmbVRange;
    private DevExpress.XtraEditors.LabelControl labVRange;
    private DevExpress.XtraEditors.ComboBoxEdit cbbCVSleep;
    private DevExpress.XtraEditors.LabelControl lblCVSleep;
  }
}
