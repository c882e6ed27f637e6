/*
 * Single-curve time plot: a TPubPlotOCX drawn on the control itself, with one visible Y axis
 * captioned and coloured from PlotMode. After PlotMode is set, InitPlot styles the axis, sets a
 * -1..100 Y range and a 60-second window starting now. AddData plots points against OLE dates and
 * tracks min/max since the last UpdateFX_ClearRange. UpdateFX_YRange then applies those values as
 * the Y range.
 */
using System;
using System.Windows.Forms;
using CPub;
using LangV2 = CPub.LangV2;
using CPub.Plot;
using FenveDor;

namespace N6900.Plot
{
    public class FramePlotTimeB : UserControl
    {
        private CPub.Plot.TPubPlotOCX FPlotCtrl;
        /// <summary>
        /// Secondary Y id, hidden by InitPlot.
        /// </summary>
        private int FYID_B = 1;
        /// <summary>
        /// Default 0; every point, caption, colour and range in this control goes through this id.
        /// </summary>
        private int FYID_A;
        /// <summary>
        /// -99 marks no data since UpdateFX_ClearRange; before that first call both fields are 0.
        /// </summary>
        private double FDataYMin;
        private double FDataYMax;
        private System.ComponentModel.IContainer components;

        public FramePlotTimeB()
        {
            InitializeComponent();

            this.FPlotCtrl = new CPub.Plot.TPubPlotOCX();
            // The plot attaches to this control itself. InitPlot is not called here and it reads
            // PlotMode, so set PlotMode first, then call InitPlot.
            FPlotCtrl.InitObj(this);
        }

        #region 公共属性
        /// <summary>
        /// Chooses the Y caption and colour in InitPlot and is what FrameMPlotB.PutChoosePlot
        /// matches against.
        /// </summary>
        public TPubPlotMode PlotMode { get; set; }
        #endregion

        #region 私有方法
        public CPub.Plot.TPubPlotOCX PlotCtrl
        {
            get { return FPlotCtrl; }
        }


        #region 初始化示波器
        public void InitPlot()
        {
            this.FPlotCtrl.Core.PutPlotMode(1);

            string S;

            S = LangV2.CommonRs.C_Time;
            FPlotCtrl.Core.PutXTitle(S);

            string gs;

            // Each case pairs a caption with its unit text; a mode not listed leaves the Y style
            // unchanged.
            switch (PlotMode)
            {
                case TPubPlotMode.ptmA:
                    gs = LangV2.CommonRs.C_Current;
                    S = gs + PubTypes.PutReplaceDWCaption("([A])", "");
                    FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
                    break;
                case TPubPlotMode.ptmV:
                    gs = LangV2.CommonRs.C_Voltage;
                    S = gs + PubTypes.PutReplaceDWCaption("([V])", "");
                    this.FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
                    break;
                case TPubPlotMode.ptmP:
                    gs = LangV2.CommonRs.C_Power;
                    S = gs + PubTypes.PutReplaceDWCaption("([W])", "");
                    FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
                    break;
                case TPubPlotMode.ptmR:
                    gs = LangV2.CommonRs.C_Res;
                    S = gs + PubTypes.PutReplaceDWCaption("([R])", "");
                    FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
                    break;
                case TPubPlotMode.ptmT:
                    gs = LangV2.CommonRs.C_TEMP_WD;
                    S = gs + PubTypes.PutReplaceDWCaption("([TEMP])", "");
                    FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
                    break;
            }
            // Voltage gets colour code 1 for both title and curve; every other mode gets code 5.
            if (PlotMode == TPubPlotMode.ptmV)
            {
                FPlotCtrl.Core.PutYTitleColor(FYID_A, 1);
                this.FPlotCtrl.Core.PutChlColor(FYID_A, 1);
            }
            else
            {
                FPlotCtrl.Core.PutYTitleColor(FYID_A, 5);
                this.FPlotCtrl.Core.PutChlColor(FYID_A, 5);
            }

            FPlotCtrl.Core.PutYVisible(FYID_B, 0);
            // The axis ends up at -1..100, because InitPlotYRange subtracts 1 from the minimum.
            InitPlotYRange(0, 100);

            System.DateTime A;
            System.DateTime B;

            A = System.DateTime.Now;
            B = A.AddSeconds(60);
            // 60-second window starting now, expressed as OLE dates.
            this.FPlotCtrl.Core.UpdateXRange(A.ToOADate(), B.ToOADate());

            this.FPlotCtrl.Core.InitShow();
            this.FPlotCtrl.Core.ClearData();
        }

        public void BeginUpdate()
        {
            FPlotCtrl.Core.BeginMyUpdate();
        }

        public void EndUpdate()
        {
            FPlotCtrl.Core.EndMyUpdate();
        }
        #endregion

        #region 数据操作
        public void ClearData()
        {
            this.FPlotCtrl.Core.ClearData();
        }

        /// <summary>
        /// Converts to an OLE date and delegates, so both overloads share the range tracking.
        /// </summary>
        public void AddData(System.DateTime ASystime, double AValue)
        {
            double X;

            X = ASystime.ToOADate();
            AddData(X, AValue);
        }

        /// <summary>
        /// ASystime must already be an OLE date. The first value after a clear seeds min and max,
        /// and later values widen them. Example: 40, 25 and 60 give min 25 and max 60.
        /// </summary>
        public void AddData(double ASystime, double AValue)
        {
            this.FPlotCtrl.Core.AddLine(FYID_A, ASystime, AValue);

            if (FDataYMax == -99)
            {
                FDataYMax = AValue;
            }
            if (FDataYMin == -99)
            {
                FDataYMin = AValue;
            }
            if (AValue > FDataYMax)
            {
                FDataYMax = AValue;
            }
            if (AValue < FDataYMin)
            {
                FDataYMin = AValue;
            }
        }

        public void InitPlotYRange(double AMin, double AMax)
        {
            FPlotCtrl.Core.UpdateYRange(FYID_A, AMin - 1, AMax);
            this.FPlotCtrl.Core.DoLineLayout();
        }

        public void UpdateFX_ClearRange()
        {
            FDataYMin = -99;
            FDataYMax = -99;
        }

        /// <summary>
        /// The lower bound is min minus 1, and the upper bound is max floored at 10. Example:
        /// values 20 to 80 give 19..80, and values 2 to 6 give 1..10. With no point since a clear,
        /// the range is -100..10.
        /// </summary>
        public void UpdateFX_YRange()
        {
            double YMax;

            YMax = FDataYMax;
            if (YMax < 10) YMax = 10;
            FPlotCtrl.Core.UpdateYRange(FYID_A, FDataYMin - 1, YMax);

            this.FPlotCtrl.Core.DoLineLayout();
        }

        public void UpdateFX_XRange(System.DateTime AMin, System.DateTime AMax)
        {
            this.FPlotCtrl.Core.UpdateXRange(AMin.ToOADate(), AMax.ToOADate());
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the name, scaling mode and default size; InitObj adds the plot surface after
        /// this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FramePlotTimeB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FramePlotTime";
            this.Size = new System.Drawing.Size(568, 458);
            this.ResumeLayout(false);
        }
    }
}
