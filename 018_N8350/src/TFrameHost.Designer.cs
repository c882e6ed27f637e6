namespace N8350
{
	partial class TFrameHost
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.Utils.ImageCollection img2_32;
		private System.Windows.Forms.Timer tmrRefrash;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFrameHost));
			this.img2_32 = new DevExpress.Utils.ImageCollection(this.components);
			this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.img2_32)).BeginInit();
			this.SuspendLayout();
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
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TFrameHost";
			this.Size = new System.Drawing.Size(561, 445);
			((System.ComponentModel.ISupportInitialize)(this.img2_32)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
