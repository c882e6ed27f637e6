namespace N3410.DataFX
{
    partial class FrameFXPlot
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFXPlot));
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tbsCH1 = new DevExpress.XtraTab.XtraTabPage();
            this.tbsCH2 = new DevExpress.XtraTab.XtraTabPage();
            this.tbsCH3 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).BeginInit();
            this.pgcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgcMain
            // 
            resources.ApplyResources(this.pgcMain, "pgcMain");
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.SelectedTabPage = this.tbsCH1;
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsCH1,
            this.tbsCH2,
            this.tbsCH3});
            // 
            // tbsCH1
            // 
            this.tbsCH1.Name = "tbsCH1";
            resources.ApplyResources(this.tbsCH1, "tbsCH1");
            // 
            // tbsCH2
            // 
            this.tbsCH2.Name = "tbsCH2";
            resources.ApplyResources(this.tbsCH2, "tbsCH2");
            // 
            // tbsCH3
            // 
            this.tbsCH3.Name = "tbsCH3";
            resources.ApplyResources(this.tbsCH3, "tbsCH3");
            // 
            // FrameFXPlot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Name = "FrameFXPlot";
            ((System.ComponentModel.ISupportInitialize)(this.pgcMain)).EndInit();
            this.pgcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl pgcMain;
        private DevExpress.XtraTab.XtraTabPage tbsCH1;
        private DevExpress.XtraTab.XtraTabPage tbsCH2;
        private DevExpress.XtraTab.XtraTabPage tbsCH3;
    }
}
