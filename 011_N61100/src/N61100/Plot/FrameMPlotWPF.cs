/*
 * Hosts a WPF chart inside a WinForms control through `elementHost1` and plots voltage, current,
 * power and load against time. The constructor only creates the chart and places it in the host.
 * `InitShow` must then be called to build the axes, attach the radio button handlers and select
 * the current axis. Points are added through `AddLineV`/`A`/`P`/`R`, and the chart rescales that
 * series' Y axis after each point unless `EnabledAddLineUpdateYRange` is turned off.
 */
using System;
using System.Windows.Forms;

namespace N61100.Plot {
	public partial class FrameMPlotWPF : UserControl {
        private SymeRel.NChart.FrameSciChart FCore;

		private int FYID_A = 1;
		private int FYID_P = 2;
		private int FYID_R = 3;
		private int FYID_V = 0;
        private int FSelectedYID_R;
        private System.Collections.Generic.List<Control> FBtnPltChooseList;

        /// <summary>
        /// When true, every added point makes the chart refit that series' Y range. Setting it
        /// false skips the refit on each point.
        /// </summary>
        public bool EnabledAddLineUpdateYRange { get; set; } = true;

        public FrameMPlotWPF() {
			InitializeComponent();

            FCore = new SymeRel.NChart.FrameSciChart(); ;
            elementHost1.Child = FCore;
        }

		public void InitShow() {
            InitStyle();

            FBtnPltChooseList = new System.Collections.Generic.List<Control>();
			rbPltA.CheckedChanged += rbPltA_CheckedChanged;
			rbPltP.CheckedChanged += rbPltA_CheckedChanged;
			rbPltR.CheckedChanged += rbPltA_CheckedChanged;
			FBtnPltChooseList.Add(rbPltA);
			FBtnPltChooseList.Add(rbPltP);
			FBtnPltChooseList.Add(rbPltR);

			// The handlers are attached just above, so this check runs `PutChoosePlotInt(1)` and
			// makes current the starting axis.
			rbPltA.Checked = true;
		}


        private void InitStyle() {
            // The chart must be created before any axis style, range or title is set on it.
            FCore.CreateChart(false);

            string LS3, LS4;
            int LYID;

            LYID = FYID_V;
            LS4 = CPub.LangV2.CommonRs.C_Voltage;           // "电压";
            LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([V])", "");
            FCore.PutYStyle(LYID, LS3, LS4);
            FCore.UpdateYRange(LYID, 0, 50);

            LYID = FYID_A;
            LS4 = CPub.LangV2.CommonRs.C_Current;                // "电流";
            LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([A])", "");
            FCore.PutYStyle(LYID, LS3, LS4);
            FCore.UpdateYRange(LYID, 0, 10);

            LYID = FYID_P;
            LS4 = CPub.LangV2.CommonRs.C_Power;                 // "功率";
            LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([W])", "");
            FCore.PutYStyle(LYID, LS3, LS4);
            FCore.UpdateYRange(LYID, 0, 10);

            LYID = FYID_R;
            LS4 = CPub.LangV2.CommonRs.C_Res;                       // "负载";
            LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([R])", "");
            FCore.PutYStyle(LYID, LS3, LS4);
            FCore.UpdateYRange(LYID, 0, 10);

            LS3 = CPub.LangV2.CommonRs.C_Time;                      // '时间';
            FCore.PutXTitle(LS3);

            DateTime LBegin, LEnd;
            LBegin = DateTime.Now;
            LEnd = LBegin.AddSeconds(60);
            // Unlike the OCX plot, this chart takes `DateTime` values directly, with no OLE
            // Automation date conversion.
            FCore.UpdateXRange(LBegin , LEnd);

            FCore.InitShow();
            FCore.ClearData();

        }
        private void rbPltA_CheckedChanged(object sender, EventArgs e) {
			// The radio button's `Tag` ("1", "2" or "3") is the Y axis ID.
			var LYID = Convert.ToInt32((sender as Control).Tag);
			PutChoosePlotInt(LYID);
		}

		public void PutChoosePlotInt(int AYID) {
            FCore.PutYVisible(AYID, 1);
            FSelectedYID_R = AYID;
            PutCursorIndex(AYID);

		}
		private void PutCursorIndex(int AYID) {
		}


		public void ClearData() {
            FCore.ClearData();
		}

		public void BeginUpdate() {
            FCore.BeginMyUpdate();
		}

		public void EndUpdate() {
            FCore.EndMyUpdate();
		}

		/// <summary>
		/// Unlike `FrameMPlotA`, no min and max are kept here; range fitting is left to the chart's
		/// own `UpdateYRange(AYID)`.
		/// </summary>
		private void AddLine(int AYID, DateTime ASystime, double AValue) {
            FCore.AddLine(AYID, ASystime, AValue);

            if (EnabledAddLineUpdateYRange) {
                FCore.UpdateYRange(AYID);
            }

		}

		public void AddLineV(DateTime ASystime, double AValue) { AddLine(FYID_V, ASystime, AValue); }

		public void AddLineA(DateTime ASystime, double AValue) { AddLine(FYID_A, ASystime, AValue); }

		public void AddLineP(DateTime ASystime, double AValue) { AddLine(FYID_P, ASystime, AValue); }

		public void AddLineR(DateTime ASystime, double AValue) { AddLine(FYID_R, ASystime, AValue);}

    }
}
