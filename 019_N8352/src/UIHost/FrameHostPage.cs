/*
 * Hosts one channel page: wires buttons to a THostPageOP, and on each refresh reads the selected
 * channel into the text frame, the live plot, the record controls and six pairs of result labels.
 * The constructor builds the controls, creates the action list and FOPMgr, and then binds the
 * buttons. InitShow must run before DoRefrashData or UpdateConnectZT, because it is what creates
 * FFraDT and FFraPlot. Clicks hold no device logic of their own; each one passes an int taken from
 * the button's Tag, or nothing, to FOPMgr.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CSTX;
using CPubBattery.Host;
using N8352.Plot;
using FenveDor;
using N8352.Host;
using CPubBattery.APIInstrument;
using CPub;
using DevExpress.XtraEditors;

namespace N8352.UIHost
{
    internal partial class FrameHostPage : UserControl
    {
        /// <summary>
        /// Holds the selected channel; every click handler and every refresh goes through it.
        /// </summary>
        private THostPageOP FOPMgr;

        /// <summary>
        /// 需要初始化
        /// </summary>
        TPubActionList FactListMain;

        /// <summary>
        /// 通道列表
        /// </summary>
        private FrameHostDT FFraDT;
        /// <summary>
        /// 显示图像
        /// </summary>
        private FrameMPlotA FFraPlot;

        public FrameHostPage()
        {
            InitializeComponent();

            FactListMain = new TPubActionList();
            FOPMgr = new THostPageOP();

            // Stop takes Start's bounds so the two sit in the same spot, and PutVisibleRDBtn shows
            // only one of them at a time.
            btnRDStop.Bounds = btnRDStart.Bounds;
            btnRDStop.Visible = false;
            pnlRDTime.Visible = false;

            // Must run after FactListMain is created, because each Bind method adds to it.
            InitBtnOP();
        }

        public void Free()
        {
        }

        #region 公共过程

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitShow()
        {
            // Until this runs, FFraDT and FFraPlot are null, and DoRefrashData or UpdateConnectZT
            // would throw a NullReferenceException.
            FOPMgr.VisiblePortName = false;
            FFraDT = new FrameHostDT();
            FFraDT.Parent = grpDisplayText;
            FFraDT.Dock = DockStyle.Fill;
            FFraDT.FOwner = this;
            FFraPlot = new FrameMPlotA();
            FFraPlot.Parent = pnlPlot;
            FFraPlot.Dock = DockStyle.Fill;
        }


        public TDevID DevID
        {
            // If SelectedChl is null, reading DevID throws a NullReferenceException.
            get { return FOPMgr.SelectedChl.DevID; }
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void DoRefrashData()
        {
            // Refreshes in order: the text display, then the plot, the record state and the result
            // labels.
            FFraDT.ShowDisplay();
            ShowPlot();
            ShowRD();

            // ShowZHRet blanks the labels itself when no channel is selected.
            ShowZHRet(FOPMgr.SelectedChl);
        }
        #endregion
        #region 通道点击

        public void PutChl(TChlPage AChl)
        {
            FOPMgr.PutChl(AChl);
        }
        /// <summary>
        /// 当前选中通道
        /// </summary>
        public TChlPage Chl
        {
            get { return FOPMgr.SelectedChl; }
        }

        /// <summary>
        /// 响应通道显示
        /// </summary>
        public void UpdateChl()
        {
            // Only blanks the result labels; the next DoRefrashData fills them again from the
            // selected channel.
            ClearZHRet();
        }

        #endregion

        /// <summary>
        /// 响应连接状态
        /// </summary>
        /// <param name="AbConnected"></param>
        public void UpdateConnectZT(bool AbConnected)
        {
            // Only a new connection is handled; a disconnect leaves the display unchanged.
            if (AbConnected)
            {
                FFraDT.VisibleDVM = G_AppGlobal.AfxHostObj.IsVisibleDVM();
                FFraDT.ShowDisplay();
                // Drops buffered samples and clears the plot, so the curve after reconnecting
                // starts empty.
                this.Chl.ClearCapDataList();
                this.ClearPlot();
            }
        }

        public void DoWMObject(object AValue)
        {
        }

        #region 按钮点击代码

        /// <summary>
        /// 初始化按钮操作
        /// </summary>
        private void InitBtnOP()
        {
            #region 1

            // On and Off are wired directly and are not added to FactListMain.
            this.btnBatON.Click += new EventHandler(this.btnON_Click);
            this.btnBatOFF.Click += new EventHandler(this.btnOFF_Click);


            // Each mode button stores its TDevModeFunc value as an int in Tag, and btnOP_Click
            // reads it back for PutStart.
            BindBtnMF(TDevModeFunc.mfPower, btnMFPower, null);
            BindBtnMF(TDevModeFunc.mfCharge, btnMFCharge, null);
            BindBtnMF(TDevModeFunc.mfBattery, btnMFBattery, null);
            BindBtnMF(TDevModeFunc.mfSEQ, btnMFSEQ, null);
            BindBtnMF(TDevModeFunc.mfSOC, btnMFSOC, null);
            // The test delay button gets no Tag value; its handler calls PutTestDelay with no
            // argument.
            BindBtnTestDelay(btnMFTestDelay, null);

            // N8361F
            if (G_AppGlobal.IsN8361F)
            {
                // On N8361F these four buttons are hidden, but they stay bound and registered.
                btnMFCharge.Visible = false;
                btnMFBattery.Visible = false;
                btnMFTestDelay.Visible = false;
                btnMFSOC.Visible = false;
            }
            BindBtnDevOption(TDevPropFunc.pfDevRun, btnDevProtect, null);
            BindBtnDevOption(TDevPropFunc.pfDevOther, btnDevOnther, null);


           #endregion
        }

        /// <summary>
        /// 用于绑定一组界面(色块+按钮+菜单)特定的组(Category)
        /// </summary>
        /// <param name="AMF"></param>
        /// <param name="ABtn"></param>
        /// <param name="AMID"></param>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // Tag holds a boxed int, so Convert.ToInt32 in the handlers gives back the same value.
            ABtn.Tag = (int)AMF;
            ABtn.Click += new EventHandler(this.btnOP_Click);
            if (AMID != null)
            {
                // A menu item, when given, copies the button's text and Tag, so the two reach the
                // same FOPMgr call.
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDOP_Click);
            }
            // Mode entries are filed under category "MF", apart from the "TD" test delay entry and
            // the device option entries, which get no category.
            FactListMain.AddItem(ABtn, AMID, true).Category = "MF";
        }

        private void BindBtnDevOption(TDevPropFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new EventHandler(this.btnDevOption_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDDevOption_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true);
        }

        private void BindBtnTestDelay(SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Click += new EventHandler(this.btnTestDelay_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                // The Tag copied here is whatever the button holds, since BindBtnTestDelay sets
                // none.
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDTestDelay_Click);
            }
            FactListMain.AddItem(ABtn, AMID, true).Category = "TD";
        }

        /// <summary>
        /// 打开
        /// </summary>
        private void btnON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutON();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnOFF_Click(object sender, EventArgs e)
        {
            FOPMgr.PutOFF();
        }

        private void btnDevOption_Click(object sender, EventArgs e)
        {
            // Each handler checks its sender type, so button handlers act only for buttons and
            // menu handlers only for menu items.
            if (sender is SimpleButton)
            {
                // Example: for btnDevProtect the Tag holds (int)TDevPropFunc.pfDevRun, and that
                // int goes to PutDevOption.
                int AMF = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutDevOption(AMF);
            }
        }
        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int AMF = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(AMF);
            }
        }

        /// <summary>
        /// 测试开关按钮代码
        /// </summary>
        private void btnOP_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Example: for btnMFPower the Tag holds (int)TDevModeFunc.mfPower, and PutStart
                // receives that int.
                int AMF = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutStart(AMF);
            }
        }

        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int AMF = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart(AMF);
            }
        }

        /// <summary>
        /// 测延时按钮代码
        /// </summary>
        private void btnTestDelay_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutTestDelay();
            }
        }

        private void mIDTestDelay_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.PutTestDelay();
            }
        }
        #endregion
        /// <summary>
        /// 显示实时曲线
        /// </summary>
        private void ShowPlot()
        {
            // Adds each buffered sample as three points against SysTime: one on the V line, one on
            // the A line and one on the P line. Three samples give nine points, and then the
            // buffer is emptied, so the next refresh adds only newer samples.
            TChlPage AChl = Chl;
            FFraPlot.BeginUpdate();
            try
            {
                for (int i = 0; i < AChl.CapDataBuffer.Count; i++)
                {
                    TRXTimeSlice ADat = AChl.CapDataBuffer[i];
                    FFraPlot.AddLineV(ADat.SysTime, ADat.VValue);
                    FFraPlot.AddLineA(ADat.SysTime, ADat.AValue);
                    FFraPlot.AddLineP(ADat.SysTime, ADat.PValue);
                }
                // The buffer is cleared inside try after the loop; if an AddLine call throws, the
                // samples stay in the buffer.
                AChl.ClearCapDataList();
            }
            finally
            {
                // Runs in finally so the plot always leaves update mode, even if adding points
                // fails.
                FFraPlot.EndUpdate();
            }
        }

        private void ClearPlot()
        {
            FFraPlot.ClearData();
        }

        #region 记录
        /// <summary>
        /// 显示是否开启界面
        /// </summary>
        private void PutVisibleRDBtn(bool AbRD)
        {
            // Recording shows Stop and the time panel; when not recording, only Start shows.
            btnRDStop.Visible = AbRD;
            btnRDStart.Visible = !btnRDStop.Visible;
            pnlRDTime.Visible = AbRD;
        }

        /// <summary>
        /// 根据记录状态刷新显示
        /// </summary>
        private void ShowRD()
        {
            TChlPage AChl = Chl;
            PutVisibleRDBtn(AChl.RecordDAT.IsRun);
            // The panel's visibility was just set from IsRun, so the elapsed time text is written
            // only while recording.
            if (pnlRDTime.Visible)
            {
                lblRDTime.Text = AChl.RecordDAT.DTOnTime();
            }
        }

        /// <summary>
        /// 开始记录
        /// </summary>
        private void btnRDStart_Click(object sender, EventArgs e)
        {
            // The button swap is not done here; it happens on the next refresh through ShowRD.
            FOPMgr.RDStart();
        }

        /// <summary>
        /// 结束记录
        /// </summary>
        private void btnRDStop_Click(object sender, EventArgs e)
        {
            FOPMgr.RDStop();
        }

        /// <summary>
        /// 记录到文件
        /// </summary>
        private void btnRDFile_Click(object sender, EventArgs e)
        {
            // RDFile is static and is passed the selected channel explicitly.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }
        #endregion

        #region 综合项
        /// <summary>
        /// 清除综合项显示
        /// </summary>
        private void ClearZHRet()
        {
            this.lblZHRet1S1.Text = "";
            this.lblZHRet1S2.Text = "";
            this.lblZHRet2S1.Text = "";
            this.lblZHRet2S2.Text = "";
            this.lblZHRet3S1.Text = "";
            this.lblZHRet3S2.Text = "";
            this.lblZHRet4S1.Text = "";
            this.lblZHRet4S2.Text = "";
            this.lblZHRet5S1.Text = "";
            this.lblZHRet5S2.Text = "";
            this.lblZHRet6S1.Text = "";
            this.lblZHRet6S2.Text = "";
        }
        private void ShowZHRet(TChlPage AChl)
        {
            if (null == AChl)
            {
                // With no channel, every label is blanked and DTRet is never called.
                ClearZHRet();
                return;
            }
            int idx = 0;
            {
                string AS1, AS2;
                // Indexes 0 to 5 map to label pairs 1 to 6, and DTRet fills the S1 and S2 text for
                // each pair.
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet1S1.Text = AS1;
                this.lblZHRet1S2.Text = AS2;
            }
            idx = 1;
            {
                string AS1, AS2;
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet2S1.Text = AS1;
                this.lblZHRet2S2.Text = AS2;
            }
            idx = 2;
            {
                string AS1, AS2;
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet3S1.Text = AS1;
                this.lblZHRet3S2.Text = AS2;
            }
            idx = 3;
            {
                string AS1, AS2;
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet4S1.Text = AS1;
                this.lblZHRet4S2.Text = AS2;
            }
            idx = 4;
            {
                string AS1, AS2;
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet5S1.Text = AS1;
                this.lblZHRet5S2.Text = AS2;
            }
            idx = 5;
            {
                string AS1, AS2;
                AChl.DTRet(idx, out AS1, out AS2);
                this.lblZHRet6S1.Text = AS1;
                this.lblZHRet6S2.Text = AS2;
            }
            // Replaces the first S1 text from DTRet(0) with the device caption, so that DTRet
            // string is never shown.
            this.lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
        #endregion
    }
}
