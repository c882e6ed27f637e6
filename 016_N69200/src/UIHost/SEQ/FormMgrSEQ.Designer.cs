namespace N69200.UIHost.SEQ
{
    partial class FormMgrSEQ
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.DataGridView grdSteps;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblLinkFile;
        private System.Windows.Forms.Label lblRunCount;
        private System.Windows.Forms.NumericUpDown edtLinkFile;
        private System.Windows.Forms.NumericUpDown edtRunCount;
        private DevExpress.XtraEditors.SimpleButton btnAddStep;
        private DevExpress.XtraEditors.SimpleButton btnDeleteStep;
        private DevExpress.XtraEditors.SimpleButton btnDevRead;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton NewBtn(string AName, string AText, int AX, System.EventHandler AClick)
        {
            DevExpress.XtraEditors.SimpleButton btn = new DevExpress.XtraEditors.SimpleButton();
            btn.Name = AName;
            btn.Text = AText;
            btn.Location = new System.Drawing.Point(AX, 8);
            btn.Size = new System.Drawing.Size(90, 26);
            btn.Click += AClick;
            this.pnlBottom.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.grdSteps = new System.Windows.Forms.DataGridView();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblLinkFile = new System.Windows.Forms.Label();
            this.lblRunCount = new System.Windows.Forms.Label();
            this.edtLinkFile = new System.Windows.Forms.NumericUpDown();
            this.edtRunCount = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // pnlFile: the file list with its link file and loop count
            // 
            this.pnlFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFile.Size = new System.Drawing.Size(180, 400);
            this.pnlFile.Name = "pnlFile";
            this.lstFiles.Location = new System.Drawing.Point(6, 6);
            this.lstFiles.Size = new System.Drawing.Size(168, 280);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lblLinkFile.Location = new System.Drawing.Point(6, 294);
            this.lblLinkFile.Size = new System.Drawing.Size(90, 20);
            this.lblLinkFile.Text = "Link file";
            this.edtLinkFile.Location = new System.Drawing.Point(100, 292);
            this.edtLinkFile.Size = new System.Drawing.Size(74, 20);
            this.edtLinkFile.Minimum = N69200.APIInstrument.NAPIConst_SEQ.AutoLink_Min;
            this.edtLinkFile.Maximum = N69200.APIInstrument.NAPIConst_SEQ.AutoLink_Max;
            this.lblRunCount.Location = new System.Drawing.Point(6, 322);
            this.lblRunCount.Size = new System.Drawing.Size(90, 20);
            this.lblRunCount.Text = "Loop";
            this.edtRunCount.Location = new System.Drawing.Point(100, 320);
            this.edtRunCount.Size = new System.Drawing.Size(74, 20);
            this.edtRunCount.Minimum = N69200.APIInstrument.NAPIConst_SEQ.AutoLoop_Min;
            this.edtRunCount.Maximum = N69200.APIInstrument.NAPIConst_SEQ.AutoLoop_Max;
            this.pnlFile.Controls.AddRange(new System.Windows.Forms.Control[] { this.lstFiles, this.lblLinkFile, this.edtLinkFile, this.lblRunCount, this.edtRunCount });
            // 
            // grdSteps
            // 
            this.grdSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSteps.Name = "grdSteps";
            this.grdSteps.AllowUserToAddRows = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Size = new System.Drawing.Size(800, 42);
            this.pnlBottom.Name = "pnlBottom";
            this.btnAddStep = NewBtn("btnAddStep", "Add step", 190, this.btnAddStep_Click);
            this.btnDeleteStep = NewBtn("btnDeleteStep", "Delete step", 286, this.btnDeleteStep_Click);
            this.btnDevRead = NewBtn("btnDevRead", "Read", 382, this.btnDevRead_Click);
            this.btnOK = NewBtn("btnOK", "OK", 600, this.btnOK_Click);
            this.btnCancel = NewBtn("btnCancel", "Cancel", 696, this.btnCancel_Click);
            // 
            // FormMgrSEQ
            // 
            this.ClientSize = new System.Drawing.Size(800, 440);
            this.Controls.Add(this.grdSteps);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FormMgrSEQ";
            this.Text = "SEQ";
            this.ResumeLayout(false);
        }
    }
}
