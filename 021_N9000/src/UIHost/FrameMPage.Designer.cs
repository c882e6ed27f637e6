namespace N9000.UIHost
{
    partial class FrameMPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMPage));
            this.pnlBarL = new System.Windows.Forms.Panel();
            this.btnPageNB103 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNB102 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPageNB101 = new DevExpress.XtraEditors.SimpleButton();
            this.pgcPages = new DevExpress.XtraTab.XtraTabControl();
            this.tbsPageNB101 = new DevExpress.XtraTab.XtraTabPage();
            this.tbsPageNB102 = new DevExpress.XtraTab.XtraTabPage();
            this.tbsPageNB103 = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBarL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcPages)).BeginInit();
            this.pgcPages.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBarL
            // 
            this.pnlBarL.Controls.Add(this.btnPageNB103);
            this.pnlBarL.Controls.Add(this.btnPageNB102);
            this.pnlBarL.Controls.Add(this.btnPageNB101);
            this.pnlBarL.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBarL.Location = new System.Drawing.Point(0, 0);
            this.pnlBarL.Name = "pnlBarL";
            this.pnlBarL.Size = new System.Drawing.Size(90, 575);
            this.pnlBarL.TabIndex = 1;
            // 
            // btnPageNB103
            // 
            this.btnPageNB103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNB103.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPageNB103.ImageOptions.Image")));
            this.btnPageNB103.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPageNB103.Location = new System.Drawing.Point(10, 157);
            this.btnPageNB103.Name = "btnPageNB103";
            this.btnPageNB103.Size = new System.Drawing.Size(80, 64);
            this.btnPageNB103.TabIndex = 11;
            this.btnPageNB103.Text = "NB103";
            // 
            // btnPageNB102
            // 
            this.btnPageNB102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNB102.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPageNB102.ImageOptions.Image")));
            this.btnPageNB102.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPageNB102.Location = new System.Drawing.Point(10, 91);
            this.btnPageNB102.Name = "btnPageNB102";
            this.btnPageNB102.Size = new System.Drawing.Size(80, 64);
            this.btnPageNB102.TabIndex = 10;
            this.btnPageNB102.Text = "NB102";
            // 
            // btnPageNB101
            // 
            this.btnPageNB101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNB101.ImageOptions.Image = global::N9000.Properties.Resources.View32;
            this.btnPageNB101.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnPageNB101.Location = new System.Drawing.Point(10, 25);
            this.btnPageNB101.Name = "btnPageNB101";
            this.btnPageNB101.Size = new System.Drawing.Size(80, 64);
            this.btnPageNB101.TabIndex = 9;
            this.btnPageNB101.Text = "NB101";
            // 
            // pgcPages
            // 
            this.pgcPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcPages.Location = new System.Drawing.Point(90, 0);
            this.pgcPages.Name = "pgcPages";
            this.pgcPages.SelectedTabPage = this.tbsPageNB101;
            this.pgcPages.Size = new System.Drawing.Size(881, 575);
            this.pgcPages.TabIndex = 2;
            this.pgcPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsPageNB101,
            this.tbsPageNB102,
            this.tbsPageNB103});
            this.tbsPageNB101.Name = "tbsPageNB101";
            this.tbsPageNB101.Size = new System.Drawing.Size(879, 549);
            this.tbsPageNB101.Text = "NB101";
            // 
            // tbsPageNB102
            // 
            this.tbsPageNB102.Name = "tbsPageNB102";
            this.tbsPageNB102.Size = new System.Drawing.Size(879, 549);
            this.tbsPageNB102.Text = "NB102";
            // 
            // tbsPageNB103
            // 
            this.tbsPageNB103.Name = "tbsPageNB103";
            this.tbsPageNB103.Size = new System.Drawing.Size(879, 549);
            this.tbsPageNB103.Text = "NB103";
            // 
            // FrameMPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcPages);
            this.Controls.Add(this.pnlBarL);
            this.Name = "FrameMPage";
            this.Size = new System.Drawing.Size(971, 575);
            this.pnlBarL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcPages)).EndInit();
            this.pgcPages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBarL;
        private DevExpress.XtraTab.XtraTabControl pgcPages;
        private DevExpress.XtraEditors.SimpleButton btnPageNB103;
        private DevExpress.XtraEditors.SimpleButton btnPageNB102;
        private DevExpress.XtraEditors.SimpleButton btnPageNB101;
        private DevExpress.XtraTab.XtraTabPage tbsPageNB101;
        private DevExpress.XtraTab.XtraTabPage tbsPageNB102;
        private DevExpress.XtraTab.XtraTabPage tbsPageNB103;
    }
}
