namespace ALSAVIA.UIHost.SEQV2
{
    partial class FormMFSEQV2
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
            // Frees the designer components before the base form releases its own resources.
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
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpSEQ = new System.Windows.Forms.GroupBox();
            this.grpChlList = new System.Windows.Forms.GroupBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(604, 549);
            this.btnStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(86, 31);
            this.btnStart.TabIndex = 14;
            this.btnStart.Text = "启动";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(698, 549);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 31);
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
            this.pnlWork.Location = new System.Drawing.Point(12, 7);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(1012, 534);
            this.pnlWork.TabIndex = 20;
            // 
            // grpSEQ
            // 
            this.grpSEQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSEQ.Location = new System.Drawing.Point(352, 0);
            this.grpSEQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpSEQ.Name = "grpSEQ";
            this.grpSEQ.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpSEQ.Size = new System.Drawing.Size(660, 534);
            this.grpSEQ.TabIndex = 3;
            this.grpSEQ.TabStop = false;
            this.grpSEQ.Text = "序列";
            // 
            // grpChlList
            // 
            this.grpChlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpChlList.Location = new System.Drawing.Point(0, 0);
            this.grpChlList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpChlList.Name = "grpChlList";
            this.grpChlList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpChlList.Size = new System.Drawing.Size(352, 534);
            this.grpChlList.TabIndex = 4;
            this.grpChlList.TabStop = false;
            this.grpChlList.Text = "通道";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(510, 549);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 31);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "保存";
            // 
            // FormMFSEQV2
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1031, 580);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "FormMFSEQV2";
            this.Text = "序列测试";
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.GroupBox grpSEQ;
        private System.Windows.Forms.GroupBox grpChlList;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
