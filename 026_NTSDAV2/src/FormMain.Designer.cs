using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace NTSDAV2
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
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.pnlQBtn = new System.Windows.Forms.Panel();
            this.btnQ2 = new DevExpress.XtraEditors.SimpleButton();
            this.ilTool32 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnQ1 = new DevExpress.XtraEditors.SimpleButton();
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
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.pnlDisplay);
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.pnlDisplay, "pnlDisplay");
            this.pnlDisplay.Controls.Add(this.pnlWait);
            this.pnlDisplay.Controls.Add(this.pnlQBtn);
            this.pnlDisplay.Controls.Add(this.picBak);
            this.pnlDisplay.Name = "pnlDisplay";
            // 
            // pnlWait
            // 
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Controls.Add(this.lblWait);
            this.pnlWait.Name = "pnlWait";
            // 
            // lblWait
            // 
            this.lblWait.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblWait.Appearance.Font")));
            this.lblWait.Appearance.Options.UseFont = true;
            this.lblWait.Appearance.Options.UseTextOptions = true;
            this.lblWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // pnlQBtn
            // 
            resources.ApplyResources(this.pnlQBtn, "pnlQBtn");
            this.pnlQBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlQBtn.Controls.Add(this.btnQ2);
            this.pnlQBtn.Controls.Add(this.btnQ1);
            this.pnlQBtn.Name = "pnlQBtn";
            // 
            // btnQ2
            // 
            this.btnQ2.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQ2.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQ2.ImageOptions.ImageIndex")));
            this.btnQ2.ImageOptions.ImageList = this.ilTool32;
            this.btnQ2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQ2, "btnQ2");
            this.btnQ2.Name = "btnQ2";
            // 
            // ilTool32
            // 
            resources.ApplyResources(this.ilTool32, "ilTool32");
            this.ilTool32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool32.ImageStream")));
            this.ilTool32.Images.SetKeyName(0, "exit32.png");
            this.ilTool32.Images.SetKeyName(1, "openFile32.png");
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
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMain.IconOptions.Icon")));
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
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
        private PanelControl pnlDisplay;
        private PanelControl pnlWait;
        private LabelControl lblWait;
        private System.Windows.Forms.Panel pnlQBtn;
        private SimpleButton btnQ1;
        private System.Windows.Forms.PictureBox picBak;
        private System.Windows.Forms.Timer tmrShowed;
        private ImageCollection ilTool32;
        private SimpleButton btnQ2;
    }
}
