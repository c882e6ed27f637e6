/*
 * Hosts a voltage and current plot in a user control. The constructor creates the plot wrapper and
 * binds it to this control, then callers set axis styles, Y ranges and show state before feeding
 * samples. Each sample becomes two points, one per Y axis, sharing an OLE Automation date as X.
 */
namespace N3410.DataFX
{
    #region

    using System;
    using System.Windows.Forms;
    using AxNorleBex;
    using CPub;
    using CPub.LangV2;
    using CPub.Plot;

    #endregion

    public partial class FrameFXPlotCHItem : UserControl
    {
        private TPubPlotOCX FPlotCtrl;
        /// <summary>
        /// Axis IDs: voltage uses 0 by default and current uses 1; every style, range and point
        /// call routes through these.
        /// </summary>
        private int FYID_V;
        private int FYID_A = 1;

        public FrameFXPlotCHItem()
        {
            this.InitializeComponent();

            this.FPlotCtrl = new TPubPlotOCX();
            this.FPlotCtrl.InitObj(this);
        }

        public AxNGI2021_VAPlotX Core => this.FPlotCtrl.Core;

        public void InitStyle()
        {
            this.FPlotCtrl.Core.PutPlotMode((int) TPlotMode.VA);
            this.FPlotCtrl.Core.PutLangID(TAppPublic.LangID);
            this.FPlotCtrl.Core.PutXTitle(CommonRs.C_Time);

            string S, S2;

            S2 = CommonRs.C_Voltage;
            // The title adds a unit suffix to the name, while the bare name goes in as the second
            // argument.
            S = S2 + TAppPublic.GetVDW(true);
            this.FPlotCtrl.Core.PutYStyle(this.FYID_V, S, S2);

            S2 = CommonRs.C_Current;
            S = S2 + TAppPublic.GetADW(true);
            this.FPlotCtrl.Core.PutYStyle(this.FYID_A, S, S2);
        }

        public int IsScroll
        {
            get => this.FPlotCtrl.Core.EnabledScroll;
            set => this.FPlotCtrl.Core.EnabledScroll = value;
        }

        public void InitPlotYRange(double AUMin, double AUMax, double AIMin, double AIMax)
        {
            this.FPlotCtrl.Core.UpdateYRange(this.FYID_V, AUMin, AUMax);
            // The current axis lower bound is one below the given minimum, so AIMin 0 plots from
            // -1.
            this.FPlotCtrl.Core.UpdateYRange(this.FYID_A, AIMin - 1, AIMax);

            this.FPlotCtrl.Core.DoLineLayout(); //must update
        }

        public void InitShow()
        {
            this.FPlotCtrl.Core.InitShow();
        }

        public void AddData(DateTime ASystime, double AV, double AA)
        {
            // Because X is an OADate in days, SetXAxisMinMax bounds must use the same units.
            var X = ASystime.ToOADate();

            this.FPlotCtrl.Core.AddLine(this.FYID_V, X, AV);
            this.FPlotCtrl.Core.AddLine(this.FYID_A, X, AA);
        }

        public void SetXAxisMinMax(double AMin, double AMax)
        {
            this.FPlotCtrl.Core.UpdateXRange(AMin, AMax);
        }
    }
}
