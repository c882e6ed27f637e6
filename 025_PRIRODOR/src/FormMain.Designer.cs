namespace PRIRODOR
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlDisplay = new DevExpress.XtraEditors.PanelControl();
            this.pnlWait = new DevExpress.XtraEditors.PanelControl();
            this.lblWait = new System.Windows.Forms.Label();
            this.pnlQBtn = new System.Windows.Forms.Panel();
            this.btnQ1 = new DevExpress.XtraEditors.SimpleButton();
            this.ilTool32 = new DevExpress.Utils.ImageCollection(this.components);
            this.picBak = new System.Windows.Forms.PictureBox();
            this.tmrShowed = new System.Windows.Forms.Timer(this.components);
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDisplay)).BeginInit();
            this.pnlDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
            this.pnlWait.SuspendLayout();
            this.pnlQBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBak)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlDisplay);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pnlDisplay.Controls.Add(this.pnlWait);
            this.pnlDisplay.Controls.Add(this.pnlQBtn);
            this.pnlDisplay.Controls.Add(this.picBak);
            resources.ApplyResources(this.pnlDisplay, "pnlDisplay");
            this.pnlDisplay.Name = "pnlDisplay";
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.lblWait);
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Name = "pnlWait";
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // pnlQBtn
            // 
            this.pnlQBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlQBtn.Controls.Add(this.btnQ1);
            resources.ApplyResources(this.pnlQBtn, "pnlQBtn");
            this.pnlQBtn.Name = "pnlQBtn";
            // 
            // btnQ1
            // 
            this.btnQ1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQ1.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQ1.ImageOptions.ImageIndex")));
            this.btnQ1.ImageOptions.ImageList = this.ilTool32;
            this.btnQ1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQ1, "btnQ1");
            this.btnQ1.Name = "btnQ1";
            // 
            // ilTool32
            // 
            resources.ApplyResources(this.ilTool32, "ilTool32");
            this.ilTool32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool32.ImageStream")));
            this.ilTool32.Images.SetKeyName(0, "exit32.png");
            this.ilTool32.Images.SetKeyName(1, "openFile32.png");
            // 
            // picBak
            // 
            resources.ApplyResources(this.picBak, "picBak");
            this.picBak.Name = "picBak";
            this.picBak.TabStop = false;
            // 
            // tmrShowed
            // 
            this.tmrShowed.Tick += new System.EventHandler(this.tmrShowed_Tick);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDisplay)).EndInit();
            this.pnlDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).EndInit();
            this.pnlWait.ResumeLayout(false);
            this.pnlQBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilTool32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBak)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.PanelControl pnlDisplay;
        private DevExpress.XtraEditors.PanelControl pnlWait;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Panel pnlQBtn;
        private DevExpress.XtraEditors.SimpleButton btnQ1;
        private System.Windows.Forms.PictureBox picBak;
        private System.Windows.Forms.Timer tmrShowed;
        private DevExpress.Utils.ImageCollection ilTool32;
    }
}
