/*
 * A panel for one instrument channel that turns button clicks into commands and redraws a table, a
 * plot, the recording state and six result rows from the manager's selected channel. The
 * constructor builds the controls and the THostPageOP manager, then binds every button. Mode and
 * device-option buttons store an integer code in Tag, and a shared handler reads it back and
 * passes it to the manager. InitShow must run before DoRefrashData or UpdateConnectZT, because it
 * creates the table and plot frames that both of them use. DoRefrashData reads FOPMgr.SelectedChl
 * each time, so the view always follows whatever channel the manager holds.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.XtraEditors;

using CPubN611;
using CPubN611.APIInstrument;

using N61100.Host;
using N61100.Plot;

namespace N61100.UIHost
{
    internal class FrameHostPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives every command the page issues, and its SelectedChl is the single source of the
        /// channel the page shows; it is created in the constructor, so it exists before any click
        /// can arrive.
        /// </summary>
        private THostPageOP FOPMgr;
        /// <summary>
        /// Stays null until InitShow creates it and docks it into grpDisplayText.
        /// </summary>
        private FrameHostDT FFraDT;
        /// <summary>
        /// Stays null until InitShow creates it and docks it into pnlPlot.
        /// </summary>
        private FrameMPlotWPF FFraPlot;
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private DevExpress.XtraEditors.LabelControl lblRDTime;
        private System.Windows.Forms.PictureBox imgRDTB;
        private System.Windows.Forms.Panel pnlRDTime;
        private DevExpress.XtraEditors.SimpleButton btnRDFile;
        private System.Windows.Forms.GroupBox grpWorks;
        private System.Windows.Forms.Panel pnlPlot;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.GroupBox grpDisplayText;
        private System.Windows.Forms.Panel pnlBtn2;
        private System.Windows.Forms.Panel pnlMF;
        private System.Windows.Forms.GroupBox grpModeFunc;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.LabelControl lblZHRet6S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet6S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet5S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet5S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet4S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet4S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet3S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet3S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet2S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet2S1;
        private DevExpress.XtraEditors.LabelControl lblZHRet1S2;
        private DevExpress.XtraEditors.LabelControl lblZHRet1S1;
        private SimpleButton btnMFSZ;
        private SimpleButton btnBatShort;
        private SimpleButton btnBatTigger;
        private SimpleButton btnDevOnther;
        private SimpleButton btnMFLED;
        private SimpleButton btnMFListEdit;
        private SimpleButton btnMFListRun;
        private SimpleButton btnMFCVCR;
        private SimpleButton btnMFCPCC;
        private SimpleButton btnMFCRCC;
        private SimpleButton btnMFCVCC;
        private SimpleButton btnMFTimeTest;
        private SimpleButton btnMFOVP;
        private SimpleButton btnMFDynScan;
        private SimpleButton btnMFLoadEffect;
        private SimpleButton btnMFOPP;
        private SimpleButton btnMFOCP;
        private SimpleButton btnSEQEdit;
        private SimpleButton btnSEQRun;
        private SimpleButton btnDischarge;
        private SimpleButton btnMFShort;
        private SimpleButton btnBatON;
        private SimpleButton btnDevProtect;
        private SimpleButton btnMFVon;
        private SimpleButton btnCCD4;
        private SimpleButton btnCC4;
        private SimpleButton btnCCD3;
        private SimpleButton btnCC3;
        private SimpleButton btnCCD2;
        private SimpleButton btnCC2;
        private SimpleButton btnCCD1;
        private SimpleButton btnCC1;
        private SimpleButton btnBatOFF;

        public FrameHostPage()
        {
            //组件资源初始化 
            InitializeComponent();
            FOPMgr = new THostPageOP();
            // The stop button takes the start button's bounds so the two sit in the same spot and
            // PutVisibleRDBtn can swap them. Both start hidden until ShowRD sees a running
            // recording.
            btnRDStop.Bounds = this.btnRDStart.Bounds;
            btnRDStop.Visible = false;
            pnlRDTime.Visible = false;
            //按钮事件绑定
            InitBtnOP();
        }

        /// <summary>
        /// Has an empty body, so calling it releases nothing; disposal goes through Dispose.
        /// </summary>
        public void Free()
        {
        }

        public void InitShow()
        {
            // Hides the port name on the manager before the frames are built.
            FOPMgr.VisiblePortName = false;
            //表格显示初始化
            FFraDT = new FrameHostDT();
            FFraDT.Parent = grpDisplayText;
            FFraDT.Dock = DockStyle.Fill;
            // Gives the table frame a back-reference to this page.
            FFraDT.FOwner = this;
            //波形显示初始化
            FFraPlot = new FrameMPlotWPF();
            FFraPlot.Parent = this.pnlPlot;
            FFraPlot.Dock = DockStyle.Fill;
            // The plot's own InitShow runs after it is parented and docked.
            FFraPlot.InitShow();
        }

        public FenveDor.TDevID DevID
        {
            // There is no null check on SelectedChl, so a channel must have been put before this
            // is read.
            get { return FOPMgr.SelectedChl.DevID; }
        }

        /// <summary>
        /// 刷新所有页面数据
        /// </summary>
        public void DoRefrashData()
        {
            // The table refreshes first, then plot, recording state and results. ShowPlot and
            // ShowRD dereference Chl directly, while ShowZHRet tolerates a null channel.
            FFraDT.ShowDisplay();
            ShowPlot();
            ShowRD();
            ShowZHRet(FOPMgr.SelectedChl);
        }

        public void PutChl(Host.TChlPage AChl)
        {
            // Hands the channel to the manager; the page reads it back only through SelectedChl
            // and Chl.
            FOPMgr.PutChl(AChl);
        }

        public Host.TChlPage Chl { get { return FOPMgr.SelectedChl; } }

        public void UpdateChl()
        {
            // Only blanks the six result rows; the next DoRefrashData fills them again from the
            // channel.
            ClearZHRet();
        }

        public void UpdateConnectZT(bool AbConnected)
        {
            // A connect refreshes the table, empties the channel's captured data and clears the
            // plot, so samples from before the connection are not redrawn. A disconnect leaves the
            // display unchanged.
            if (AbConnected)
            {
                FFraDT.ShowDisplay();
                Chl.ClearCapDataList();
                ClearPlot();
            }
        }

        /// <summary>
        /// Has an empty body; the value passed in is ignored.
        /// </summary>
        public void DoWMObject(object AValue)
        {
        }

        #region 一些界面基础事件

        private void InitBtnOP()
        {
            if (G_AppGlobal.IsN62100)
            {
                // When the application runs as N62100, only this button's caption changes; its
                // binding below is the same.
                btnDevOnther.Text = "应用配置";
            }
            //电池开关
            btnBatON.Click += new EventHandler(btnON_Click);
            btnBatOFF.Click += new EventHandler(btnOFF_Click);
            btnBatTigger.Click += new EventHandler(btnBatTrigger_Click);
            btnBatShort.Click += new System.EventHandler(btnBatShort_Click);
            //模式
            BindBtnMF(TDevModeFunc.CC, btnCC1, null);
            BindBtnMF(TDevModeFunc.CV, btnCC2, null);
            BindBtnMF(TDevModeFunc.CP, btnCC3, null);
            BindBtnMF(TDevModeFunc.CR, btnCC4, null);
            //模式动态
            BindBtnMF(TDevModeFunc.CCD, btnCCD1, null);
            BindBtnMF(TDevModeFunc.CVD, btnCCD2, null);
            BindBtnMF(TDevModeFunc.CPD, btnCCD3, null);
            BindBtnMF(TDevModeFunc.CRD, btnCCD4, null);
            //放电微功能
            btnMFShort.Visible = false;
            BindBtnMF(TDevModeFunc.shortTest, btnMFShort, null);
            BindBtnMF(TDevModeFunc.Discharge, btnDischarge, null);
            BindBtnMF(TDevModeFunc.Von, btnMFVon, null);
            BindBtnMF(TDevModeFunc.OCP, btnMFOCP, null);
            BindBtnMF(TDevModeFunc.OPP, btnMFOPP, null);
            BindBtnMF(TDevModeFunc.LoadEffect, btnMFLoadEffect, null);
            BindBtnMF(TDevModeFunc.DynScan, btnMFDynScan, null);
            BindBtnMF(TDevModeFunc.TimeTest, btnMFTimeTest, null);
            BindBtnMF(TDevModeFunc.CVCC, btnMFCVCC, null);
            BindBtnMF(TDevModeFunc.CRCC, btnMFCRCC, null);
            BindBtnMF(TDevModeFunc.CPCC, btnMFCPCC, null);
            BindBtnMF(TDevModeFunc.CVCR, btnMFCVCR, null);
            BindBtnMF(TDevModeFunc.LED, btnMFLED, null);
            BindBtnMF(TDevModeFunc.SZ, btnMFSZ, null);
            // Device-option buttons store the enum cast straight to int rather than going through
            // DevFuncToInt, and they route to PutDevOption instead of PutStart.
            BindBtnDevOption(TDevPropFunc.Prop, btnDevProtect, null);
            BindBtnDevOption(TDevPropFunc.Onther, btnDevOnther, null);
            BindBtnDevOption(TDevPropFunc.OVP, btnMFOVP, null);
            btnSEQEdit.Click += new EventHandler(btnSEQEdit_Click);
            btnSEQRun.Tag = 129;
            btnSEQRun.Click += new EventHandler(btnSEQRun_Click);
            btnMFListEdit.Click += new EventHandler(btnListEdit_Click);
            btnMFListRun.Tag = 129;
            btnMFListRun.Click += new EventHandler(btnListRun_Click);
        }

        private void BindBtnMF(TDevModeFunc AMF, 
            SimpleButton ABtn, System.Windows.Forms.ToolStripMenuItem AMID)
        {
            // The code stored here is the only link between the button and its mode. btnOP_Click
            // converts it back with Convert.ToInt32, so the Tag must stay an integer.
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += new System.EventHandler(btnOP_Click);
            // When a menu item is given, it copies the button's caption and tag, so both controls
            // send the same code through mIDOP_Click.
            if (AMID!=null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDOP_Click);
            }
        }

        private void BindBtnDevOption(TDevPropFunc AMF, 
            SimpleButton ABtn, System.Windows.Forms.ToolStripMenuItem AMID)
        {
            // The raw enum value becomes the tag; for example, TDevPropFunc.OVP is sent as
            // (int)TDevPropFunc.OVP.
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(btnDevOption_Click);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDDevOption_Click);
            }
        }

        private void btnSEQEdit_Click(object sender, EventArgs e)
        {
            // The type check means a call with another sender type does nothing, rather than
            // failing.
            if (sender is SimpleButton)
            {
                FOPMgr.EditSEQ();
            }
        }

        private void btnSEQRun_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.RunSEQ(); 
            }
        }

        private void btnListEdit_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.EditListM();
            }
        }

        private void btnListRun_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.RunListM();
            }
        }

        private void btnON_Click(object sender, EventArgs e)
        {
            // The on, off, trigger and short buttons carry no tag and call the manager directly.
            FOPMgr.PutON();
        }

        private void btnOFF_Click(object sender, EventArgs e)
        {
            FOPMgr.PutOFF();
        }

        private void btnBatTrigger_Click(object sender, EventArgs e)
        {
            FOPMgr.PutTrigger();
        }

        private void btnBatShort_Click(object sender, EventArgs e)
        {
            FOPMgr.PutShort();
        }

        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Unboxes the integer stored by BindBtnDevOption. A tag that Convert.ToInt32
                // cannot convert would throw here.
                int LDF = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutDevOption(LDF);
            }
        }

        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Same path for a menu item bound with the same tag.
                int LDF = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(LDF);
            }
        }

        private void btnOP_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Reads the code stored by BindBtnMF and asks the manager to start that mode or
                // function.
                int LMF = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutStart(LMF);
            }
        }

        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // The menu counterpart of btnOP_Click, so a button and its menu item start the
                // same mode.
                int LMF = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart(LMF);
            }
        }
        #endregion

        #region 波形绘制代码
        private void ShowPlot()
        {
            TChlPage LChl = Chl;
            // Redraws everything on each refresh: it clears the plot and re-adds every buffered
            // slice. BeginUpdate/EndUpdate are in try/finally, so EndUpdate runs even if reading
            // the buffer throws.
            FFraPlot.BeginUpdate();
            try
            {
                FFraPlot.ClearData();
                // Each slice adds one point to each of four lines (V, A, P, R) with SysTime as x;
                // for example, 100 slices add 400 points. An empty buffer leaves the plot cleared.
                for (int i = 0; i < LChl.CapDataBuffer.Count; i++)
                {
                    TRXTimeSlice LTS = LChl.CapDataBuffer[i];
                    FFraPlot.AddLineV(LTS.SysTime, LTS.VValue);
                    FFraPlot.AddLineA(LTS.SysTime, LTS.AValue);
                    FFraPlot.AddLineP(LTS.SysTime, LTS.PValue);
                    FFraPlot.AddLineR(LTS.SysTime, LTS.RValue);
                }
            }
            finally
            {
                FFraPlot.EndUpdate();
            }
        }
        private void ClearPlot()
        {
            // Empties the plot without touching the channel's buffer; UpdateConnectZT clears the
            // buffer separately.
            FFraPlot.ClearData();
        }
        #endregion

        #region 数据录制
        /// <summary>
        /// 设置录制按钮的显示状态
        /// </summary>
        private void PutVisibleRDBtn(bool AbRD)
        {
            // While recording, the stop button and the time panel are shown; otherwise only the
            // start button is shown. Because the stop button sits on the start button's bounds,
            // only one of them is visible at a time.
            btnRDStop.Visible = AbRD;
            btnRDStart.Visible = !btnRDStop.Visible;
            pnlRDTime.Visible = AbRD;
        }

        private void ShowRD()
        {
            // The visibility follows the channel's RecordDAT.IsRun on every refresh rather than
            // the last button pressed.
            PutVisibleRDBtn(Chl.RecordDAT.IsRun);
            if (pnlRDTime.Visible)
            {
                // The elapsed recording text is updated only when the time panel is showing.
                lblRDTime.Text = Chl.RecordDAT.DTOnTime();
            }
        }

        private void btnRDStart_Click(object sender, EventArgs e)
        {
            // Starting and stopping go through the manager. The buttons swap on the next ShowRD,
            // not at the moment of the click.
            FOPMgr.RDStart();
        }

        private void btnRDStop_Click(object sender, EventArgs e)
        {
            FOPMgr.RDStop();
        }

        private void btnRDFile_Click(object sender, EventArgs e)
        {
            // Calls a static manager method with the selected channel, so it needs no instance
            // state.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }
        #endregion

        #region 界面测量结果显示
        /// <summary>
        /// 清除测量结果显示
        /// </summary>
        private void ClearZHRet()
        {
            // Each result row has two labels: S1, left-aligned with ellipsis, and S2,
            // right-aligned.
            lblZHRet1S1.Text = "";
            lblZHRet1S2.Text = "";
            lblZHRet2S1.Text = "";
            lblZHRet2S2.Text = "";
            lblZHRet3S1.Text = "";
            lblZHRet3S2.Text = "";
            lblZHRet4S1.Text = "";
            lblZHRet4S2.Text = "";
            lblZHRet5S1.Text = "";
            lblZHRet5S2.Text = "";
            lblZHRet6S1.Text = "";
            lblZHRet6S2.Text = "";
        }

        /// <summary>
        /// 显示测量结果
        /// </summary>
        private void ShowZHRet(TChlPage AChl)
        {
            // With no channel, the rows are blanked instead of keeping stale text.
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }
            int ZHRetIX = 0;
            string LZHRetS1;
            string LZHRetS2;
            // Index 0 to 5 maps to rows 1 to 6; DTRet returns the left and right strings for each
            // row.
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet1S1.Text = LZHRetS1;
            lblZHRet1S2.Text = LZHRetS2;

            ZHRetIX = 1;
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet2S1.Text = LZHRetS1;
            lblZHRet2S2.Text = LZHRetS2;

            ZHRetIX = 2;
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet3S1.Text = LZHRetS1;
            lblZHRet3S2.Text = LZHRetS2;

            ZHRetIX = 3;
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet4S1.Text = LZHRetS1;
            lblZHRet4S2.Text = LZHRetS2;

            ZHRetIX = 4;
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet5S1.Text = LZHRetS1;
            lblZHRet5S2.Text = LZHRetS2;

            ZHRetIX = 5;
            AChl.DTRet(ZHRetIX, out LZHRetS1, out LZHRetS2);
            lblZHRet6S1.Text = LZHRetS1;
            lblZHRet6S2.Text = LZHRetS2;
            // The first row's left label is overwritten with the device caption after DTRet filled
            // it, so row 1 shows the caption beside the first result value.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
        #endregion

        #region Windows Form
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns ilTool16, before the base control
            // disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPage));
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblRDTime = new DevExpress.XtraEditors.LabelControl();
            this.imgRDTB = new System.Windows.Forms.PictureBox();
            this.pnlRDTime = new System.Windows.Forms.Panel();
            this.btnRDFile = new DevExpress.XtraEditors.SimpleButton();
            this.grpWorks = new System.Windows.Forms.GroupBox();
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.grpDisplayText = new System.Windows.Forms.GroupBox();
            this.pnlBtn2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnMFSZ = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatTigger = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevOnther = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLED = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFListEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFListRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCVCR = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCPCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCRCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCVCC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFTimeTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOVP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFDynScan = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLoadEffect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFVon = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCCD1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCC1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatOFF = new DevExpress.XtraEditors.SimpleButton();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet6S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet6S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet5S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet5S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2S1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1S2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1S1 = new DevExpress.XtraEditors.LabelControl();
            this.grpModeFunc = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).BeginInit();
            this.pnlRDTime.SuspendLayout();
            this.grpWorks.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.pnlBtn2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.grpModeFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "22.png");
            this.ilTool16.Images.SetKeyName(1, "33.png");
            this.ilTool16.Images.SetKeyName(2, "111.png");
            this.ilTool16.Images.SetKeyName(3, "File.png");
            // 
            // btnRDStop
            // 
            resources.ApplyResources(this.btnRDStop, "btnRDStop");
            this.btnRDStop.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDStop.ImageOptions.ImageIndex")));
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Click += new System.EventHandler(this.btnRDStop_Click);
            // 
            // btnRDStart
            // 
            resources.ApplyResources(this.btnRDStart, "btnRDStart");
            this.btnRDStart.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDStart.ImageOptions.ImageIndex")));
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Click += new System.EventHandler(this.btnRDStart_Click);
            // 
            // lblRDTime
            // 
            resources.ApplyResources(this.lblRDTime, "lblRDTime");
            this.lblRDTime.Name = "lblRDTime";
            // 
            // imgRDTB
            // 
            resources.ApplyResources(this.imgRDTB, "imgRDTB");
            this.imgRDTB.Name = "imgRDTB";
            this.imgRDTB.TabStop = false;
            // 
            // pnlRDTime
            // 
            resources.ApplyResources(this.pnlRDTime, "pnlRDTime");
            this.pnlRDTime.Controls.Add(this.lblRDTime);
            this.pnlRDTime.Controls.Add(this.imgRDTB);
            this.pnlRDTime.Name = "pnlRDTime";
            // 
            // btnRDFile
            // 
            resources.ApplyResources(this.btnRDFile, "btnRDFile");
            this.btnRDFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRDFile.ImageOptions.ImageIndex")));
            this.btnRDFile.ImageOptions.ImageList = this.ilTool16;
            this.btnRDFile.Name = "btnRDFile";
            this.btnRDFile.Click += new System.EventHandler(this.btnRDFile_Click);
            // 
            // grpWorks
            // 
            this.grpWorks.Controls.Add(this.pnlPlot);
            resources.ApplyResources(this.grpWorks, "grpWorks");
            this.grpWorks.Name = "grpWorks";
            this.grpWorks.TabStop = false;
            // 
            // pnlPlot
            // 
            resources.ApplyResources(this.pnlPlot, "pnlPlot");
            this.pnlPlot.Name = "pnlPlot";
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.grpWorks);
            this.pnl1.Controls.Add(this.grpDisplayText);
            this.pnl1.Controls.Add(this.pnlBtn2);
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.Name = "pnl1";
            // 
            // grpDisplayText
            // 
            resources.ApplyResources(this.grpDisplayText, "grpDisplayText");
            this.grpDisplayText.Name = "grpDisplayText";
            this.grpDisplayText.TabStop = false;
            // 
            // pnlBtn2
            // 
            this.pnlBtn2.Controls.Add(this.pnlRDTime);
            this.pnlBtn2.Controls.Add(this.btnRDStop);
            this.pnlBtn2.Controls.Add(this.btnRDStart);
            this.pnlBtn2.Controls.Add(this.btnRDFile);
            resources.ApplyResources(this.pnlBtn2, "pnlBtn2");
            this.pnlBtn2.Name = "pnlBtn2";
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnMFSZ);
            this.pnlMF.Controls.Add(this.btnBatShort);
            this.pnlMF.Controls.Add(this.btnBatTigger);
            this.pnlMF.Controls.Add(this.btnDevOnther);
            this.pnlMF.Controls.Add(this.btnMFLED);
            this.pnlMF.Controls.Add(this.btnMFListEdit);
            this.pnlMF.Controls.Add(this.btnMFListRun);
            this.pnlMF.Controls.Add(this.btnMFCVCR);
            this.pnlMF.Controls.Add(this.btnMFCPCC);
            this.pnlMF.Controls.Add(this.btnMFCRCC);
            this.pnlMF.Controls.Add(this.btnMFCVCC);
            this.pnlMF.Controls.Add(this.btnMFTimeTest);
            this.pnlMF.Controls.Add(this.btnMFOVP);
            this.pnlMF.Controls.Add(this.btnMFDynScan);
            this.pnlMF.Controls.Add(this.btnMFLoadEffect);
            this.pnlMF.Controls.Add(this.btnMFOPP);
            this.pnlMF.Controls.Add(this.btnMFOCP);
            this.pnlMF.Controls.Add(this.btnSEQEdit);
            this.pnlMF.Controls.Add(this.btnSEQRun);
            this.pnlMF.Controls.Add(this.btnDischarge);
            this.pnlMF.Controls.Add(this.btnMFShort);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnMFVon);
            this.pnlMF.Controls.Add(this.btnCCD4);
            this.pnlMF.Controls.Add(this.btnCC4);
            this.pnlMF.Controls.Add(this.btnCCD3);
            this.pnlMF.Controls.Add(this.btnCC3);
            this.pnlMF.Controls.Add(this.btnCCD2);
            this.pnlMF.Controls.Add(this.btnCC2);
            this.pnlMF.Controls.Add(this.btnCCD1);
            this.pnlMF.Controls.Add(this.btnCC1);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            this.pnlMF.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // btnMFSZ
            // 
            resources.ApplyResources(this.btnMFSZ, "btnMFSZ");
            this.btnMFSZ.Name = "btnMFSZ";
            // 
            // btnBatShort
            // 
            resources.ApplyResources(this.btnBatShort, "btnBatShort");
            this.btnBatShort.Name = "btnBatShort";
            // 
            // btnBatTigger
            // 
            resources.ApplyResources(this.btnBatTigger, "btnBatTigger");
            this.btnBatTigger.Name = "btnBatTigger";
            // 
            // btnDevOnther
            // 
            resources.ApplyResources(this.btnDevOnther, "btnDevOnther");
            this.btnDevOnther.Name = "btnDevOnther";
            // 
            // btnMFLED
            // 
            resources.ApplyResources(this.btnMFLED, "btnMFLED");
            this.btnMFLED.Name = "btnMFLED";
            // 
            // btnMFListEdit
            // 
            resources.ApplyResources(this.btnMFListEdit, "btnMFListEdit");
            this.btnMFListEdit.Name = "btnMFListEdit";
            // 
            // btnMFListRun
            // 
            resources.ApplyResources(this.btnMFListRun, "btnMFListRun");
            this.btnMFListRun.Name = "btnMFListRun";
            // 
            // btnMFCVCR
            // 
            resources.ApplyResources(this.btnMFCVCR, "btnMFCVCR");
            this.btnMFCVCR.Name = "btnMFCVCR";
            // 
            // btnMFCPCC
            // 
            resources.ApplyResources(this.btnMFCPCC, "btnMFCPCC");
            this.btnMFCPCC.Name = "btnMFCPCC";
            // 
            // btnMFCRCC
            // 
            resources.ApplyResources(this.btnMFCRCC, "btnMFCRCC");
            this.btnMFCRCC.Name = "btnMFCRCC";
            // 
            // btnMFCVCC
            // 
            resources.ApplyResources(this.btnMFCVCC, "btnMFCVCC");
            this.btnMFCVCC.Name = "btnMFCVCC";
            // 
            // btnMFTimeTest
            // 
            resources.ApplyResources(this.btnMFTimeTest, "btnMFTimeTest");
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            // 
            // btnMFOVP
            // 
            resources.ApplyResources(this.btnMFOVP, "btnMFOVP");
            this.btnMFOVP.Name = "btnMFOVP";
            // 
            // btnMFDynScan
            // 
            resources.ApplyResources(this.btnMFDynScan, "btnMFDynScan");
            this.btnMFDynScan.Name = "btnMFDynScan";
            // 
            // btnMFLoadEffect
            // 
            resources.ApplyResources(this.btnMFLoadEffect, "btnMFLoadEffect");
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            // 
            // btnMFOPP
            // 
            resources.ApplyResources(this.btnMFOPP, "btnMFOPP");
            this.btnMFOPP.Name = "btnMFOPP";
            // 
            // btnMFOCP
            // 
            resources.ApplyResources(this.btnMFOCP, "btnMFOCP");
            this.btnMFOCP.Name = "btnMFOCP";
            // 
            // btnSEQEdit
            // 
            resources.ApplyResources(this.btnSEQEdit, "btnSEQEdit");
            this.btnSEQEdit.Name = "btnSEQEdit";
            // 
            // btnSEQRun
            // 
            resources.ApplyResources(this.btnSEQRun, "btnSEQRun");
            this.btnSEQRun.Name = "btnSEQRun";
            // 
            // btnDischarge
            // 
            resources.ApplyResources(this.btnDischarge, "btnDischarge");
            this.btnDischarge.Name = "btnDischarge";
            // 
            // btnMFShort
            // 
            resources.ApplyResources(this.btnMFShort, "btnMFShort");
            this.btnMFShort.Name = "btnMFShort";
            // 
            // btnBatON
            // 
            resources.ApplyResources(this.btnBatON, "btnBatON");
            this.btnBatON.Name = "btnBatON";
            // 
            // btnDevProtect
            // 
            resources.ApplyResources(this.btnDevProtect, "btnDevProtect");
            this.btnDevProtect.Name = "btnDevProtect";
            // 
            // btnMFVon
            // 
            resources.ApplyResources(this.btnMFVon, "btnMFVon");
            this.btnMFVon.Name = "btnMFVon";
            // 
            // btnCCD4
            // 
            resources.ApplyResources(this.btnCCD4, "btnCCD4");
            this.btnCCD4.Name = "btnCCD4";
            // 
            // btnCC4
            // 
            resources.ApplyResources(this.btnCC4, "btnCC4");
            this.btnCC4.Name = "btnCC4";
            // 
            // btnCCD3
            // 
            resources.ApplyResources(this.btnCCD3, "btnCCD3");
            this.btnCCD3.Name = "btnCCD3";
            // 
            // btnCC3
            // 
            resources.ApplyResources(this.btnCC3, "btnCC3");
            this.btnCC3.Name = "btnCC3";
            // 
            // btnCCD2
            // 
            resources.ApplyResources(this.btnCCD2, "btnCCD2");
            this.btnCCD2.Name = "btnCCD2";
            // 
            // btnCC2
            // 
            resources.ApplyResources(this.btnCC2, "btnCC2");
            this.btnCC2.Name = "btnCC2";
            // 
            // btnCCD1
            // 
            resources.ApplyResources(this.btnCCD1, "btnCCD1");
            this.btnCCD1.Name = "btnCCD1";
            // 
            // btnCC1
            // 
            resources.ApplyResources(this.btnCC1, "btnCC1");
            this.btnCC1.Name = "btnCC1";
            // 
            // btnBatOFF
            // 
            resources.ApplyResources(this.btnBatOFF, "btnBatOFF");
            this.btnBatOFF.Name = "btnBatOFF";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet6S2);
            this.grpZHRet.Controls.Add(this.lblZHRet6S1);
            this.grpZHRet.Controls.Add(this.lblZHRet5S2);
            this.grpZHRet.Controls.Add(this.lblZHRet5S1);
            this.grpZHRet.Controls.Add(this.lblZHRet4S2);
            this.grpZHRet.Controls.Add(this.lblZHRet4S1);
            this.grpZHRet.Controls.Add(this.lblZHRet3S2);
            this.grpZHRet.Controls.Add(this.lblZHRet3S1);
            this.grpZHRet.Controls.Add(this.lblZHRet2S2);
            this.grpZHRet.Controls.Add(this.lblZHRet2S1);
            this.grpZHRet.Controls.Add(this.lblZHRet1S2);
            this.grpZHRet.Controls.Add(this.lblZHRet1S1);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet6S2
            // 
            this.lblZHRet6S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet6S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet6S2, "lblZHRet6S2");
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            // 
            // lblZHRet6S1
            // 
            resources.ApplyResources(this.lblZHRet6S1, "lblZHRet6S1");
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            // 
            // lblZHRet5S2
            // 
            this.lblZHRet5S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet5S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet5S2, "lblZHRet5S2");
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            // 
            // lblZHRet5S1
            // 
            resources.ApplyResources(this.lblZHRet5S1, "lblZHRet5S1");
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            // 
            // lblZHRet4S2
            // 
            this.lblZHRet4S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet4S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet4S2, "lblZHRet4S2");
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            // 
            // lblZHRet4S1
            // 
            resources.ApplyResources(this.lblZHRet4S1, "lblZHRet4S1");
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            // 
            // lblZHRet3S2
            // 
            this.lblZHRet3S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet3S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet3S2, "lblZHRet3S2");
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            // 
            // lblZHRet3S1
            // 
            resources.ApplyResources(this.lblZHRet3S1, "lblZHRet3S1");
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            // 
            // lblZHRet2S2
            // 
            this.lblZHRet2S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet2S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet2S2, "lblZHRet2S2");
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            // 
            // lblZHRet2S1
            // 
            resources.ApplyResources(this.lblZHRet2S1, "lblZHRet2S1");
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            // 
            // lblZHRet1S2
            // 
            this.lblZHRet1S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet1S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet1S2, "lblZHRet1S2");
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            // 
            // lblZHRet1S1
            // 
            resources.ApplyResources(this.lblZHRet1S1, "lblZHRet1S1");
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // grpModeFunc
            // 
            this.grpModeFunc.Controls.Add(this.pnlMF);
            resources.ApplyResources(this.grpModeFunc, "grpModeFunc");
            this.grpModeFunc.Name = "grpModeFunc";
            this.grpModeFunc.TabStop = false;
            // 
            // FrameHostPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.grpModeFunc);
            this.Name = "FrameHostPage";
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRDTB)).EndInit();
            this.pnlRDTime.ResumeLayout(false);
            this.pnlRDTime.PerformLayout();
            this.grpWorks.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.pnlBtn2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpModeFunc.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
