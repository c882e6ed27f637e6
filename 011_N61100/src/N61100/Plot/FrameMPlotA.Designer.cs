namespace N61100.Plot {
    partial class FrameMPlotA {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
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
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrameMPlotA));
			this.pnlPlot = new global::System.Windows.Forms.Panel();
			this.pnlBtn = new global::System.Windows.Forms.Panel();
			this.pmPlot = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.mID_Refrash = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_EnabledZoom = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_EnabledCursor = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mss_Cursor = new global::System.Windows.Forms.ToolStripSeparator();
			this.mID_CursorY1 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_CursorY2 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.rbPltR = new global::System.Windows.Forms.RadioButton();
			this.rbPltP = new global::System.Windows.Forms.RadioButton();
			this.rbPltA = new global::System.Windows.Forms.RadioButton();
			this.pnlBtn.SuspendLayout();
			this.pmPlot.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPlot
			// 
			resources.ApplyResources(this.pnlPlot, "pnlPlot");
			this.pnlPlot.Name = "pnlPlot";
			// 
			// pnlBtn
			// 
			this.pnlBtn.BackColor = global::System.Drawing.Color.Black;
			this.pnlBtn.ContextMenuStrip = this.pmPlot;
			this.pnlBtn.Controls.Add(this.rbPltR);
			this.pnlBtn.Controls.Add(this.rbPltP);
			this.pnlBtn.Controls.Add(this.rbPltA);
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			this.pnlBtn.Name = "pnlBtn";
			// 
			// pmPlot
			// 
			this.pmPlot.ImageScalingSize = new global::System.Drawing.Size(20, 20);
			this.pmPlot.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mID_Refrash,
            this.mID_EnabledZoom,
            this.mID_EnabledCursor,
            this.mss_Cursor,
            this.mID_CursorY1,
            this.mID_CursorY2});
			this.pmPlot.Name = "pmPlot";
			resources.ApplyResources(this.pmPlot, "pmPlot");
			// 
			// mID_Refrash
			// 
			this.mID_Refrash.Name = "mID_Refrash";
			resources.ApplyResources(this.mID_Refrash, "mID_Refrash");
			// 
			// mID_EnabledZoom
			// 
			this.mID_EnabledZoom.Name = "mID_EnabledZoom";
			resources.ApplyResources(this.mID_EnabledZoom, "mID_EnabledZoom");
			// 
			// mID_EnabledCursor
			// 
			this.mID_EnabledCursor.Name = "mID_EnabledCursor";
			resources.ApplyResources(this.mID_EnabledCursor, "mID_EnabledCursor");
			// 
			// mss_Cursor
			// 
			this.mss_Cursor.Name = "mss_Cursor";
			resources.ApplyResources(this.mss_Cursor, "mss_Cursor");
			// 
			// mID_CursorY1
			// 
			this.mID_CursorY1.Name = "mID_CursorY1";
			resources.ApplyResources(this.mID_CursorY1, "mID_CursorY1");
			// 
			// mID_CursorY2
			// 
			this.mID_CursorY2.Name = "mID_CursorY2";
			resources.ApplyResources(this.mID_CursorY2, "mID_CursorY2");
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
			this.Name = "FrameMPlotA";
			this.pnlBtn.ResumeLayout(false);
			this.pnlBtn.PerformLayout();
			this.pmPlot.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion

        private global::System.Windows.Forms.Panel pnlPlot;
        private global::System.Windows.Forms.Panel pnlBtn;
        private global::System.Windows.Forms.RadioButton rbPltR;
        private global::System.Windows.Forms.RadioButton rbPltP;
        private global::System.Windows.Forms.RadioButton rbPltA;
        private global::System.Windows.Forms.ContextMenuStrip pmPlot;
        private global::System.Windows.Forms.ToolStripMenuItem mID_Refrash;
        private global::System.Windows.Forms.ToolStripMenuItem mID_EnabledZoom;
        private global::System.Windows.Forms.ToolStripMenuItem mID_EnabledCursor;
        private global::System.Windows.Forms.ToolStripSeparator mss_Cursor;
        private global::System.Windows.Forms.ToolStripMenuItem mID_CursorY1;
        private global::System.Windows.Forms.ToolStripMenuItem mID_CursorY2;
    }
}
