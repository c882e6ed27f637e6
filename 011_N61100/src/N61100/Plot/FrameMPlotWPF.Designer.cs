namespace N61100.Plot {
	partial class FrameMPlotWPF {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // This InitializeComponent never creates a container, so components stays null and
            // only the base class disposes anything.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrameMPlotWPF));
			this.pnlPlot = new global::System.Windows.Forms.Panel();
			this.elementHost1 = new global::System.Windows.Forms.Integration.ElementHost();
			this.pnlBtn = new global::System.Windows.Forms.Panel();
			this.rbPltR = new global::System.Windows.Forms.RadioButton();
			this.rbPltP = new global::System.Windows.Forms.RadioButton();
			this.rbPltA = new global::System.Windows.Forms.RadioButton();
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
			this.pnlBtn.BackColor = global::System.Drawing.Color.Black;
			this.pnlBtn.Controls.Add(this.rbPltR);
			this.pnlBtn.Controls.Add(this.rbPltP);
			this.pnlBtn.Controls.Add(this.rbPltA);
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			this.pnlBtn.Name = "pnlBtn";
			// 
			// rbPltR
			// 
			resources.ApplyResources(this.rbPltR, "rbPltR");
			this.rbPltR.ForeColor = global::System.Drawing.Color.White;
			this.rbPltR.Name = "rbPltR";
			this.rbPltR.TabStop = true;
			this.rbPltR.Tag = "3";
			this.rbPltR.UseVisualStyleBackColor = true;
			// 
			// rbPltP
			// 
			resources.ApplyResources(this.rbPltP, "rbPltP");
			this.rbPltP.ForeColor = global::System.Drawing.Color.White;
			this.rbPltP.Name = "rbPltP";
			this.rbPltP.TabStop = true;
			this.rbPltP.Tag = "2";
			this.rbPltP.UseVisualStyleBackColor = true;
			// 
			// rbPltA
			// 
			resources.ApplyResources(this.rbPltA, "rbPltA");
			this.rbPltA.ForeColor = global::System.Drawing.Color.White;
			this.rbPltA.Name = "rbPltA";
			this.rbPltA.TabStop = true;
			this.rbPltA.Tag = "1";
			this.rbPltA.UseVisualStyleBackColor = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlPlot);
			this.Controls.Add(this.pnlBtn);
			this.Name = "FrameMPlotWPF";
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
		/// <summary>
		/// The designer leaves this host's Child null; the constructor assigns the chart after
		/// InitializeComponent runs.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost elementHost1;
	}
}
