using CPub;
namespace N3918
{
    partial class TFrameHost : TCustomFrameHostV2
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFrameHost));
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.img2_32 = new DevExpress.Utils.ImageCollection(this.components);
            this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).BeginInit();
            this.pgcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img2_32)).BeginInit();
            this.SuspendLayout();
            // 
            // pgcMain
            // 
            this.pgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcMain.Location = new System.Drawing.Point(0, 0);
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.SelectedTabPage = this.xtraTabPage1;
            this.pgcMain.Size = new System.Drawing.Size(561, 445);
            this.pgcMain.TabIndex = 2;
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(559, 419);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(559, 419);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // img2_32
            // 
            this.img2_32.ImageSize = new System.Drawing.Size(48, 48);
            this.img2_32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("img2_32.ImageStream")));
            this.img2_32.Images.SetKeyName(0, "仪器 (4).png");
            this.img2_32.Images.SetKeyName(1, "仪器 (5).png");
            // 
            // tmrRefrash
            // 
            this.tmrRefrash.Interval = 1000;
            this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
            // 
            // TFrameHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Name = "TFrameHost";
            this.Size = new System.Drawing.Size(561, 445);
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).EndInit();
            this.pgcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img2_32)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private UIHost.FrameHostPageMain FFraMainPage;
        private Host.TChlPageList FChlList;
        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.Utils.ImageCollection img2_32;
        private System.Windows.Forms.Timer tmrRefrash;
    }
}
