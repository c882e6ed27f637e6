namespace N69200.UIHost.SEQ
{
    partial class FramePnlSEQItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FramePnlSEQItem));
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.edtOnTime = new DevExpress.XtraEditors.TextEdit();
            this.lblOnTime = new DevExpress.XtraEditors.LabelControl();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
            this.SuspendLayout();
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
            // edtCVSleep
            // 
            resources.ApplyResources(this.edtCVSleep, "edtCVSleep");
            this.edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
            this.lblCVSleep.Name = "lblCVSleep";
            // 
            // FramePnlSEQItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.edtCVSleep);
            this.Controls.Add(this.lblCVSleep);
            this.Controls.Add(this.edtOnTime);
            this.Controls.Add(this.lblOnTime);
            this.Controls.Add(this.edtSetVal);
            this.Controls.Add(this.lblSetVal);
            this.Controls.Add(this.edtRate2Val);
            this.Controls.Add(this.lblRate2Val);
            this.Controls.Add(this.edtRate1Val);
            this.Controls.Add(this.lblRate1Val);
            this.Name = "FramePnlSEQItem";
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private DevExpress.XtraEditors.LabelControl lblSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private DevExpress.XtraEditors.LabelControl lblRate2Val;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private DevExpress.XtraEditors.LabelControl lblRate1Val;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private DevExpress.XtraEditors.LabelControl lblOnTime;
        private DevExpress.XtraEditors.TextEdit edtCVSleep;
        private DevExpress.XtraEditors.LabelControl lblCVSleep;
    }
}
