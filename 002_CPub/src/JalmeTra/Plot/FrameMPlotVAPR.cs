/*
 * Wraps a TPubPlotOCX chart hosted in pnlPlot that plots voltage, current, power and R samples
 * against wall-clock time, each on its own Y axis (ids 0 to 3). Callers push samples through the
 * AddLine* methods, which also track each axis's data min and max. Calling UpdateFX_YRange then
 * rescales the axes from those extremes. The radio buttons choose which of the A, P or R axes is
 * made visible, with their Tag as the axis id. The chart's popup event opens pmPlot, whose items
 * toggle zoom and cursor mode and pick the axis the cursor follows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub.Plot;

namespace JalmeTra.Plot
{
    public partial class FrameMPlotVAPR : UserControl
    {
        private TPubPlotOCX FPlotCtrl;
        /// <summary>
        /// Axis ids passed to the chart core. They also index FDataYMin and FDataYMax.
        /// </summary>
        private int FYID_V = 0;
        private int FYID_A = 1;
        private int FYID_P = 2;
        private int FYID_R = 3;
        /// <summary>
        /// Axis last chosen by the radio buttons. The second cursor menu item uses it.
        /// </summary>
        private int FSelectedYID_R;

        private List<Control> FBtnPltChooseList;
        private double[] FDataYMin;
        private double[] FDataYMax;
        /// <summary>
        /// Axis the cursor is attached to. It starts at 0 (the V axis) and is re-applied each time
        /// the visible axis changes.
        /// </summary>
        private int FCursorY;

        public FrameMPlotVAPR()
        {
            InitializeComponent();
            FPlotCtrl = new TPubPlotOCX();
            FPlotCtrl.InitObj(pnlPlot);
            // The captions must be set before InitPlot, which formats them into the axis titles,
            // for example "(V)" style.
            VDW = FenveDor.PubTypes.PutReplaceDWCaption("[V]", "");
            ADW = FenveDor.PubTypes.PutReplaceDWCaption("[A]", "");
            PDW = FenveDor.PubTypes.PutReplaceDWCaption("[W]", "");
            RDW = FenveDor.PubTypes.PutReplaceDWCaption("[R]", "");
            InitPlot();

            FBtnPltChooseList = new System.Collections.Generic.List<Control>();
            rbPltA.CheckedChanged += new EventHandler(rbPltA_CheckedChanged);
            rbPltP.CheckedChanged += new EventHandler(rbPltA_CheckedChanged);
            rbPltR.CheckedChanged += new EventHandler(rbPltA_CheckedChanged);
            FBtnPltChooseList.Add(rbPltA);
            FBtnPltChooseList.Add(rbPltP);
            FBtnPltChooseList.Add(rbPltR);
            // The handlers are already attached, so this fires rbPltA_CheckedChanged and makes
            // axis 1 (A) visible at startup.
            rbPltA.Checked = true;
            FPlotCtrl.Core.OnPopupMenu += OnPopupMenu;
            mID_Refrash.Click += new EventHandler(mID_Refrash_Click);
            mID_EnabledZoom.Click += new EventHandler(mID_EnabledZoom_Click);
            mID_EnabledCursor.Click += new EventHandler(mID_EnabledCursor_Click);
            mID_CursorY1.Click += new EventHandler(mID_CursorIndex1_Click);
            mID_CursorY2.Click += new EventHandler(mID_CursorIndex2_Click);
            // Cursor-axis items stay hidden until cursor mode is switched on from the menu.
            VisibleCursorIndex(false);
        }

        public bool VisibleChkA
        {
            get { return rbPltA.Visible; }
            set { rbPltA.Visible = value; }
        }
        public bool VisibleChkP
        {
            get { return rbPltP.Visible; }
            set { rbPltP.Visible = value; }
        }
        

        public bool VisibleChkR
        {
            get { return rbPltR.Visible; }
            set { rbPltR.Visible = value; }
        }

        public string VDW { get; set; }
        public string ADW { get; set; }
        public string PDW { get; set; }
        public string RDW { get; set; }


        private void InitPlot()
        {
            FPlotCtrl.Core.PutPlotMode(2);
            FPlotCtrl.PutYStyleV(FYID_V, String.Format("({0})", VDW));
            // Initial ranges: 0 to 50 for V and 0 to 10 for the rest. UpdateFX_YRange replaces
            // them once data exists.
            FPlotCtrl.Core.UpdateYRange(FYID_V, 0, 50);
            FPlotCtrl.PutYStyleA(FYID_A, String.Format("({0})", ADW));
            FPlotCtrl.Core.UpdateYRange(FYID_A, 0, 10);
            FPlotCtrl.PutYStyleP(FYID_P, String.Format("({0})", PDW));
            FPlotCtrl.Core.UpdateYRange(FYID_P, 0, 10);
            FPlotCtrl.PutYStyleR(FYID_R, String.Format("({0})", RDW));
            FPlotCtrl.Core.UpdateYRange(FYID_R, 0, 10);
            // Six slots, although only ids 0 to 3 are used by this control.
            FDataYMin = new double[6];
            FDataYMax = new double[6];
            FPlotCtrl.PutXTitleTime();
            System.DateTime xMin = System.DateTime.Now;
            // The X axis starts as a 60-second window from now. It is in OLE Automation date
            // units, the same units AddLine uses for X.
            System.DateTime xMax = xMin.AddSeconds(60);
            FPlotCtrl.Core.UpdateXRange(xMin.ToOADate(), xMax.ToOADate());
            FPlotCtrl.Core.DoLineLayout();
            FPlotCtrl.Core.InitShow();
            FPlotCtrl.Core.ClearData();
        }

        public TPubPlotOCX PlotCtrl { get { return FPlotCtrl; } }

        private void rbPltA_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds the axis id as a string: "1" for A, "2" for P, "3" for R.
            int vVal = System.Convert.ToInt32((sender as Control).Tag);
            PutChoosePlotInt(vVal);
        }

        public void PutChoosePlotInt(int AYID)
        {
            FPlotCtrl.Core.PutYVisible(AYID, 1);
            FSelectedYID_R = AYID;
            // Keeps the cursor on its remembered axis after the visible axis changes.
            PutCursorIndex(FCursorY);
        }

        private void PutCursorIndex(int AYID)
        {
            FPlotCtrl.Core.PutCursorIndex(AYID);
        }

        public void ClearData()
        {
            FPlotCtrl.Core.ClearData();
        }

        /// <summary>
        /// Pair with EndUpdate around a batch of AddLine calls.
        /// </summary>
        public void BeginUpdate()
        {
            FPlotCtrl.Core.BeginMyUpdate();
        }

        public void EndUpdate()
        {
            FPlotCtrl.Core.EndMyUpdate();
        }



        private void AddLine(int AYID, System.DateTime ASystime, double AValue)
        {
            double xVal = ASystime.ToOADate();
            FPlotCtrl.Core.AddLine(AYID, xVal, AValue);
            //Range-Data
            if (FDataYMax[AYID] == -99.0) FDataYMax[AYID] = AValue;
            if (FDataYMin[AYID] == -99.0) FDataYMin[AYID] = AValue;
            if (AValue > FDataYMax[AYID]) FDataYMax[AYID] = AValue;
            if (AValue < FDataYMin[AYID]) FDataYMin[AYID] = AValue;
        }

        public void AddLineV(System.DateTime ASystime, double AValue)
        {
            AddLine(FYID_V, ASystime, AValue);
        }

        public void AddLineA(System.DateTime ASystime, double AValue)
        {
            AddLine(FYID_A, ASystime, AValue);
        }

        public void AddLineP(System.DateTime ASystime, double AValue)
        {
            AddLine(FYID_P, ASystime, AValue);
        }

        public void AddLineR(System.DateTime ASystime, double AValue)
        {
            AddLine(FYID_R, ASystime, AValue);
        }

        /// <summary>
        /// Resets the tracked extremes to the -99.0 "no data" marker. Call it before feeding a
        /// fresh batch so that old extremes don't widen the next range.
        /// </summary>
        public void UpdateFX_ClearRange()
        {
            for (int i = 0; i < FDataYMin.Length; i++)
            {
                FDataYMin[i] = -99.0;
            }

            for (int i = 0; i < FDataYMax.Length; i++)
            {
                FDataYMax[i] = -99.0;
            }
        }

        public void UpdateFX_YRange()
        {
            UpdateFX_YRange(FYID_V);
            UpdateFX_YRange(FYID_A);
            UpdateFX_YRange(FYID_P);
            UpdateFX_YRange(FYID_R);
            // Relayout is done once, after all four ranges are set.
            FPlotCtrl.Core.DoLineLayout();
        }

        private void UpdateFX_YRange(int AYID)
        {
            double vMax = FDataYMax[AYID];
            // The top is floored at 10 and the bottom is set 1 below the data minimum. Data from 3
            // to 7 gives 2 to 10, and data from 5 to 42 gives 4 to 42. An axis with no samples
            // since clearing gets -100 to 10.
            if (vMax < 10) vMax = 10;
            FPlotCtrl.Core.UpdateYRange(AYID, FDataYMin[AYID] - 1, vMax);
        }

        public void UpdateFX_XRange(System.DateTime AMin, System.DateTime AMax)
        {
            FPlotCtrl.Core.UpdateXRange(AMin.ToOADate(), AMax.ToOADate());
        }


        private void OnPopupMenu(object sender, EventArgs e)
        {
            // Shown at the screen mouse position, since the chart core only raises an event.
            pmPlot.Show(System.Windows.Forms.Control.MousePosition);
        }

        private void mID_Refrash_Click(object sender, EventArgs e)
        {
            FPlotCtrl.Core.PutRefresh();
            // Refresh unticks the cursor item and hides the cursor-axis choices. It does not
            // change the core's EnabledCursor value.
            mID_EnabledCursor.Checked = false;
            VisibleCursorIndex(false);
        }

        private void mID_EnabledZoom_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem vSender = sender as ToolStripMenuItem;
            vSender.Checked = !vSender.Checked;
            // The core takes the flag as an int, so the checked state is converted.
            FPlotCtrl.Core.EnabledZoom = FenveDor.PublicSys.MyBoolToInt(vSender.Checked);
        }

        private void mID_EnabledCursor_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem vSender = sender as ToolStripMenuItem;
            vSender.Checked = !vSender.Checked;
            FPlotCtrl.Core.EnabledCursor = FenveDor.PublicSys.MyBoolToInt(vSender.Checked);
            // The cursor-axis items are only offered while cursor mode is on.
            VisibleCursorIndex(vSender.Checked);
        }


        private void VisibleCursorIndex(bool AValue)
        {
            mss_Cursor.Visible = AValue;
            mID_CursorY1.Visible = AValue;
            mID_CursorY2.Visible = AValue;
        }

        private void mID_CursorIndex1_Click(object sender, EventArgs e)
        {
            // The first cursor item always binds the cursor to the V axis.
            PutCursorIndex(FYID_V);
            FCursorY = FYID_V;
        }

        private void mID_CursorIndex2_Click(object sender, EventArgs e)
        {
            // The second item follows whichever of A, P or R is currently selected, and FCursorY
            // remembers it for later axis switches.
            PutCursorIndex(FSelectedYID_R);
            FCursorY = FSelectedYID_R;
        }


    }
}
