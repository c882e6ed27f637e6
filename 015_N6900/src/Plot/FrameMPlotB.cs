/*
 * Groups FramePlotTimeB plots in FPlotList, reads them by position through VPlot to TEMPPlot, and
 * forwards ClearData, BeginUpdate and EndUpdate to each of them. Four radio buttons with Tags 0 to
 * 3 map to a plot mode, and the first visible plot with that mode is brought to the front. On
 * resize, pnlPlot1 takes half of the height left over after the button strip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub.Plot;

namespace N6900.Plot
{
    public class FrameMPlotB : UserControl
    {
        /// <summary>
        /// VPlot, APlot, PPlot, RPlot and TEMPPlot return positions 0 to 4 of this list.
        /// </summary>
        private List<FramePlotTimeB> FPlotList;
        private System.ComponentModel.IContainer components;
        private Panel pnlPlot1;
        private Panel pnlPlot2;
        private Panel pnlBtn;
        private RadioButton rbPlt4;
        private RadioButton rbPlt3;
        private RadioButton rbPlt2;
        private RadioButton rbPlt1;

        public FrameMPlotB()
        {
            InitializeComponent();

            FPlotList = new List<FramePlotTimeB>();
            CreatePlotList();
        }

        public void Free()
        {
        }

        /// <summary>
        /// Example: a Height of 400 with a visible 30-pixel strip gives H = 370, so pnlPlot1 is 185
        /// (integer division); with the strip hidden it is 200.
        /// </summary>
        private void PutMySize()
        {
            int H;

            if (pnlBtn.Visible)
            {
                H = this.Height - pnlBtn.Height;
            }
            else
            {
                H = this.Height;
            }

            pnlPlot1.Height = H / 2;
        }

        private void CreatePlotList()
        {
        }

        #region 属性
        /// <summary>
        /// The List indexer throws ArgumentOutOfRangeException when the position is missing, so
        /// VPlot needs one entry and TEMPPlot needs five.
        /// </summary>
        public FramePlotTimeB VPlot
        {
            get { return FPlotList[0]; }
        }

        public FramePlotTimeB APlot
        {
            get { return FPlotList[1]; }
        }

        public FramePlotTimeB PPlot
        {
            get { return FPlotList[2]; }
        }

        public FramePlotTimeB RPlot
        {
            get { return FPlotList[3]; }
        }

        public FramePlotTimeB TEMPPlot
        {
            get { return FPlotList[4]; }
        }

        public List<FramePlotTimeB> PlotList
        {
            get { return FPlotList; }
        }
        #endregion

        #region 选择UI
        private void FrameMPlotB_Resize(object sender, EventArgs e)
        {
            PutMySize();
        }       

        private void rbPlt1_CheckedChanged(object sender, EventArgs e)
        {
            int index;

            // Tag holds the string "0" to "3".
            index = Convert.ToInt32((sender as Control).Tag);
            PutChoosePlotInt(index);
        }
        #endregion

        #region 数据相关操作
        public void ClearData()
        {
            // Forwarded to each plot in list order; an empty list does nothing.
            for (int n = 0; n < FPlotList.Count; n++)
            {
                FPlotList[n].ClearData();
            }
        }

        public void BeginUpdate()
        {
            for (int n = 0; n < FPlotList.Count; n++)
            {
                FPlotList[n].BeginUpdate();
            }
        }

        public void EndUpdate()
        {
            for (int n = 0; n < FPlotList.Count; n++)
            {
                FPlotList[n].EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Only the first visible plot whose PlotMode equals AMode is raised; if no plot matches,
        /// the z-order stays as it is.
        /// </summary>
        public void PutChoosePlot(TPubPlotMode AMode)
        {
            int V;
            FramePlotTimeB A;

            for (V = 0; V < FPlotList.Count; V++)
            {
                A = FPlotList[V];
                if (A.Visible && (A.PlotMode == AMode))
                {
                    A.BringToFront();

                    break;
                }
            }
        }

        /// <summary>
        /// 1 maps to power, 2 to resistance and 3 to temperature; 0 and any other value keep ptmA.
        /// Example: rbPlt4 (Tag 3) selects ptmT.
        /// </summary>
        public void PutChoosePlotInt(int AMode)
        {
            TPubPlotMode V = TPubPlotMode.ptmA;

            switch (AMode)
            {
                case 1:
                    V = TPubPlotMode.ptmP;
                    break;
                case 2:
                    V = TPubPlotMode.ptmR;
                    break;
                case 3:
                    V = TPubPlotMode.ptmT;
                    break;
            }
            PutChoosePlot(V);
        }

        public void PutRadioBtnPlot(int AMode)
        {
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four buttons share rbPlt1_CheckedChanged, and Resize reaches PutMySize through
        /// FrameMPlotB_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMPlotB));
            this.pnlPlot1 = new System.Windows.Forms.Panel();
            this.pnlPlot2 = new System.Windows.Forms.Panel();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.rbPlt4 = new System.Windows.Forms.RadioButton();
            this.rbPlt3 = new System.Windows.Forms.RadioButton();
            this.rbPlt2 = new System.Windows.Forms.RadioButton();
            this.rbPlt1 = new System.Windows.Forms.RadioButton();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPlot1
            // 
            resources.ApplyResources(this.pnlPlot1, "pnlPlot1");
            this.pnlPlot1.Name = "pnlPlot1";
            // 
            // pnlPlot2
            // 
            resources.ApplyResources(this.pnlPlot2, "pnlPlot2");
            this.pnlPlot2.Name = "pnlPlot2";
            // 
            // pnlBtn
            // 
            this.pnlBtn.BackColor = System.Drawing.Color.Black;
            this.pnlBtn.Controls.Add(this.rbPlt4);
            this.pnlBtn.Controls.Add(this.rbPlt3);
            this.pnlBtn.Controls.Add(this.rbPlt2);
            this.pnlBtn.Controls.Add(this.rbPlt1);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // rbPlt4
            // 
            resources.ApplyResources(this.rbPlt4, "rbPlt4");
            this.rbPlt4.ForeColor = System.Drawing.Color.White;
            this.rbPlt4.Name = "rbPlt4";
            this.rbPlt4.TabStop = true;
            this.rbPlt4.Tag = "3";
            this.rbPlt4.CheckedChanged += new System.EventHandler(this.rbPlt1_CheckedChanged);
            this.rbPlt4.UseVisualStyleBackColor = true;
            // 
            // rbPlt3
            // 
            resources.ApplyResources(this.rbPlt3, "rbPlt3");
            this.rbPlt3.ForeColor = System.Drawing.Color.White;
            this.rbPlt3.Name = "rbPlt3";
            this.rbPlt3.TabStop = true;
            this.rbPlt3.Tag = "2";
            this.rbPlt3.CheckedChanged += new System.EventHandler(this.rbPlt1_CheckedChanged);
            this.rbPlt3.UseVisualStyleBackColor = true;
            // 
            // rbPlt2
            // 
            resources.ApplyResources(this.rbPlt2, "rbPlt2");
            this.rbPlt2.ForeColor = System.Drawing.Color.White;
            this.rbPlt2.Name = "rbPlt2";
            this.rbPlt2.TabStop = true;
            this.rbPlt2.Tag = "1";
            this.rbPlt2.CheckedChanged += new System.EventHandler(this.rbPlt1_CheckedChanged);
            this.rbPlt2.UseVisualStyleBackColor = true;
            // 
            // rbPlt1
            // 
            resources.ApplyResources(this.rbPlt1, "rbPlt1");
            this.rbPlt1.ForeColor = System.Drawing.Color.White;
            this.rbPlt1.Name = "rbPlt1";
            this.rbPlt1.TabStop = true;
            this.rbPlt1.Tag = "0";
            this.rbPlt1.CheckedChanged += new System.EventHandler(this.rbPlt1_CheckedChanged);
            this.rbPlt1.UseVisualStyleBackColor = true;
            // 
            // FrameMPlotB
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlPlot2);
            this.Controls.Add(this.pnlBtn);
            this.Controls.Add(this.pnlPlot1);
            this.Name = "FrameMPlotB";
            this.Resize += new System.EventHandler(this.FrameMPlotB_Resize);
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
