namespace N8352.UIHost
{
    partial class FrameHostDT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostDT));
            this.lblTXErr = new DevExpress.XtraEditors.LabelControl();
            this.lblDTOnOff = new DevExpress.XtraEditors.LabelControl();
            this.lblDTSENS = new DevExpress.XtraEditors.LabelControl();
            this.lblDTShort = new DevExpress.XtraEditors.LabelControl();
            this.lblDTOCP = new DevExpress.XtraEditors.LabelControl();
            this.lblDTMF = new DevExpress.XtraEditors.LabelControl();
            this.lblDTOnTime = new DevExpress.XtraEditors.LabelControl();
            this.lblDTDVMValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTDVMValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTTValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTTValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTAhValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTAhValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTWValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTWValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTAValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTAValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTVValueDW = new DevExpress.XtraEditors.LabelControl();
            this.lblDTVValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDTDVM = new DevExpress.XtraEditors.LabelControl();
            this.lblDTARange = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblTXErr
            // 
            this.lblTXErr.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblTXErr.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTXErr.Appearance.Font")));
            this.lblTXErr.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTXErr.Appearance.Options.UseBackColor = true;
            this.lblTXErr.Appearance.Options.UseFont = true;
            this.lblTXErr.Appearance.Options.UseForeColor = true;
            this.lblTXErr.Appearance.Options.UseTextOptions = true;
            this.lblTXErr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblTXErr, "lblTXErr");
            this.lblTXErr.Name = "lblTXErr";
            // 
            // lblDTOnOff
            // 
            this.lblDTOnOff.Appearance.BackColor = System.Drawing.Color.Lime;
            this.lblDTOnOff.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTOnOff.Appearance.Font")));
            this.lblDTOnOff.Appearance.Options.UseBackColor = true;
            this.lblDTOnOff.Appearance.Options.UseFont = true;
            this.lblDTOnOff.Appearance.Options.UseTextOptions = true;
            this.lblDTOnOff.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblDTOnOff, "lblDTOnOff");
            this.lblDTOnOff.Name = "lblDTOnOff";
            // 
            // lblDTSENS
            // 
            this.lblDTSENS.Appearance.BackColor = System.Drawing.Color.Lime;
            this.lblDTSENS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTSENS.Appearance.Font")));
            this.lblDTSENS.Appearance.Options.UseBackColor = true;
            this.lblDTSENS.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblDTSENS, "lblDTSENS");
            this.lblDTSENS.Name = "lblDTSENS";
            // 
            // lblDTShort
            // 
            this.lblDTShort.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblDTShort.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTShort.Appearance.Font")));
            this.lblDTShort.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDTShort.Appearance.Options.UseBackColor = true;
            this.lblDTShort.Appearance.Options.UseFont = true;
            this.lblDTShort.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblDTShort, "lblDTShort");
            this.lblDTShort.Name = "lblDTShort";
            // 
            // lblDTOCP
            // 
            this.lblDTOCP.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lblDTOCP.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTOCP.Appearance.Font")));
            this.lblDTOCP.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDTOCP.Appearance.Options.UseBackColor = true;
            this.lblDTOCP.Appearance.Options.UseFont = true;
            this.lblDTOCP.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblDTOCP, "lblDTOCP");
            this.lblDTOCP.Name = "lblDTOCP";
            // 
            // lblDTMF
            // 
            resources.ApplyResources(this.lblDTMF, "lblDTMF");
            this.lblDTMF.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTMF.Appearance.Font")));
            this.lblDTMF.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTMF.Appearance.Options.UseFont = true;
            this.lblDTMF.Appearance.Options.UseForeColor = true;
            this.lblDTMF.Name = "lblDTMF";
            // 
            // lblDTOnTime
            // 
            resources.ApplyResources(this.lblDTOnTime, "lblDTOnTime");
            this.lblDTOnTime.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTOnTime.Appearance.Font")));
            this.lblDTOnTime.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTOnTime.Appearance.Options.UseFont = true;
            this.lblDTOnTime.Appearance.Options.UseForeColor = true;
            this.lblDTOnTime.Name = "lblDTOnTime";
            // 
            // lblDTDVMValueDW
            // 
            resources.ApplyResources(this.lblDTDVMValueDW, "lblDTDVMValueDW");
            this.lblDTDVMValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTDVMValueDW.Appearance.Font")));
            this.lblDTDVMValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTDVMValueDW.Appearance.Options.UseFont = true;
            this.lblDTDVMValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTDVMValueDW.Name = "lblDTDVMValueDW";
            // 
            // lblDTDVMValue
            // 
            resources.ApplyResources(this.lblDTDVMValue, "lblDTDVMValue");
            this.lblDTDVMValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTDVMValue.Appearance.Font")));
            this.lblDTDVMValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTDVMValue.Appearance.Options.UseFont = true;
            this.lblDTDVMValue.Appearance.Options.UseForeColor = true;
            this.lblDTDVMValue.Appearance.Options.UseTextOptions = true;
            this.lblDTDVMValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTDVMValue.Name = "lblDTDVMValue";
            // 
            // lblDTTValueDW
            // 
            resources.ApplyResources(this.lblDTTValueDW, "lblDTTValueDW");
            this.lblDTTValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTTValueDW.Appearance.Font")));
            this.lblDTTValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTTValueDW.Appearance.Options.UseFont = true;
            this.lblDTTValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTTValueDW.Name = "lblDTTValueDW";
            // 
            // lblDTTValue
            // 
            resources.ApplyResources(this.lblDTTValue, "lblDTTValue");
            this.lblDTTValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTTValue.Appearance.Font")));
            this.lblDTTValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTTValue.Appearance.Options.UseFont = true;
            this.lblDTTValue.Appearance.Options.UseForeColor = true;
            this.lblDTTValue.Appearance.Options.UseTextOptions = true;
            this.lblDTTValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTTValue.Name = "lblDTTValue";
            // 
            // lblDTAhValueDW
            // 
            resources.ApplyResources(this.lblDTAhValueDW, "lblDTAhValueDW");
            this.lblDTAhValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTAhValueDW.Appearance.Font")));
            this.lblDTAhValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTAhValueDW.Appearance.Options.UseFont = true;
            this.lblDTAhValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTAhValueDW.Name = "lblDTAhValueDW";
            // 
            // lblDTAhValue
            // 
            resources.ApplyResources(this.lblDTAhValue, "lblDTAhValue");
            this.lblDTAhValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTAhValue.Appearance.Font")));
            this.lblDTAhValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTAhValue.Appearance.Options.UseFont = true;
            this.lblDTAhValue.Appearance.Options.UseForeColor = true;
            this.lblDTAhValue.Appearance.Options.UseTextOptions = true;
            this.lblDTAhValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTAhValue.Name = "lblDTAhValue";
            // 
            // lblDTWValueDW
            // 
            resources.ApplyResources(this.lblDTWValueDW, "lblDTWValueDW");
            this.lblDTWValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTWValueDW.Appearance.Font")));
            this.lblDTWValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTWValueDW.Appearance.Options.UseFont = true;
            this.lblDTWValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTWValueDW.Name = "lblDTWValueDW";
            // 
            // lblDTWValue
            // 
            resources.ApplyResources(this.lblDTWValue, "lblDTWValue");
            this.lblDTWValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTWValue.Appearance.Font")));
            this.lblDTWValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTWValue.Appearance.Options.UseFont = true;
            this.lblDTWValue.Appearance.Options.UseForeColor = true;
            this.lblDTWValue.Appearance.Options.UseTextOptions = true;
            this.lblDTWValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTWValue.Name = "lblDTWValue";
            // 
            // lblDTAValueDW
            // 
            resources.ApplyResources(this.lblDTAValueDW, "lblDTAValueDW");
            this.lblDTAValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTAValueDW.Appearance.Font")));
            this.lblDTAValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTAValueDW.Appearance.Options.UseFont = true;
            this.lblDTAValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTAValueDW.Name = "lblDTAValueDW";
            // 
            // lblDTAValue
            // 
            resources.ApplyResources(this.lblDTAValue, "lblDTAValue");
            this.lblDTAValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTAValue.Appearance.Font")));
            this.lblDTAValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTAValue.Appearance.Options.UseFont = true;
            this.lblDTAValue.Appearance.Options.UseForeColor = true;
            this.lblDTAValue.Appearance.Options.UseTextOptions = true;
            this.lblDTAValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTAValue.Name = "lblDTAValue";
            // 
            // lblDTVValueDW
            // 
            resources.ApplyResources(this.lblDTVValueDW, "lblDTVValueDW");
            this.lblDTVValueDW.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTVValueDW.Appearance.Font")));
            this.lblDTVValueDW.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTVValueDW.Appearance.Options.UseFont = true;
            this.lblDTVValueDW.Appearance.Options.UseForeColor = true;
            this.lblDTVValueDW.Name = "lblDTVValueDW";
            // 
            // lblDTVValue
            // 
            resources.ApplyResources(this.lblDTVValue, "lblDTVValue");
            this.lblDTVValue.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTVValue.Appearance.Font")));
            this.lblDTVValue.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblDTVValue.Appearance.Options.UseFont = true;
            this.lblDTVValue.Appearance.Options.UseForeColor = true;
            this.lblDTVValue.Appearance.Options.UseTextOptions = true;
            this.lblDTVValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDTVValue.Name = "lblDTVValue";
            // 
            // lblDTDVM
            // 
            this.lblDTDVM.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTDVM.Appearance.Font")));
            this.lblDTDVM.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTDVM.Appearance.Options.UseFont = true;
            this.lblDTDVM.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblDTDVM, "lblDTDVM");
            this.lblDTDVM.Name = "lblDTDVM";
            // 
            // lblDTARange
            // 
            resources.ApplyResources(this.lblDTARange, "lblDTARange");
            this.lblDTARange.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDTARange.Appearance.Font")));
            this.lblDTARange.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDTARange.Appearance.Options.UseFont = true;
            this.lblDTARange.Appearance.Options.UseForeColor = true;
            this.lblDTARange.Name = "lblDTARange";
            // 
            // FrameHostDT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblDTARange);
            this.Controls.Add(this.lblDTDVM);
            this.Controls.Add(this.lblTXErr);
            this.Controls.Add(this.lblDTOnOff);
            this.Controls.Add(this.lblDTSENS);
            this.Controls.Add(this.lblDTShort);
            this.Controls.Add(this.lblDTOCP);
            this.Controls.Add(this.lblDTMF);
            this.Controls.Add(this.lblDTOnTime);
            this.Controls.Add(this.lblDTDVMValueDW);
            this.Controls.Add(this.lblDTDVMValue);
            this.Controls.Add(this.lblDTTValueDW);
            this.Controls.Add(this.lblDTTValue);
            this.Controls.Add(this.lblDTAhValueDW);
            this.Controls.Add(this.lblDTAhValue);
            this.Controls.Add(this.lblDTWValueDW);
            this.Controls.Add(this.lblDTWValue);
            this.Controls.Add(this.lblDTAValueDW);
            this.Controls.Add(this.lblDTAValue);
            this.Controls.Add(this.lblDTVValueDW);
            this.Controls.Add(this.lblDTVValue);
            this.Name = "FrameHostDT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblTXErr;
        private DevExpress.XtraEditors.LabelControl lblDTOnOff;
        private DevExpress.XtraEditors.LabelControl lblDTSENS;
        private DevExpress.XtraEditors.LabelControl lblDTShort;
        private DevExpress.XtraEditors.LabelControl lblDTOCP;
        private DevExpress.XtraEditors.LabelControl lblDTMF;
        private DevExpress.XtraEditors.LabelControl lblDTOnTime;
        private DevExpress.XtraEditors.LabelControl lblDTDVMValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTDVMValue;
        private DevExpress.XtraEditors.LabelControl lblDTTValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTTValue;
        private DevExpress.XtraEditors.LabelControl lblDTAhValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTAhValue;
        private DevExpress.XtraEditors.LabelControl lblDTWValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTWValue;
        private DevExpress.XtraEditors.LabelControl lblDTAValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTAValue;
        private DevExpress.XtraEditors.LabelControl lblDTVValueDW;
        private DevExpress.XtraEditors.LabelControl lblDTVValue;
        private DevExpress.XtraEditors.LabelControl lblDTDVM;
        private DevExpress.XtraEditors.LabelControl lblDTARange;
    }
}
