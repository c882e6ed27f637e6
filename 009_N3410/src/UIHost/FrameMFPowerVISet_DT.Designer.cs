namespace N3410.UIHost
{
    partial class FrameMFPowerVISet_DT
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFPowerVISet_DT));
            this.pnlSet = new DevExpress.XtraEditors.PanelControl();
            this.btnON = new DevExpress.XtraEditors.SimpleButton();
            this.btnOFF = new DevExpress.XtraEditors.SimpleButton();
            this.edtSet2 = new DevExpress.XtraEditors.SpinEdit();
            this.lblSet2 = new System.Windows.Forms.Label();
            this.edtSet1 = new DevExpress.XtraEditors.SpinEdit();
            this.lblSet1 = new System.Windows.Forms.Label();
            this.pnlDT = new DevExpress.XtraEditors.PanelControl();
            this.pnlNone = new DevExpress.XtraEditors.PanelControl();
            this.picNone = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSet)).BeginInit();
            this.pnlSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNone)).BeginInit();
            this.pnlNone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNone)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSet
            // 
            resources.ApplyResources(this.pnlSet, "pnlSet");
            this.pnlSet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSet.Controls.Add(this.btnON);
            this.pnlSet.Controls.Add(this.btnOFF);
            this.pnlSet.Controls.Add(this.edtSet2);
            this.pnlSet.Controls.Add(this.lblSet2);
            this.pnlSet.Controls.Add(this.edtSet1);
            this.pnlSet.Controls.Add(this.lblSet1);
            this.pnlSet.Name = "pnlSet";
            // 
            // btnON
            // 
            resources.ApplyResources(this.btnON, "btnON");
            this.btnON.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnON.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnON.Appearance.Font")));
            this.btnON.Appearance.Options.UseBackColor = true;
            this.btnON.Appearance.Options.UseFont = true;
            this.btnON.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnON.AppearancePressed.Options.UseBackColor = true;
            this.btnON.Name = "btnON";
            // 
            // btnOFF
            // 
            resources.ApplyResources(this.btnOFF, "btnOFF");
            this.btnOFF.Appearance.BackColor = System.Drawing.Color.Gray;
            this.btnOFF.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOFF.Appearance.Font")));
            this.btnOFF.Appearance.Options.UseBackColor = true;
            this.btnOFF.Appearance.Options.UseFont = true;
            this.btnOFF.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOFF.AppearancePressed.Options.UseBackColor = true;
            this.btnOFF.Name = "btnOFF";
            // 
            // edtSet2
            // 
            resources.ApplyResources(this.edtSet2, "edtSet2");
            this.edtSet2.Name = "edtSet2";
            this.edtSet2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtSet2.Properties.Appearance.Font")));
            this.edtSet2.Properties.Appearance.Options.UseFont = true;
            this.edtSet2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtSet2.Properties.Buttons"))))});
            // 
            // lblSet2
            // 
            resources.ApplyResources(this.lblSet2, "lblSet2");
            this.lblSet2.Name = "lblSet2";
            // 
            // edtSet1
            // 
            resources.ApplyResources(this.edtSet1, "edtSet1");
            this.edtSet1.Name = "edtSet1";
            this.edtSet1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtSet1.Properties.Appearance.Font")));
            this.edtSet1.Properties.Appearance.Options.UseFont = true;
            this.edtSet1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtSet1.Properties.Buttons"))))});
            // 
            // lblSet1
            // 
            this.lblSet1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblSet1, "lblSet1");
            this.lblSet1.Name = "lblSet1";
            // 
            // pnlDT
            // 
            resources.ApplyResources(this.pnlDT, "pnlDT");
            this.pnlDT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDT.Name = "pnlDT";
            // 
            // pnlNone
            // 
            this.pnlNone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNone.Controls.Add(this.picNone);
            resources.ApplyResources(this.pnlNone, "pnlNone");
            this.pnlNone.Name = "pnlNone";
            // 
            // picNone
            // 
            resources.ApplyResources(this.picNone, "picNone");
            this.picNone.Image = global::N3410.Properties.Resources.BRIMERIO000_1;
            this.picNone.Name = "picNone";
            this.picNone.TabStop = false;
            // 
            // FrameMFPowerVISet_DT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlNone);
            this.Controls.Add(this.pnlDT);
            this.Controls.Add(this.pnlSet);
            this.Name = "FrameMFPowerVISet_DT";
            ((System.ComponentModel.ISupportInitialize)(this.pnlSet)).EndInit();
            this.pnlSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNone)).EndInit();
            this.pnlNone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNone)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlSet;
        private DevExpress.XtraEditors.SpinEdit edtSet2;
        private System.Windows.Forms.Label lblSet2;
        private DevExpress.XtraEditors.SpinEdit edtSet1;
        private System.Windows.Forms.Label lblSet1;
        private DevExpress.XtraEditors.PanelControl pnlDT;
        private DevExpress.XtraEditors.PanelControl pnlNone;
        private DevExpress.XtraEditors.SimpleButton btnON;
        private DevExpress.XtraEditors.SimpleButton btnOFF;
        private System.Windows.Forms.PictureBox picNone;
    }
}
