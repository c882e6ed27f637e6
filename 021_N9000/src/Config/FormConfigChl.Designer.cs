namespace N9000.Config
{
    partial class FormConfigChl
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
            this.components = new System.ComponentModel.Container();
            this.pgcPages = new DevExpress.XtraTab.XtraTabControl();
            this.tbsNB101 = new DevExpress.XtraTab.XtraTabPage();
            this.tbsNB102 = new DevExpress.XtraTab.XtraTabPage();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnOnther = new DevExpress.XtraEditors.SimpleButton();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_DefaultChlName0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_AllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_UnAllChk = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pgcPages)).BeginInit();
            this.pgcPages.SuspendLayout();
            this.pmList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgcPages
            // 
            this.pgcPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgcPages.Location = new System.Drawing.Point(12, 12);
            this.pgcPages.Name = "pgcPages";
            this.pgcPages.SelectedTabPage = this.tbsNB101;
            this.pgcPages.Size = new System.Drawing.Size(815, 670);
            this.pgcPages.TabIndex = 0;
            this.pgcPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsNB101,
            this.tbsNB102});
            // 
            // tbsNB101
            // 
            this.tbsNB101.Name = "tbsNB101";
            this.tbsNB101.Size = new System.Drawing.Size(813, 644);
            this.tbsNB101.Text = "NB101";
            // 
            // tbsNB102
            // 
            this.tbsNB102.Name = "tbsNB102";
            this.tbsNB102.Size = new System.Drawing.Size(813, 644);
            this.tbsNB102.Text = "NB102";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(752, 688);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(671, 688);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOnther
            // 
            this.btnOnther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOnther.Location = new System.Drawing.Point(12, 688);
            this.btnOnther.Name = "btnOnther";
            this.btnOnther.Size = new System.Drawing.Size(75, 23);
            this.btnOnther.TabIndex = 10;
            this.btnOnther.Text = "其它";
            this.btnOnther.Click += new System.EventHandler(this.btnOnther_Click);
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_DefaultChlName0,
            this.mID_AllChk,
            this.mID_UnAllChk});
            this.pmList.Name = "pmList";
            this.pmList.Size = new System.Drawing.Size(130, 70);
            // 
            // mID_DefaultChlName0
            // 
            this.mID_DefaultChlName0.Name = "mID_DefaultChlName0";
            this.mID_DefaultChlName0.Size = new System.Drawing.Size(129, 22);
            this.mID_DefaultChlName0.Tag = "1";
            this.mID_DefaultChlName0.Text = "默认名称";
            // 
            // mID_AllChk
            // 
            this.mID_AllChk.Name = "mID_AllChk";
            this.mID_AllChk.Size = new System.Drawing.Size(129, 22);
            this.mID_AllChk.Text = "启动-全选";
            // 
            // mID_UnAllChk
            // 
            this.mID_UnAllChk.Name = "mID_UnAllChk";
            this.mID_UnAllChk.Size = new System.Drawing.Size(129, 22);
            this.mID_UnAllChk.Text = "启动-全否";
            // 
            // FormConfigChl
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(839, 723);
            this.Controls.Add(this.btnOnther);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pgcPages);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormConfigChl";
            this.Text = "通道配置";
            this.Load += new System.EventHandler(this.FormConfigChl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pgcPages)).EndInit();
            this.pgcPages.ResumeLayout(false);
            this.pmList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl pgcPages;
        private DevExpress.XtraTab.XtraTabPage tbsNB101;
        private DevExpress.XtraTab.XtraTabPage tbsNB102;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnOnther;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_DefaultChlName0;
        private System.Windows.Forms.ToolStripMenuItem mID_AllChk;
        private System.Windows.Forms.ToolStripMenuItem mID_UnAllChk;
    }
}
