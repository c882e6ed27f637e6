/*
 * Plots voltage and one chosen curve (current, power or resistance) against time. The constructor
 * places a TPubPlotOCX in pnlPlot, sets up four Y axes and a 60-second time window, then wires the
 * three radio buttons to PutChoosePlotInt. Each button's Tag gives its axis ID. Callers add
 * samples through AddLineV, AddLineA and AddLineP, between BeginUpdate and EndUpdate. A context
 * menu opened from the plot toggles zoom and cursor mode and picks the axis the cursor follows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using LangV2 = CPub.LangV2;
using CPub.Plot;
using FenveDor;

namespace N8352.Plot
{
    public class FrameMPlotA : UserControl
    {
        private CPub.Plot.TPubPlotOCX FPlotCtrl;
        /// <summary>
        /// Axis IDs must match the radio-button Tags "1", "2" and "3".
        /// </summary>
        private int FYID_A = 1;
        private int FYID_P = 2;
        private int FYID_R = 3;
        /// <summary>
        /// The voltage axis keeps ID 0, apart from the IDs 1 to 3 chosen by the radio buttons.
        /// </summary>
        private int FYID_V;
        /// <summary>
        /// Last axis picked with the radio buttons; the second cursor menu item moves the cursor to
        /// it.
        /// </summary>
        private int FSelectedYID_R;
        private System.Collections.Generic.List<System.Windows.Forms.Control> FBtnPltChooseList;
        /// <summary>
        /// Axis the cursor follows, starting at 0 (voltage); it is applied again on every curve
        /// choice.
        /// </summary>
        private int FCursorY;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPlot;
        private System.Windows.Forms.Panel pnlBtn;
        private System.Windows.Forms.RadioButton rbPltR;
        private System.Windows.Forms.RadioButton rbPltP;
        private System.Windows.Forms.RadioButton rbPltA;
        private System.Windows.Forms.ContextMenuStrip pmPlot;
        private System.Windows.Forms.ToolStripMenuItem mID_Refrash;
        private System.Windows.Forms.ToolStripMenuItem mID_EnabledZoom;
        private System.Windows.Forms.ToolStripMenuItem mID_EnabledCursor;
        private System.Windows.Forms.ToolStripSeparator mss_Cursor;
        private System.Windows.Forms.ToolStripMenuItem mID_CursorY1;
        private System.Windows.Forms.ToolStripMenuItem mID_CursorY2;

        public FrameMPlotA()
        {
            InitializeComponent();

            this.FPlotCtrl = new CPub.Plot.TPubPlotOCX();
            // The plot is built and set up before any handler is attached, because checking rbPltA
            // below already calls into FPlotCtrl.
            FPlotCtrl.InitObj(this.pnlPlot);
            InitPlot();

            FBtnPltChooseList = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            this.rbPltA.CheckedChanged += new System.EventHandler(this.rbPltA_CheckedChanged);
            this.rbPltP.CheckedChanged += new System.EventHandler(this.rbPltA_CheckedChanged);
            this.rbPltR.CheckedChanged += new System.EventHandler(this.rbPltA_CheckedChanged);

            FBtnPltChooseList.Add(this.rbPltA);
            FBtnPltChooseList.Add(this.rbPltP);
            FBtnPltChooseList.Add(this.rbPltR);

            // Checked is set after the handlers are attached, so the current axis (ID 1) is chosen
            // through the same path as a click.
            this.rbPltA.Checked = true;

            this.FPlotCtrl.Core.OnPopupMenu += this.OnPopupMenu;

            mID_Refrash.Click += this.mID_Refrash_Click;
            mID_EnabledZoom.Click += this.mID_EnabledZoom_Click;
            mID_EnabledCursor.Click += this.mID_EnabledCursor_Click;
            mID_CursorY1.Click += this.mID_CursorIndex1_Click;
            mID_CursorY2.Click += this.mID_CursorIndex2_Click;
            // The cursor axis items stay hidden until cursor mode is turned on from the menu.
            VisibleCursorIndex(false);
        }

        #region 示波器初始化
        private void InitPlot()
        {
            this.FPlotCtrl.Core.PutPlotMode(2);

            string gs;
            string S;
            gs = LangV2.CommonRs.C_Voltage;
            // The axis title is the localized name plus the caption PutReplaceDWCaption makes from
            // "([V])"; the short name gs is passed as well.
            S = gs + PubTypes.PutReplaceDWCaption("([V])", "");
            FPlotCtrl.Core.PutYStyle(FYID_V, S, gs);
            // Starting ranges: voltage 0 to 50, current, power and resistance 0 to 10 each.
            FPlotCtrl.Core.UpdateYRange(FYID_V, 0, 50);

            gs = LangV2.CommonRs.C_Current;
            S = gs + PubTypes.PutReplaceDWCaption("([A])", "");
            FPlotCtrl.Core.PutYStyle(FYID_A, S, gs);
            FPlotCtrl.Core.UpdateYRange(FYID_A, 0, 10);

            gs = LangV2.CommonRs.C_Power;
            S = gs + PubTypes.PutReplaceDWCaption("([W])", "");
            FPlotCtrl.Core.PutYStyle(FYID_P, S, gs);
            FPlotCtrl.Core.UpdateYRange(FYID_P, 0, 10);

            gs = LangV2.CommonRs.C_Res;
            S = gs + PubTypes.PutReplaceDWCaption("([R])", "");
            FPlotCtrl.Core.PutYStyle(FYID_R, S, gs);
            FPlotCtrl.Core.UpdateYRange(FYID_R, 0, 10);

            S = LangV2.CommonRs.C_Time;
            FPlotCtrl.Core.PutXTitle(S);

            System.DateTime A;
            System.DateTime B;

            // X values are OLE Automation dates, the same unit AddLine uses for sample times, so
            // the first window runs from now to 60 seconds later.
            A = DateTime.Now;
            B = A.AddSeconds(60);
            FPlotCtrl.Core.UpdateXRange(A.ToOADate(), B.ToOADate());

            this.FPlotCtrl.Core.DoLineLayout();
            this.FPlotCtrl.Core.InitShow();
            this.FPlotCtrl.Core.ClearData();
        }
        #endregion

        #region 曲线选择
        private void rbPltA_CheckedChanged(object sender, EventArgs e)
        {
            int index;

            // The Tag strings "1", "2" and "3" become the axis IDs FYID_A, FYID_P and FYID_R.
            index = Convert.ToInt32((sender as Control).Tag);
            PutChoosePlotInt(index);
        }

        public void PutChoosePlotInt(int AYID)
        {
            // The second argument 1 sets the axis as visible.
            this.FPlotCtrl.Core.PutYVisible(AYID, 1);

            FSelectedYID_R = AYID;
            // The saved cursor axis is applied again so the cursor keeps its axis after the curve
            // changes.
            PutCursorIndex(FCursorY);
        }

        private void PutCursorIndex(int AYID)
        {
            FPlotCtrl.Core.PutCursorIndex(AYID);
        }
        #endregion

        #region 数据操作
        public void ClearData()
        {
            this.FPlotCtrl.Core.ClearData();
        }

        /// <summary>
        /// Pairs with EndUpdate; callers place a batch of AddLineV/A/P calls between the two.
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
            // Sample times become OLE Automation dates to match the X range set in InitPlot.
            this.FPlotCtrl.Core.AddLine(AYID, ASystime.ToOADate(), AValue);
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
        #endregion

        #region 菜单操作
        private void OnPopupMenu(object sender, System.EventArgs e)
        {
            // The menu opens at the mouse position on screen.
            this.pmPlot.Show(Control.MousePosition);
        }

        private void mID_Refrash_Click(object sender, EventArgs e)
        {
            // Refresh also unchecks the cursor menu item and hides the cursor axis items.
            this.FPlotCtrl.Core.PutRefresh();
            mID_EnabledCursor.Checked = false;
            VisibleCursorIndex(false);
        }

        private void mID_EnabledZoom_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ms;

            ms = sender as ToolStripMenuItem;
            // The item toggles its own check, and the plot gets it as an int from MyBoolToInt.
            ms.Checked = !ms.Checked;
            this.FPlotCtrl.Core.EnabledZoom = PublicSys.MyBoolToInt(ms.Checked);
        }

        private void mID_EnabledCursor_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem ms;

            ms = sender as ToolStripMenuItem;
            ms.Checked = !ms.Checked;
            this.FPlotCtrl.Core.EnabledCursor = PublicSys.MyBoolToInt(ms.Checked);
            // The cursor axis items are shown only while cursor mode is checked.
            VisibleCursorIndex(ms.Checked);
        }

        private void VisibleCursorIndex(bool AValue)
        {
            mss_Cursor.Visible = AValue;
            mID_CursorY1.Visible = AValue;
            mID_CursorY2.Visible = AValue;
        }

        private void mID_CursorIndex1_Click(object sender, EventArgs e)
        {
            // Item 1 puts the cursor on voltage and remembers that, so a later curve choice keeps
            // it there.
            PutCursorIndex(FYID_V);
            FCursorY = FYID_V;
        }

        private void mID_CursorIndex2_Click(object sender, EventArgs e)
        {
            // Item 2 follows the curve last picked with the radio buttons.
            PutCursorIndex(FSelectedYID_R);
            FCursorY = FSelectedYID_R;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // pmPlot was created in the components container, so the context menu is disposed
                // here as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the control's resources; the Tags set here are the axis IDs
        /// read in rbPltA_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMPlotA));
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.pmPlot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_Refrash = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_EnabledZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_EnabledCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.mss_Cursor = new System.Windows.Forms.ToolStripSeparator();
            this.mID_CursorY1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_CursorY2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rbPltR = new System.Windows.Forms.RadioButton();
            this.rbPltP = new System.Windows.Forms.RadioButton();
            this.rbPltA = new System.Windows.Forms.RadioButton();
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
            this.pnlBtn.BackColor = System.Drawing.Color.Black;
            this.pnlBtn.ContextMenuStrip = this.pmPlot;
            this.pnlBtn.Controls.Add(this.rbPltR);
            this.pnlBtn.Controls.Add(this.rbPltP);
            this.pnlBtn.Controls.Add(this.rbPltA);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // pmPlot
            // 
            this.pmPlot.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            // FrameMPlotA
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlPlot);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FrameMPlotA";
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            this.pmPlot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
