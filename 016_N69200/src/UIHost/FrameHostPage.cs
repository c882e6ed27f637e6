using System;
using System.Windows.Forms;

using FenveDor;
using CPub;

using N69200.APIInstrument;
using N69200.Host;

namespace N69200.UIHost
{
    /// <summary>
    /// Detail page of one channel: the measured values (FrameHostDT), the mode pages
    /// (FrameHostMF), ON/OFF/short, the three option dialogs and recording. This part has no
    /// plot frame.
    /// </summary>
    internal partial class FrameHostPage : UserControl
    {
        private THostPageOP FOPMgr;

        private FrameHostDT FFraDT;          // 显示测量值
        private FrameHostMF FFraMF;          // 功能选项卡

        public FrameHostPage()
        {
            InitializeComponent();

            FOPMgr = new THostPageOP();

            // The stop button sits over the start button, and PutVisibleRDBtn always shows just
            // one of the two.
            btnRDStop.Bounds = btnRDStart.Bounds;
            btnRDStop.Visible = false;
            pnlRDTime.Visible = false;

            btnProp1.Text = NAPIConst.GetDevPropLongStr(TDevPropFunc.Prop);
            btnProp2.Text = NAPIConst.GetDevPropLongStr(TDevPropFunc.VOnOff);
            btnPropOnther.Text = NAPIConst.GetDevPropLongStr(TDevPropFunc.Onther);
        }

        public void Free()
        {
        }

        /// <summary>
        /// Must run before DoRefrashData, PutChl or UpdateConnectZT, which use these frames.
        /// FFraMF.InitShow comes last, after the frames' parents and owner are set.
        /// </summary>
        public void InitShow()
        {
            // 显示数据
            FFraDT = new FrameHostDT();
            FFraDT.Parent = grpDisplayText;
            FFraDT.Dock = DockStyle.Fill;
            FFraDT.FOwner = this;

            // 功能菜单
            FFraMF = new FrameHostMF();
            FFraMF.Parent = pnlMF;
            FFraMF.Dock = DockStyle.Fill;
            FFraMF.FOwner = this;

            FFraMF.InitShow();
        }

        public TChlPage Chl { get { return FOPMgr.SelectedChl; } }

        public void DoRefrashData()
        {
            // 显示数据
            FFraDT.ShowDisplay();

            // 显示录制时间
            ShowRD();
        }

        /// <summary>
        /// Every mode frame is rebound, so its register reads and writes go to the new channel.
        /// </summary>
        public void PutChl(TChlPage AChl)
        {
            FOPMgr.PutChl(AChl);
            for (int i = 0; i < FFraMF.FraMFList.Count; i++)
            {
                FFraMF.FraMFList[i].FraMF.Chl = AChl;
            }
        }

        /// <summary>
        /// Empty, as N6900's detail page is: this page has no result labels to clear.
        /// </summary>
        public void UpdateChl()
        {
        }

        /// <summary>
        /// 连接设备成功: shows the values and the page of the device's current mode.
        /// </summary>
        public void UpdateConnectZT(bool AbConnected)
        {
            if (AbConnected)
            {
                FFraDT.ShowDisplay();

                FFraMF.MgrDataMF(true);

                Chl.ClearCapDataList();
            }
        }

        /// <summary>
        /// Each slice goes to every mode frame, and each frame decides whether to use it.
        /// </summary>
        public void DoWMObject(object AValue)
        {
            if (AValue is TRXTimeSlice)
            {
                TRXTimeSlice rtcdi = AValue as TRXTimeSlice;

                for (int i = 0; i < FFraMF.FraMFList.Count; i++)
                {
                    FFraMF.FraMFList[i].FraMF.DoCapData(rtcdi);
                }
            }
        }

        /// <summary>
        /// Input check, device mode, test parameters, then StartTest; any failure stops before
        /// the test starts.
        /// </summary>
        private void btnON_Click(object sender, EventArgs e)
        {
            TPageMFItem pgi = FFraMF.GetSelectedPage();
            if (pgi == null)
            {
                return;
            }

            if (!pgi.FraMF.CheckTJ())
            {
                return;
            }

            if (!pgi.FraMF.PutCmdDevFunc())
            {
                return;
            }

            if (!pgi.FraMF.PutCmd())
            {
                return;
            }

            Chl.StartTest();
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

        void PutVisibleRDBtn(bool AbRD)
        {
            btnRDStop.Visible = AbRD;
            btnRDStart.Visible = !btnRDStop.Visible;

            pnlRDTime.Visible = AbRD;
        }

        void ShowRD()
        {
            if (FOPMgr.SelectedChl == null) return;
            PutVisibleRDBtn(FOPMgr.SelectedChl.RecordDAT.IsRun);

            if (pnlRDTime.Visible)
            {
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
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }
    }
}
