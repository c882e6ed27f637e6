namespace ALSAVIA.UIHost.SEQ
{
    partial class FormMFSEQ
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
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpSEQ = new System.Windows.Forms.GroupBox();
            this.grpChlList = new System.Windows.Forms.GroupBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadFile = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(740, 452);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 14;
            this.btnStart.Text = "启动";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(821, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "关闭";
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.grpSEQ);
            this.pnlWork.Controls.Add(this.grpChlList);
            this.pnlWork.Location = new System.Drawing.Point(10, 6);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(886, 441);
            this.pnlWork.TabIndex = 20;
            // 
            // grpSEQ
            // 
            this.grpSEQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSEQ.Location = new System.Drawing.Point(308, 0);
            this.grpSEQ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpSEQ.Name = "grpSEQ";
            this.grpSEQ.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpSEQ.Size = new System.Drawing.Size(578, 441);
            this.grpSEQ.TabIndex = 3;
            this.grpSEQ.TabStop = false;
            this.grpSEQ.Text = "序列";
            // 
            // grpChlList
            // 
            this.grpChlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpChlList.Location = new System.Drawing.Point(0, 0);
            this.grpChlList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpChlList.Name = "grpChlList";
            this.grpChlList.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpChlList.Size = new System.Drawing.Size(308, 441);
            this.grpChlList.TabIndex = 4;
            this.grpChlList.TabStop = false;
            this.grpChlList.Text = "通道";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(659, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "保存";
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveFile.Location = new System.Drawing.Point(12, 452);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(90, 23);
            this.btnSaveFile.TabIndex = 26;
            this.btnSaveFile.Text = "保存文件";
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadFile.Location = new System.Drawing.Point(108, 452);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(90, 23);
            this.btnLoadFile.TabIndex = 27;
            this.btnLoadFile.Text = "打开文件";
            // 
            // FormMFSEQ
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(907, 483);
            this.Controls.Add(this.btnLoadFile);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "FormMFSEQ";
            this.Text = "序列测试";
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.GroupBox grpSEQ;
        private System.Windows.Forms.GroupBox grpChlList;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnLoadFile;
        private DevExpress.XtraEditors.SimpleButton btnSaveFile;
    }
}
