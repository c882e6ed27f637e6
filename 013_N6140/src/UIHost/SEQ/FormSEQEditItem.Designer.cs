namespace N6140.UIHost.SEQ
{
    partial class FormSEQEditItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpCheck = new DevExpress.XtraEditors.GroupControl();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.cbbCheckFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.pnlCS = new System.Windows.Forms.Panel();
            this.cbbMF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).BeginInit();
            this.grpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
            this.grpCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(531, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(450, 468);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.grpCheck);
            this.pnlWork.Controls.Add(this.grpCS);
            this.pnlWork.Location = new System.Drawing.Point(8, 8);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(598, 452);
            this.pnlWork.TabIndex = 15;
            // 
            // grpCheck
            // 
            this.grpCheck.Controls.Add(this.pnlCheck);
            this.grpCheck.Controls.Add(this.cbbCheckFS);
            this.grpCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCheck.Location = new System.Drawing.Point(300, 0);
            this.grpCheck.Name = "grpCheck";
            this.grpCheck.Size = new System.Drawing.Size(298, 452);
            this.grpCheck.TabIndex = 1;
            this.grpCheck.Text = "检测内容";
            // 
            // pnlCheck
            // 
            this.pnlCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCheck.Location = new System.Drawing.Point(8, 48);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(282, 399);
            this.pnlCheck.TabIndex = 4;
            // 
            // cbbCheckFS
            // 
            this.cbbCheckFS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbCheckFS.Location = new System.Drawing.Point(8, 23);
            this.cbbCheckFS.Margin = new System.Windows.Forms.Padding(2);
            this.cbbCheckFS.Name = "cbbCheckFS";
            this.cbbCheckFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCheckFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCheckFS.Size = new System.Drawing.Size(282, 20);
            this.cbbCheckFS.TabIndex = 2;
            this.cbbCheckFS.EditValueChanged += new System.EventHandler(this.cbbCheck_EditValueChanged);
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.pnlCS);
            this.grpCS.Controls.Add(this.cbbMF);
            this.grpCS.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpCS.Location = new System.Drawing.Point(0, 0);
            this.grpCS.Name = "grpCS";
            this.grpCS.Size = new System.Drawing.Size(300, 452);
            this.grpCS.TabIndex = 0;
            this.grpCS.Text = "基本参数";
            // 
            // pnlCS
            // 
            this.pnlCS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCS.Location = new System.Drawing.Point(8, 48);
            this.pnlCS.Name = "pnlCS";
            this.pnlCS.Size = new System.Drawing.Size(282, 399);
            this.pnlCS.TabIndex = 3;
            // 
            // cbbMF
            // 
            this.cbbMF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbMF.Location = new System.Drawing.Point(8, 23);
            this.cbbMF.Margin = new System.Windows.Forms.Padding(2);
            this.cbbMF.Name = "cbbMF";
            this.cbbMF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbMF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbMF.Size = new System.Drawing.Size(282, 20);
            this.cbbMF.TabIndex = 2;
            this.cbbMF.EditValueChanged += new System.EventHandler(this.cbbCS_EditValueChanged);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(12, 463);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(369, 31);
            this.lblHint.TabIndex = 16;
            this.lblHint.Text = "斜率值小于等于零时，表示不更新设定值。";
            this.lblHint.Visible = false;
            // 
            // FormSEQEditItem
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(618, 503);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "FormSEQEditItem";
            this.Text = "编辑";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).EndInit();
            this.grpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).EndInit();
            this.grpCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCheck;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Panel pnlCheck;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCheckFS;
        private System.Windows.Forms.Panel pnlCS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMF;
    }
}
