/*
 * A WinForms user control that draws voltage, current, power and load values against time on one
 * plot. The plot control is built on `pnlPlot` in the constructor, and `InitStyle` then sets up
 * the four Y axes and a 60-second time window. Callers feed points through `AddLineV`/`A`/`P`/`R`.
 * Those calls also record a running min and max per series, which `UpdateFX_YRange` later applies
 * to the axes. The radio buttons choose which Y axis is shown, and the popup menu toggles zoom,
 * cursor and the cursor's target axis.
 */
using System;
using System.Windows.Forms;

namespace N61100.Plot {
	public partial class FrameMPlotA : UserControl {
		private CPub.Plot.TPubPlotOCX FPlotCtrl;
		/// <summary>
		/// These IDs index the plot's Y axes and the `FDataYMin`/`FDataYMax` slots; A, P and R
		/// match the radio buttons' `Tag` values "1", "2" and "3".
		/// </summary>
		private int FYID_A = 1;
		private int FYID_P = 2;
		private int FYID_R = 3;
		private int FYID_V = 0;
		/// <summary>
		/// The axis last chosen by the radio buttons; the second cursor menu item moves the cursor
		/// to it.
		/// </summary>
		private int FSelectedYID_R;
		private System.Collections.Generic.List<Control> FBtnPltChooseList;

		public FrameMPlotA() {
			InitializeComponent();

			// The plot control must exist and be attached to `pnlPlot` before `InitStyle`, which
			// calls into its `Core`.
			FPlotCtrl = new CPub.Plot.TPubPlotOCX();
			FPlotCtrl.InitObj(pnlPlot);
			InitStyle();

			FBtnPltChooseList = new System.Collections.Generic.List<Control>();
			rbPltA.CheckedChanged += rbPltA_CheckedChanged;
			rbPltP.CheckedChanged += rbPltA_CheckedChanged;
			rbPltR.CheckedChanged += rbPltA_CheckedChanged;
			FBtnPltChooseList.Add(rbPltA);
			FBtnPltChooseList.Add(rbPltP);
			FBtnPltChooseList.Add(rbPltR);

			// The handlers are attached before this line, so this initial check runs
			// `PutChoosePlotInt(1)` and makes current the starting axis.
			rbPltA.Checked = true;
			FPlotCtrl.Core.OnPopupMenu += OnPopupMenu;

			mID_Refrash.Click += mID_Refrash_Click;
			mID_EnabledZoom.Click += mID_EnabledZoom_Click;
			mID_EnabledCursor.Click += mID_EnabledCursor_Click;
			mID_CursorY1.Click += mID_CursorIndex1_Click;
			mID_CursorY2.Click += mID_CursorIndex2_Click;

			// The cursor target items stay hidden until the cursor is enabled from the menu.
			VisibleCursorIndex(false);
		}

		private void InitStyle() {
			FPlotCtrl.Core.PutPlotMode(2);

			int LYID;
			string LS3, LS4;


			LYID = FYID_V;
			LS4 = CPub.LangV2.CommonRs.C_Voltage; 		     // "电压";
			LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([V])", "");
			FPlotCtrl.Core.PutYStyle(LYID, LS3, LS4);
			FPlotCtrl.Core.UpdateYRange(LYID, 0, 50);

			LYID = FYID_A;
			LS4 = CPub.LangV2.CommonRs.C_Current; 				// "电流";
			LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([A])", "");
			FPlotCtrl.Core.PutYStyle(LYID, LS3, LS4);
			FPlotCtrl.Core.UpdateYRange(LYID, 0, 10);

			LYID = FYID_P;
			LS4 = CPub.LangV2.CommonRs.C_Power; 				// "功率";
			LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([W])", "");
			FPlotCtrl.Core.PutYStyle(LYID, LS3, LS4);
			FPlotCtrl.Core.UpdateYRange(LYID, 0, 10);

			LYID = FYID_R;
			LS4 = CPub.LangV2.CommonRs.C_Res; 						// "负载";
			LS3 = LS4 + FenveDor.PubTypes.PutReplaceDWCaption("([R])", "");
			FPlotCtrl.Core.PutYStyle(LYID, LS3, LS4);
			FPlotCtrl.Core.UpdateYRange(LYID, 0, 10);

			// Six slots are allocated but only indices 0 to 3 are used. They start at 0 until
			// `UpdateFX_ClearRange` marks them empty with -99.
			FDataYMin = new double[6];
			FDataYMax = new double[6];

			LS3 = CPub.LangV2.CommonRs.C_Time; 						// '时间';
			FPlotCtrl.Core.PutXTitle(LS3);

			DateTime LBegin, LEnd;
			LBegin = DateTime.Now;
			LEnd = LBegin.AddSeconds(60);
			// The X axis is in OLE Automation dates, so every time value passed to the plot goes
			// through `ToOADate`.
			FPlotCtrl.Core.UpdateXRange(LBegin.ToOADate(), LEnd.ToOADate());

			FPlotCtrl.Core.DoLineLayout();

			FPlotCtrl.Core.InitShow();
			FPlotCtrl.Core.ClearData();

		} 

		public CPub.Plot.TPubPlotOCX PlotCtrl { get { return FPlotCtrl;} }
		/// <summary>
		/// Shared by all three radio buttons; the axis ID comes from the sender's `Tag` string.
		/// </summary>
		private void rbPltA_CheckedChanged(object sender, EventArgs e) {
			var LYID = Convert.ToInt32((sender as Control).Tag);
			PutChoosePlotInt(LYID);
		}

		public void PutChoosePlotInt(int AYID) {
			FPlotCtrl.Core.PutYVisible(AYID, 1);
			FSelectedYID_R = AYID;
			// The cursor stays on the axis last picked from the menu, and `FCursorY` defaults to 0
			// (voltage). Changing the shown axis does not move it.
			PutCursorIndex(FCursorY);

		}
		private void PutCursorIndex(int AYID) {
			FPlotCtrl.Core.PutCursorIndex(AYID);
		}


		public void ClearData() {
			FPlotCtrl.Core.ClearData();
		}

		public void BeginUpdate() {
			FPlotCtrl.Core.BeginMyUpdate();
		}

		public void EndUpdate() {
			FPlotCtrl.Core.EndMyUpdate();
		}

		/// <summary>
		/// Stores the point and widens that series' running range. A slot holding -99 counts as
		/// empty and takes the first value as both min and max.
		/// </summary>
		private void AddLine(int AYID, DateTime ASystime, double AValue) {
			double LTime = ASystime.ToOADate();
			FPlotCtrl.Core.AddLine(AYID, LTime, AValue);

			if (FDataYMax[AYID] == -99) {
				FDataYMax[AYID] = AValue;
			}
			if (FDataYMin[AYID] == -99) {
				FDataYMin[AYID] = AValue;
			}

			if (AValue > FDataYMax[AYID]) {
				FDataYMax[AYID] = AValue;
			}
			if (AValue < FDataYMin[AYID]) {
				FDataYMin[AYID] = AValue;
			}
		}

		public void AddLineV(DateTime ASystime, double AValue) { AddLine(FYID_V, ASystime, AValue); }

		public void AddLineA(DateTime ASystime, double AValue) { AddLine(FYID_A, ASystime, AValue); }

		public void AddLineP(DateTime ASystime, double AValue) { AddLine(FYID_P, ASystime, AValue); }

		public void AddLineR(DateTime ASystime, double AValue) { AddLine(FYID_R, ASystime, AValue); }

		double[] FDataYMin;
		double[] FDataYMax;

		/// <summary>
		/// Call this before a new batch of points, so the min and max come from fresh data and not
		/// from the zeros set in `InitStyle`.
		/// </summary>
		public void UpdateFX_ClearRange() {
			for ( int i = 0; i < FDataYMin.Length; i++) {
				FDataYMin[i] = -99;
			}
			for (int i = 0; i < FDataYMax.Length; i++) {
				FDataYMax[i] = -99;
			}
		}

		public void UpdateFX_YRange() {
			UpdateFX_YRange(FYID_V);
			UpdateFX_YRange(FYID_A);
			UpdateFX_YRange(FYID_P);
			UpdateFX_YRange(FYID_R);

			FPlotCtrl.Core.DoLineLayout();
		}

		/// <summary>
		/// Sets the axis to run from 1 below the recorded minimum up to the maximum, with the top
		/// never below 10. For example, values 3 to 7 give a range of 2 to 10.
		/// </summary>
		private void UpdateFX_YRange(int AYID) {
			double LMax = FDataYMax[AYID];
			if (LMax < 10) {
				LMax = 10;
			}

			FPlotCtrl.Core.UpdateYRange(AYID, FDataYMin[AYID] - 1, LMax);
		}

		public void UpdateFX_XRange(DateTime AMin, DateTime AMax) {
			FPlotCtrl.Core.UpdateXRange(AMin.ToOADate(), AMax.ToOADate());
		}
		private void OnPopupMenu(object sender, System.EventArgs e) {
			pmPlot.Show(Control.MousePosition);
		}

		/// <summary>
		/// Besides refreshing the plot, this unchecks the cursor menu item and hides its target
		/// items.
		/// </summary>
		private void mID_Refrash_Click(object sender, EventArgs e) {
			FPlotCtrl.Core.PutRefresh();

			mID_EnabledCursor.Checked = false;
			VisibleCursorIndex(false);
		}

		/// <summary>
		/// Flips the menu check and passes the new state to the plot as an integer flag.
		/// </summary>
		private void mID_EnabledZoom_Click(object sender, EventArgs e) {
			ToolStripMenuItem LItem = sender as ToolStripMenuItem;
			LItem.Checked = !LItem.Checked;

			FPlotCtrl.Core.EnabledZoom = FenveDor.PublicSys.MyBoolToInt(LItem.Checked);
		}

		private void mID_EnabledCursor_Click(object sender, EventArgs e) {
			ToolStripMenuItem LItem = sender as ToolStripMenuItem;
			LItem.Checked = !LItem.Checked;

			FPlotCtrl.Core.EnabledCursor = FenveDor.PublicSys.MyBoolToInt(LItem.Checked);

			VisibleCursorIndex(LItem.Checked);


		}

		private void VisibleCursorIndex(bool AValue) {
			mss_Cursor.Visible = AValue;
			mID_CursorY1.Visible = AValue;
			mID_CursorY2.Visible = AValue;

		}

		private int FCursorY;

		private void mID_CursorIndex1_Click(object sender, EventArgs e) {
			PutCursorIndex(FYID_V);
			FCursorY = FYID_V;

		}

		private void mID_CursorIndex2_Click(object sender, EventArgs e) {
			// Moves the cursor to whichever axis the radio buttons last selected.
			PutCursorIndex(FSelectedYID_R);
			FCursorY = FSelectedYID_R;
		}
	}
}
