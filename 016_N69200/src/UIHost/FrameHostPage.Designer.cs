namespace N69200.UIHost
{
    partial class FrameHostPage
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl grpDisplayText;
        private System.Windows.Forms.Panel pnlMF;
        private System.Windows.Forms.Panel pnlOP;
        private DevExpress.XtraEditors.SimpleButton btnON;
        private DevExpress.XtraEditors.SimpleButton btnOFF;
        private DevExpress.XtraEditors.SimpleButton btnShort;
        private DevExpress.XtraEditors.SimpleButton btnProp1;
        private DevExpress.XtraEditors.SimpleButton btnProp2;
        private DevExpress.XtraEditors.SimpleButton btnPropOnther;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private System.Windows.Forms.Panel pnlRDTime;
        private System.Windows.Forms.Label lblRDTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton NewBtn(string AName, string AText, int AX, int AY, System.EventHandler AClick)
        {
            DevExpress.XtraEditors.SimpleButton btn = new DevExpress.XtraEditors.SimpleButton();
            btn.Name = AName;
            btn.Text = AText;
            btn.Location = new System.Drawing.Point(AX, AY);
            btn.Size = new System.Drawing.Size(100, 28);
            btn.Click += AClick;
            this.pnlOP.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.grpDisplayText = new DevExpress.XtraEditors.GroupControl();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.pnlOP = new System.Windows.Forms.Panel();
            this.pnlRDTime = new System.Windows.Forms.Panel();
            this.lblRDTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // grpDisplayText
            // 
            this.grpDisplayText.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpDisplayText.Name = "grpDisplayText";
            this.grpDisplayText.Size = new System.Drawing.Size(200, 600);
            this.grpDisplayText.Text = "";
            // 
            // pnlOP
            // 
            this.pnlOP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOP.Name = "pnlOP";
            this.pnlOP.Size = new System.Drawing.Size(800, 76);
            this.btnON = NewBtn("btnON", "ON", 8, 6, this.btnON_Click);
            this.btnOFF = NewBtn("btnOFF", "OFF", 114, 6, this.btnOFF_Click);
            this.btnShort = NewBtn("btnShort", "Short", 220, 6, this.btnShort_Click);
            this.btnProp1 = NewBtn("btnProp1", "", 8, 40, this.btnProp1_Click);
            this.btnProp2 = NewBtn("btnProp2", "", 114, 40, this.btnProp2_Click);
            this.btnPropOnther = NewBtn("btnPropOnther", "", 220, 40, this.btnPropOnther_Click);
            this.btnRDStart = NewBtn("btnRDStart", "Record", 340, 6, this.btnRDStart_Click);
            this.btnRDStop = NewBtn("btnRDStop", "Stop record", 340, 6, this.btnRDStop_Click);
            this.btnRDFile = NewBtn("btnRDFile", "Data file", 446, 6, this.btnRDFile_Click);
            // 
            // pnlRDTime
            // 
            this.pnlRDTime.Location = new System.Drawing.Point(340, 40);
            this.pnlRDTime.Name = "pnlRDTime";
            this.pnlRDTime.Size = new System.Drawing.Size(206, 28);
            this.lblRDTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRDTime.Name = "lblRDTime";
            this.lblRDTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlRDTime.Controls.Add(this.lblRDTime);
            this.pnlOP.Controls.Add(this.pnlRDTime);
            // 
            // pnlMF
            // 
            this.pnlMF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMF.Name = "pnlMF";
            // 
            // FrameHostPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMF);
            this.Controls.Add(this.grpDisplayText);
            this.Controls.Add(this.pnlOP);
            this.Name = "FrameHostPage";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
