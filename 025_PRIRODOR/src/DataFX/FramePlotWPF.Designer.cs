namespace PRIRODOR.DataFX
{
    partial class FramePlotWPF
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FramePlotWPF));
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.rbPltR = new System.Windows.Forms.RadioButton();
            this.rbPltP = new System.Windows.Forms.RadioButton();
            this.rbPltA = new System.Windows.Forms.RadioButton();
            this.pnlPlot.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPlot
            // 
            this.pnlPlot.Controls.Add(this.elementHost1);
            resources.ApplyResources(this.pnlPlot, "pnlPlot");
            this.pnlPlot.Name = "pnlPlot";
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // pnlBtn
            // 
            this.pnlBtn.BackColor = System.Drawing.Color.Black;
            this.pnlBtn.Controls.Add(this.rbPltR);
            this.pnlBtn.Controls.Add(this.rbPltP);
            this.pnlBtn.Controls.Add(this.rbPltA);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // rbPltR
            // 
            resources.ApplyResources(this.rbPltR, "rbPltR");
            this.rbPltR.ForeColor = System.Drawing.Color.White;
            this.rbPltR.Name = "rbPltR";
            this.rbPltR.TabStop = true;
            this.rbPltR.Tag = "3";
            this.rbPltR.UseVisualStyleBackColor = true;
            // 
            // rbPltP
            // 
            resources.ApplyResources(this.rbPltP, "rbPltP");
            this.rbPltP.ForeColor = System.Drawing.Color.White;
            this.rbPltP.Name = "rbPltP";
            this.rbPltP.TabStop = true;
            this.rbPltP.Tag = "2";
            this.rbPltP.UseVisualStyleBackColor = true;
            // 
            // rbPltA
            // 
            resources.ApplyResources(this.rbPltA, "rbPltA");
            this.rbPltA.ForeColor = System.Drawing.Color.White;
            this.rbPltA.Name = "rbPltA";
            this.rbPltA.TabStop = true;
            this.rbPltA.Tag = "1";
            this.rbPltA.UseVisualStyleBackColor = true;
            // 
            // FramePlotWPF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlPlot);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FramePlotWPF";
            this.pnlPlot.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPlot;
        private System.Windows.Forms.Panel pnlBtn;
        private System.Windows.Forms.RadioButton rbPltR;
        private System.Windows.Forms.RadioButton rbPltP;
        private System.Windows.Forms.RadioButton rbPltA;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
    }
}
