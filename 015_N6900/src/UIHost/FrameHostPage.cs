/*
 * A per-channel host page made of three child frames: measured-value text, a mode-function tab set
 * and a multi-line plot. InitShow must run before PutChl, DoRefrashData, UpdateConnectZT or
 * DoWMObject, because all of them dereference those frames. PutChl hands the channel to
 * THostPageOP and to every tab panel. DoRefrashData empties the channel's capture buffer into the
 * plot and updates the recording controls. The ON button calls the selected tab's hooks in a fixed
 * order before it starts the test.
 */
using System;
using System.Windows.Forms;

using FenveDor;
using CPub;

using N6900.APIInstrument;
using N6900.Host;
using N6900.Plot;

namespace N6900.UIHost
{
    internal partial class FrameHostPage : UserControl
    {
        private THostPageOP FOPMgr;

        private FrameHostDT FFraDT;          // 显示测量值
        private FrameMPlotA FFraPlot;        // 曲线
        private FrameHostMF FFraMF;          // 功能选项卡

        public FrameHostPage()
        {
            InitializeComponent();

            FOPMgr = new THostPageOP();

            // Stop sits exactly over Start, so PutVisibleRDBtn can switch between them in place.
            btnRDStop.Bounds = btnRDStart.Bounds;
            btnRDStop.Visible = false;
            pnlRDTime.Visible = false;

            // Designer code hooks up the recording buttons; these are hooked up here.
            btnON.Click += btnON_Click;
            btnOFF.Click += btnOFF_Click;
            btnShort.Click += btnShort_Click;

            btnProp1.Click += btnProp1_Click;
            btnProp2.Click += btnProp2_Click;
            btnPropOnther.Click += btnPropOnther_Click;
        }

        public void Free()
        {
        }

        public void InitShow()
        {
            // 显示数据
            FFraDT = new FrameHostDT();
            FFraDT.Parent = grpDisplayText;
            FFraDT.Dock = DockStyle.Fill;
            // The display and tab frames keep a back reference to this page; the plot frame gets
            // none.
            FFraDT.FOwner = this;

            // 功能菜单
            FFraMF = new FrameHostMF();
            FFraMF.Parent = pnlMF;
            FFraMF.Dock = DockStyle.Fill;
            FFraMF.FOwner = this;

            // 曲线
            FFraPlot = new FrameMPlotA();
            FFraPlot.Parent = pnlPlot;
            FFraPlot.Dock = DockStyle.Fill;

            // Runs last, after the tab frame is parented and docked.
            FFraMF.InitShow();
        }

        public TDevID DevID
        {
            get { return FOPMgr.SelectedChl.DevID; }
        }

        public void DoRefrashData()
        {
            // 显示数据
            FFraDT.ShowDisplay();

            // 显示曲线
            ShowPlot();

            // 显示录制时间
            ShowRD();
        }

        public void PutChl(TChlPage AChl)
        {
            // Every tab panel gets the channel so that its register wrappers have a HostChl to
            // use.
            FOPMgr.PutChl(AChl);
            for (int i = 0; i < FFraMF.FraMFList.Count; i++) {
                FFraMF.FraMFList[i].FraMF.Chl = AChl;
            }
        }

        public TChlPage Chl { get { return FOPMgr.SelectedChl; } }

        public void UpdateChl()
        {
        }

        /// <summary>
        /// 连接设备成功
        /// </summary>
        public void UpdateConnectZT(bool AbConnected)
        {
            // Only a successful connection does anything; a false argument leaves the page as it
            // is.
            if (AbConnected) {
                // 显示数据
                FFraDT.ShowDisplay();

                // MgrDataMF(true) first, so the read direction loads the panels before the CC
                // range is read.
                FFraMF.MgrDataMF(true);

                // 向通道设备指定的界面读取 CC 测试量程
                TPageMFItem pgi = FFraMF.FindPage(TDevModeFunc.CC);
                // The CC tab may not be present, so ReadCS runs only when FindPage finds it.
                if (pgi != null) {
                    pgi.FraMF.ReadCS();
                }

                bool IsJHQM = Chl.IsAntipoleTest();
                if (FFraMF != null) {
                    FFraMF.IsFJshow = IsJHQM;
                }

                // 对极性测试，不显示短按钮
                if (IsJHQM) {
                    // The short button is hidden during polarity tests and shown for all other
                    // tests.
                    btnShort.Visible = false;
                } else {
                    btnShort.Visible = true;
                }

                // Drops samples captured before the connection and clears the plot, so drawing
                // starts fresh.
                Chl.ClearCapDataList();
                ClearPlot();
            }
        }

        public void DoWMObject(object AValue)
        {
            // Only TRXTimeSlice objects are handled; anything else is ignored. Each slice goes to
            // every tab, not only the selected one.
            if (AValue is TRXTimeSlice) {
                TRXTimeSlice rtcdi = AValue as TRXTimeSlice;

                for (int i = 0; i < FFraMF.FraMFList.Count; i++) {
                    FFraMF.FraMFList[i].FraMF.DoCapData(rtcdi);
                }
            }
        }

        private void btnON_Click(object sender, EventArgs e)
        {
            TPageMFItem pgi = FFraMF.GetSelectedPage();
            if (pgi == null) {
                PublicSys.InfMsg("Error nil MF");
                return;
            }

            // Each step below stops the sequence on failure. CheckTJ shows its own message, and
            // PutCmd fails silently, so any message must come from the override.
            if (!pgi.FraMF.CheckTJ()) {
                return;
            }

            if (!pgi.FraMF.PutCmdDevFunc()) {
                PublicSys.InfMsg("The device mode setting failed");
                return;
            }

            // 启动测试
            if (!pgi.FraMF.PutCmd()) {
                return;
            }

            // Reached only after validation, the mode write and the command writes have all
            // succeeded.
            Chl.StartTest();

            // Afterwards MgrDataMF runs in the false (non-read) direction.
            FFraMF.MgrDataMF(false);
        }

        private void btnOFF_Click(object sender, EventArgs e)
        {
            Chl.StopTest(true);
        }

        private void btnShort_Click(object sender, EventArgs e)
        {
            Chl.PutShort();
        }

        private void btnProp1_Click(object sender, EventArgs e)
        {
            FOPMgr.PutDevOption(TDevPropFunc.Prop);
        }

        private void btnProp2_Click(object sender, EventArgs e)
        {
            FOPMgr.PutDevOption(TDevPropFunc.VOnOff);
        }

        private void btnPropOnther_Click(object sender, EventArgs e)
        {
            FOPMgr.PutDevOption(TDevPropFunc.Onther);
        }

        private void ShowPlot()
        {
            TChlPage chl = Chl;

            FFraPlot.BeginUpdate();
            try {
                // Each slice adds one point, at its SysTime, to each of the four lines: V, A, P
                // and R.
                for (int i = 0; i < chl.CapDataBuffer.Count; i++) {
                    TRXTimeSlice rtcdi = chl.CapDataBuffer[i];
                   
                    FFraPlot.AddLineV(rtcdi.SysTime, rtcdi.VValue);
                    FFraPlot.AddLineA(rtcdi.SysTime, rtcdi.AValue);
                    FFraPlot.AddLineP(rtcdi.SysTime, rtcdi.PValue);
                    FFraPlot.AddLineR(rtcdi.SysTime, rtcdi.RValue);
                }

                // Clearing after drawing means the next refresh plots only new slices. If an
                // AddLine call throws, the buffer is kept, but EndUpdate still runs.
                chl.ClearCapDataList();
            }
            finally {
                FFraPlot.EndUpdate();
            }
        }

        private void ClearPlot()
        {
            FFraPlot.ClearData();
        }

        void PutVisibleRDBtn(bool AbRD)
        {
            btnRDStop.Visible = AbRD;
            // Start is always the opposite of Stop, and the time panel follows Stop.
            btnRDStart.Visible = !btnRDStop.Visible;

            pnlRDTime.Visible = (AbRD);
        }

        void ShowRD()
        {
            // The recording state of the selected channel drives the buttons, and the elapsed-time
            // text is written only while recording.
            PutVisibleRDBtn(FOPMgr.SelectedChl.RecordDAT.IsRun);

            if (pnlRDTime.Visible) {
                lblRDTime.Text = FOPMgr.SelectedChl.RecordDAT.DTOnTime();
            }
        }

        private void btnRDStart_Click(object sender, EventArgs e)
        {
            FOPMgr.RDStart();
        }

        private void btnRDStop_Click(object sender, EventArgs e)
        {
            FOPMgr.RDStop();
        }

        private void btnRDFile_Click(object sender, EventArgs e)
        {
            // A static helper that is given the selected channel directly.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }
    }
}
