/*
 * A WinForms user control that shows a list of channel pages in either a card view or a list view,
 * with a column of operation buttons and a right-click menu that mirrors them. Callers fill the
 * channel list with ClearChl and AddChl, then call UpdateChl to push it into both views, and call
 * DoRefrashData repeatedly to refresh the visible view, the bottom result panel and the status
 * counters. Picking an item in either view hands that channel to the shared THostPageOP object,
 * which every button and menu item drives. Buttons first pass it the whole channel list; menu
 * items act on whatever it was last given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CPub;
using CPubBattery;
using CPubBattery.APIInstrument;
using CPubBattery.UIHost;
using IXSATRA.Host;

namespace IXSATRA.UIHost
{
    class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Channel pages shown in both views; AddChl and ClearChl change only this list, and the
        /// views see it after UpdateChl.
        /// </summary>
        private TChlPageList FChlList;

        private FrameHostListView FFraViewList;

        private FrameHostCardViewWPF FFraViewCard;

        /// <summary>
        /// Shared operation target: it holds the selected channel (SelectedChl) and the channel set
        /// last passed with PutChl, and all actions run through it.
        /// </summary>
        private THostPageOP FOPMgr;

        /// <summary>
        /// Index 0 is the card view and index 1 the list view; PutViewPage sets at most one entry
        /// true.
        /// </summary>
        bool[] FVisiblePage = new bool[2];

        /// <summary>
        /// Registry of operation buttons with their menu items, visibility and category ("MF",
        /// "QS", "TD" or none); UpdateMFBtnLayout reads it to place the buttons.
        /// </summary>
        TPubActionList FactListMain;

        /// <summary>
        /// Designer captions of the status labels, kept so RefrashTJ can rebuild "caption:count"
        /// each time instead of appending to text it already changed.
        /// </summary>
        string FlblZTText1;

        string FlblZTText2;

        string FlblZTText3;

        string FlblZTText4;

        private IContainer components;
        private Panel pnlNavBar2;
        private SimpleButton btnRDStop;
        private SimpleButton btnRDStart;
        private Panel pnlNavBar1;
        private Label lblZTHint;
        private Panel pnlHint;
        private Panel pnlViewList;
        private Panel pnlWork;
        private ContextMenuStrip pmChl;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mIDOFF;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mIDRDStart;
        private ToolStripMenuItem mIDRDStop;
        private ToolStripSeparator toolStripMenuItem99;
        private ToolStripMenuItem mIDDataFile;
        private ToolStripMenuItem mIDMFPower;
        private ToolStripMenuItem mIDMFCharge;
        private ToolStripMenuItem mIDMFSOC;
        private ToolStripMenuItem mIDMFSEQ;
        private ToolStripMenuItem mIDQSSEQ;
        private ToolStripMenuItem mIDQSSOC;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mIDDevProtect;
        private ToolStripMenuItem mIDON;
        private Panel pnlViewCard;
        private GroupControl grpZHRet;
        private Label lblZHRet6S2;
        private Label lblZHRet6S1;
        private Label lblZHRet5S2;
        private Label lblZHRet5S1;
        private Label lblZHRet4S2;
        private Label lblZHRet4S1;
        private Label lblZHRet3S2;
        private Label lblZHRet3S1;
        private Label lblZHRet2S2;
        private Label lblZHRet2S1;
        private Label lblZHRet1S2;
        private Label lblZHRet1S1;
        private Panel pnlMF;
        private SimpleButton btnMFSOC;
        private SimpleButton btnMFCharge;
        private SimpleButton btnMFPower;
        private SimpleButton btnQSSOC;
        private SimpleButton btnQSSEQ;
        private SimpleButton btnBatON;
        private SimpleButton btnDevProtect;
        private SimpleButton btnBatOFF;
        private SimpleButton btnMFSEQ;
        private ToolStripSeparator toolStripSeparator3;
        private SimpleButton btnMFTestDelay;
        private ToolStripMenuItem mIDMFTestDelay;
        private LabelControl lblZT4SaveDat;
        private LabelControl lblZT1;
        private LabelControl lblZT2;
        private LabelControl lblZT3;
        private ToolStripMenuItem mIDNGCount;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrameHostPageMain()
        {
            // Must run first, because the lines below use designer controls such as pnlViewList,
            // lblZT1 and pmChl.
            InitializeComponent();

            // 初始化数据
            FChlList = new TChlPageList();
            // FactListMain must exist before InitBtnOP registers buttons in it.
            FactListMain = new TPubActionList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            // Both frames are docked into their own panel, and both route item selection into the
            // same handler, so either view can set the current channel.
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;
            FFraViewCard.OnMySelectedItem += EvtHVSelectedItem;

            // Read before RefrashTJ first overwrites these labels.
            FlblZTText1 = lblZT1.Text;
            FlblZTText2 = lblZT2.Text;
            FlblZTText3 = lblZT3.Text;
            FlblZTText4 = lblZT4SaveDat.Text;

            pmChl.Opening += new System.ComponentModel.CancelEventHandler(pmChl_Opening);

            // Starts on the list view, index 1.
            PutViewPage(1);

            // Runs last; binding copies each button's designer text onto its menu item, and the
            // layout step needs every registration done.
            InitBtnOP();
        }

        /// <summary>
        /// Drops both view references and frees the card frame; nothing that touches the views,
        /// such as UpdateChl or DoRefrashData, may be called afterwards.
        /// </summary>
        public void Free()
        {
            FFraViewList = null;
            if (FFraViewCard != null)
            {
                FFraViewCard.Free();
            }
            FFraViewCard = null;
        }
        public void InitShow()
        {
            
        }

        public void ClearChl()
        {
            FChlList.Clear();
        }

        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Rebinds both views to the current channel list and to the shared context menu, hides the
        /// on-time column and sets port-name column visibility from the argument.
        /// </summary>
        public void UpdateChl(bool AVisiblePortName = false)
        {
            // Clears the bottom result labels, since the channel they showed may no longer be in
            // the list.
            ClearZHRet();
            FOPMgr.VisiblePortName = AVisiblePortName;

            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);
            FFraViewList.VisibleOnTime = false;
            FFraViewList.VisibleColumnPortName = AVisiblePortName;

            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);
            FFraViewCard.VisibleOnTime = false;
            FFraViewCard.VisibleColumnPortName = AVisiblePortName;

            if (FChlList.Count > 0)
            {
                // Test-delay availability is taken from the first channel only; for example, if
                // channel 0 reports false, the button and menu item are hidden for all channels.
                // With an empty list they keep their previous state.
                var AVisible = FChlList[0].HostChl.EnabledTestDelay();

                // 显示和启用延时测电阻按键
                btnMFTestDelay.Visible = AVisible;
                btnMFTestDelay.Enabled = AVisible;
                mIDMFTestDelay.Visible = AVisible;
                mIDMFTestDelay.Enabled = AVisible;
            }
        }

        /// <summary>
        /// Only a new connection clears the list view's focused row; a disconnect changes nothing
        /// here.
        /// </summary>
        public void UpdateConnectZT(bool AbConnected)
        {
            if (AbConnected) // 连接后
            {
                FFraViewList.ClearFocusedRow();
            }
        }

        public void DoWMObject(object AValue)
        {
        }

        /// <summary>
        /// Only the visible view is refreshed. The result panel follows FOPMgr.SelectedChl, and a
        /// null selection clears it.
        /// </summary>
        public void DoRefrashData()
        {
            if (ViewPageList())
            {
                FFraViewList.RefrashList();
            }
            if (ViewPageCard())
            {
                FFraViewCard.RefrashList();
            }
            ShowZHRet(FOPMgr.SelectedChl);
            RefrashTJ();
        }

        /// <summary>
        /// Each channel is counted once as on or off, so the two counts sum to FChlList.Count. For
        /// example, 5 channels with 3 on and 1 recording give "caption1:2", "caption2:3" and
        /// "caption4:1". lblZT3 is not touched here.
        /// </summary>
        private void RefrashTJ()
        {
            // 统计状态数据
            int LonCount = 0;
            int LOffCount = 0;
            int LSaveDATRun = 0;
            foreach (TChlPage AChl in FChlList)
            {
                if (AChl.IsON)
                {
                    LonCount += 1;
                }
                else
                {
                    LOffCount += 1;
                }
                if (AChl.RecordDAT.IsRun)
                {
                    LSaveDATRun += 1;
                }
            }
            lblZT1.Text = string.Format("{0}:{1}", FlblZTText1, LOffCount);
            lblZT2.Text = string.Format("{0}:{1}", FlblZTText2, LonCount);
            lblZT4SaveDat.Text = string.Format("{0}:{1}", FlblZTText4, LSaveDATRun);
        }

        /// <summary>
        /// Selections that are not TChlPage are ignored, and the previous channel stays selected.
        /// </summary>
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            if (e.Selected is TChlPage)
            {
                var AChl = e.Selected as TChlPage;
                FOPMgr.PutChl(AChl);
                ShowZHRet(AChl);
            }
        }

        /// <summary>
        /// Only the list view gets DoFocusedNode before the menu opens; with the card view shown,
        /// nothing runs here.
        /// </summary>
        void pmChl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ViewPageList())
            {
                FFraViewList.DoFocusedNode();
            }
        }

        /// <summary>
        /// 初始化操作按键
        /// </summary>
        private void InitBtnOP()
        {
            // 初始化首页界面上物理操作按键
            btnRDStart.ToolTip = btnRDStart.Text;
            btnRDStart.Text = "";
            btnRDStop.ToolTip = btnRDStop.Text;
            btnRDStop.Text = "";
            // The recording counter label is shown only when LangID is 0.
            lblZT4SaveDat.Visible = TAppPublic.LangID == 0;
            mIDNGCount.Visible = G_AppGlobal.IsBRIVALIOCode;

            // 绑定功能操作按键和菜单
            btnBatON.Click += new System.EventHandler(btnBatON_Click);
            btnBatOFF.Click += new System.EventHandler(btnBatOFF_Click);

            // 设备全局按键
            FactListMain.Clear();

            // 工步模式功能按键和菜单
            BindBtnMF(TDevModeFunc.__POWER, btnMFPower, mIDMFPower);
            BindBtnMF(TDevModeFunc.__CHARGE, btnMFCharge, mIDMFCharge);
            BindBtnMF(TDevModeFunc.__SOC, btnMFSOC, mIDMFSOC);
            BindBtnMF(TDevModeFunc.__SEQ, btnMFSEQ, mIDMFSEQ);

            // 延时测电阻功能按键和菜单
            BindBtnTestDelay(btnMFTestDelay, mIDMFTestDelay);

            // 搁置工步模式功能按键和菜单
            BindBtnQS(TDevModeFunc.__SEQ, btnQSSEQ, mIDQSSEQ);
            BindBtnQS(TDevModeFunc.__SOC, btnQSSOC, mIDQSSOC);

            // 设备选项按键，和菜单
            BindBtnDevOption( TDevPropFunc.PROTECT, btnDevProtect, mIDDevProtect);

            // 按产品调整按键显示
            bool AVisible = G_AppGlobal.IsIXSATRA() || G_AppGlobal.IsN23010();
            // The protect button is shown only on IXSATRA or N23010.
            FactListMain.PutVisibleBtnFunc(btnDevProtect, AVisible);
            // On N23XX products the charge, SOC and rest-SOC buttons are hidden through
            // FactListMain, so the layout closes their gaps.
            if (G_AppGlobal.IsN23XX())
            {
                FactListMain.PutVisibleBtnFunc(btnMFCharge, false);
                FactListMain.PutVisibleBtnFunc(btnMFSOC, false);
                FactListMain.PutVisibleBtnFunc(btnQSSOC, false);
            }

            // 按键显示状态调整操作按键布局 
            UpdateMFBtnLayout();
        }

        /// <summary>
        /// The mode number goes into the button Tag, and the menu item copies the button's text and
        /// Tag. This replaces the designer Tag "0", so both click paths read the same mode.
        /// Convert.ToInt32 in the handlers accepts this boxed int.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(btnOP_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDOP_Click);
            }

            var AItem = FactListMain.AddItem(ABtn, AMID, true);
            AItem.Category = "MF";
        }

        /// <summary>
        /// Same binding as BindBtnMF, but wired to the rest-mode (QS) handlers and tagged "QS" for
        /// layout.
        /// </summary>
        private void BindBtnQS(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(btnQS_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDQS_Click);
            }

            var AItem = FactListMain.AddItem(ABtn, AMID, true);
            AItem.Category = "QS";
        }

        /// <summary>
        /// Registered without a category, so the MF loop in UpdateMFBtnLayout skips it and it is
        /// placed by a fixed offset.
        /// </summary>
        private void BindBtnDevOption(TDevPropFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(btnDevOption_Click);

            if (AMID != null)
            {
                AMID.Text =ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDDevOption_Click);
            }

            FactListMain.AddItem(ABtn, AMID, true);
        }

        /// <summary>
        /// The button Tag is not set, and the menu item copies whatever Tag the button already has;
        /// neither test-delay handler reads Tag.
        /// </summary>
        private void BindBtnTestDelay(SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Click += new System.EventHandler(btnTestDelay_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(mIDTestDelay_Click);
            }

            var AItem = FactListMain.AddItem(ABtn, AMID, true);
            AItem.Category = "TD";
        }

        /// <summary>
        /// Stacks visible MF/TD buttons from y=4, then QS buttons, then protect, then ON/OFF. Every
        /// step uses btnMFSEQ's height, so all buttons are assumed to share it.
        /// </summary>
        private void UpdateMFBtnLayout()
        {
            // 按键显示状态调整操作按键布局 
            int n = 4;
            int h = btnMFSEQ.Height;
            const int m = 4;

            // 更新工步模式按键布局
            for (int i = 0; i < FactListMain.Count; i++)
            {
                var item = FactListMain[i];
                if (item.Visible)
                {
                    if (item.Category == "MF" || item.Category == "TD")
                    {
                        item.Btn.Top = n;
                        n = n + item.Btn.Height + 4;
                    }
                }
            }

            // 更新搁置模式按键布局
            var AItem = FactListMain.FindItem(btnQSSEQ);
            // Continuing the example, QS SEQ goes to 174+30+4=208, a gap of one button height, and
            // QS SOC to 208+34=242. A hidden QS button takes no space.
            if (AItem != null && AItem.Visible) 
            {
                btnQSSEQ.Top = n + h + m;
                n = btnQSSEQ.Top;
            }
            AItem = FactListMain.FindItem(btnQSSOC);
            if (AItem != null && AItem.Visible)
            {
                btnQSSOC.Top = n + h + m;
                n = btnQSSOC.Top;
            }

            // 更新设备选项按键布局
            n = n + 12;
            btnDevProtect.Top = n + h;
            n = btnDevProtect.Top;

            // 更新定制操作按键
            n = n + 12;
            // In the example ON lands at 284+12+30=326, and OFF shares its row.
            btnBatON.Top = n + h;
            btnBatOFF.Top = btnBatON.Top;
        }

        /// <summary>
        /// Index 0 shows the card view and 1 the list view; any other index hides both and still
        /// returns true. False comes only from an exception.
        /// </summary>
        public bool PutViewPage(int APageIndex)
        {
            try
            {
                for (int i = 0; i < FVisiblePage.Length; i++)
                {
                    FVisiblePage[i] = i == APageIndex;
                }
                pnlViewCard.Visible = FVisiblePage[0];
                pnlViewList.Visible = FVisiblePage[1];
                pnlViewList.Dock = DockStyle.Fill;
                pnlViewCard.Dock = DockStyle.Fill;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards the index to the card frame's PutVDT; any exception becomes false.
        /// </summary>
        public bool PutViewVT2(int APageIndex)
        {
            try
            {
                FFraViewCard.PutVDT(APageIndex);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An out-of-range index throws inside the try and yields false.
        /// </summary>
        public bool GetViewPageChecked(int OP)
        {
            try
            {
                return FVisiblePage[OP];
            }
            catch
            {
                return false;
            }
        }

        public bool ViewPageCard()
        {
            return FVisiblePage[0];
        }

        public bool ViewPageList()
        {
            return FVisiblePage[1];
        }

        /// <summary>
        /// The button form first passes the whole channel list, while the menu form below uses the
        /// channels FOPMgr already holds.
        /// </summary>
        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                int n1 = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(n1);
            }
        }

        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int n1 = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(n1);
            }
        }

        /// <summary>
        /// The Tag set by BindBtnMF is cast back to TDevModeFunc; the action covers all channels.
        /// </summary>
        private void btnOP_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                int n1 = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart((TDevModeFunc)n1);
            }
        }

        /// <summary>
        /// No PutChl here, so the mode runs on the channel set from the last selection or button
        /// press.
        /// </summary>
        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int n1 = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart((TDevModeFunc)n1);
            }
        }

        /// <summary>
        /// Rest-mode start over all channels, with the mode taken from the Tag set by BindBtnQS.
        /// </summary>
        private void btnQS_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                int n1 = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutQSStart((TDevModeFunc)n1);
            }
        }

        void mIDQS_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int n1 = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutQSStart((TDevModeFunc)n1);
            }
        }

        /// <summary>
        /// Delay test over all channels; the menu variant below uses the current channel set.
        /// </summary>
        private void btnTestDelay_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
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

        /// <summary>
        /// 结束运行后
        /// </summary> 
        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            // Acts on the whole channel list.
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        }

        private void btnBatON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        }

        /// <summary>
        /// ChkChlIsOK(true) gates the action; if it fails, the handler returns without switching
        /// anything.
        /// </summary>
        private void mIDON_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutON();
        }

        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutOFF();
        }

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStop();
        }

        /// <summary>
        /// An empty list returns before any dialog opens. The dialog is loaded with all channels,
        /// and only when it reports IsUpdate are the chosen ones sent. On cancel FOPMgr keeps its
        /// previous channel set.
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0) return;

            TChlPageList LChl = new TChlPageList();

            FormChooseChl frm = FOPMgr.CreateDlgChoose();
            frm.LoadChl_All(FChlList, true);
            frm.ShowDialog();
            bool AbNext = frm.IsUpdate;
            if (AbNext)
            {
                frm.GetDestChl(LChl);
            }
            if (!AbNext) return;

            FOPMgr.PutChl(LChl);
            FOPMgr.RDStart();
        }

        /// <summary>
        /// Same choose-then-act flow as btnBatRDStart_Click, ending in RDStop.
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0) return;

            TChlPageList LChl = new TChlPageList();

            FormChooseChl frm = FOPMgr.CreateDlgChoose();
            frm.LoadChl_All(FChlList, true);
            frm.ShowDialog();
            bool AbNext = frm.IsUpdate;
            if (AbNext)
            {
                frm.GetDestChl(LChl);
            }
            if (!AbNext) return;

            FOPMgr.PutChl(LChl);
            FOPMgr.RDStop();
        }

        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Uses the selected channel only, not the channel set from the last button.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }

        void mIDNGCount_Click(object sender, EventArgs e)
        {
            var FChl = FOPMgr.SelectedChl;
            // Without a selected channel the dialog is not shown.
            if (FChl == null) return;

            FormNGCount frm = new FormNGCount();
            frm.RefrashList(FChl.ZHRetList);
            frm.ShowDialog();
        }

        // ------------------------------ 底部返回值 -------------------------//
        void ClearZHRet()
        {
            // Empties all six slot rows, both caption (S1) and value (S2).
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
        /// DTRet slots 0 to 5 fill label rows 1 to 6, so slot 2 goes to lblZHRet3S1/S2. Slots 1 to
        /// 5 also become list-view column headers through PutHeadStr; slot 0 does not.
        /// </summary>
        void ShowZHRet(TChlPage AChl)
        {
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }

            int n1 = 0;
            string s1, s2;
            AChl.DTRet(n1, out s1,out s2);
            lblZHRet1S1.Text = s1;
            lblZHRet1S2.Text = s2;


            n1 = 1;
            AChl.DTRet(n1, out s1, out s2);
            lblZHRet2S1.Text = s1;
            lblZHRet2S2.Text = s2;

            FFraViewList.PutHeadStr(n1, s1);

            n1 = 2;

            AChl.DTRet(n1, out s1, out s2);
            lblZHRet3S1.Text = s1;
            lblZHRet3S2.Text = s2;

            FFraViewList.PutHeadStr(n1, s1);

            n1 = 3;

            AChl.DTRet(n1, out s1, out s2);
            lblZHRet4S1.Text = s1;
            lblZHRet4S2.Text = s2;

            FFraViewList.PutHeadStr(n1, s1);

            n1 = 4;

            AChl.DTRet(n1, out s1, out s2);
            lblZHRet5S1.Text = s1;
            lblZHRet5S2.Text = s2;

            FFraViewList.PutHeadStr(n1, s1);

            n1 = 5;

            AChl.DTRet(n1, out s1, out s2);
            lblZHRet6S1.Text = s1;
            lblZHRet6S2.Text = s2;

            FFraViewList.PutHeadStr(n1, s1);


            // Replaces slot 0's caption with the device caption, while slot 0's value in
            // lblZHRet1S2 is kept.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }

        /// <summary>
        /// Frees the designer component container (which owns pmChl) before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, positions and images come from the resource file. The RD buttons
        /// and the ON, OFF, RD, data-file and NG menu items are wired here, while mode, rest,
        /// option and ON/OFF buttons are wired in InitBtnOP. The designer Tag "0" on the mode menu
        /// items is overwritten there.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameHostPageMain));
            pnlNavBar2 = new Panel();
            pnlMF = new Panel();
            btnMFTestDelay = new SimpleButton();
            btnMFSEQ = new SimpleButton();
            btnMFSOC = new SimpleButton();
            btnMFCharge = new SimpleButton();
            btnMFPower = new SimpleButton();
            btnQSSOC = new SimpleButton();
            btnQSSEQ = new SimpleButton();
            btnBatON = new SimpleButton();
            btnDevProtect = new SimpleButton();
            btnBatOFF = new SimpleButton();
            grpZHRet = new GroupControl();
            lblZHRet6S2 = new Label();
            lblZHRet6S1 = new Label();
            lblZHRet5S2 = new Label();
            lblZHRet5S1 = new Label();
            lblZHRet4S2 = new Label();
            lblZHRet4S1 = new Label();
            lblZHRet3S2 = new Label();
            lblZHRet3S1 = new Label();
            lblZHRet2S2 = new Label();
            lblZHRet2S1 = new Label();
            lblZHRet1S2 = new Label();
            lblZHRet1S1 = new Label();
            btnRDStop = new SimpleButton();
            btnRDStart = new SimpleButton();
            pnlNavBar1 = new Panel();
            lblZTHint = new Label();
            pnlHint = new Panel();
            lblZT3 = new LabelControl();
            lblZT4SaveDat = new LabelControl();
            lblZT1 = new LabelControl();
            lblZT2 = new LabelControl();
            pnlViewList = new Panel();
            pnlWork = new Panel();
            pnlViewCard = new Panel();
            pmChl = new ContextMenuStrip(components);
            mIDMFPower = new ToolStripMenuItem();
            mIDMFCharge = new ToolStripMenuItem();
            mIDMFSOC = new ToolStripMenuItem();
            mIDMFSEQ = new ToolStripMenuItem();
            mIDMFTestDelay = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            mIDQSSEQ = new ToolStripMenuItem();
            mIDQSSOC = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            mIDON = new ToolStripMenuItem();
            mIDOFF = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            mIDDevProtect = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            mIDRDStart = new ToolStripMenuItem();
            mIDRDStop = new ToolStripMenuItem();
            toolStripMenuItem99 = new ToolStripSeparator();
            mIDDataFile = new ToolStripMenuItem();
            mIDNGCount = new ToolStripMenuItem();
            pnlNavBar2.SuspendLayout();
            pnlMF.SuspendLayout();
            ((ISupportInitialize)grpZHRet).BeginInit();
            grpZHRet.SuspendLayout();
            pnlNavBar1.SuspendLayout();
            pnlHint.SuspendLayout();
            pnlWork.SuspendLayout();
            pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            pnlNavBar2.Controls.Add(pnlMF);
            pnlNavBar2.Controls.Add(grpZHRet);
            resources.ApplyResources(pnlNavBar2, "pnlNavBar2");
            pnlNavBar2.Name = "pnlNavBar2";
            // 
            // pnlMF
            // 
            pnlMF.Controls.Add(btnMFTestDelay);
            pnlMF.Controls.Add(btnMFSEQ);
            pnlMF.Controls.Add(btnMFSOC);
            pnlMF.Controls.Add(btnMFCharge);
            pnlMF.Controls.Add(btnMFPower);
            pnlMF.Controls.Add(btnQSSOC);
            pnlMF.Controls.Add(btnQSSEQ);
            pnlMF.Controls.Add(btnBatON);
            pnlMF.Controls.Add(btnDevProtect);
            pnlMF.Controls.Add(btnBatOFF);
            resources.ApplyResources(pnlMF, "pnlMF");
            pnlMF.Name = "pnlMF";
            // 
            // btnMFTestDelay
            // 
            resources.ApplyResources(btnMFTestDelay, "btnMFTestDelay");
            btnMFTestDelay.Name = "btnMFTestDelay";
            // 
            // btnMFSEQ
            // 
            resources.ApplyResources(btnMFSEQ, "btnMFSEQ");
            btnMFSEQ.Name = "btnMFSEQ";
            // 
            // btnMFSOC
            // 
            resources.ApplyResources(btnMFSOC, "btnMFSOC");
            btnMFSOC.Name = "btnMFSOC";
            // 
            // btnMFCharge
            // 
            resources.ApplyResources(btnMFCharge, "btnMFCharge");
            btnMFCharge.Name = "btnMFCharge";
            // 
            // btnMFPower
            // 
            resources.ApplyResources(btnMFPower, "btnMFPower");
            btnMFPower.Name = "btnMFPower";
            // 
            // btnQSSOC
            // 
            resources.ApplyResources(btnQSSOC, "btnQSSOC");
            btnQSSOC.Name = "btnQSSOC";
            // 
            // btnQSSEQ
            // 
            resources.ApplyResources(btnQSSEQ, "btnQSSEQ");
            btnQSSEQ.Name = "btnQSSEQ";
            // 
            // btnBatON
            // 
            resources.ApplyResources(btnBatON, "btnBatON");
            btnBatON.Name = "btnBatON";
            // 
            // btnDevProtect
            // 
            resources.ApplyResources(btnDevProtect, "btnDevProtect");
            btnDevProtect.Name = "btnDevProtect";
            // 
            // btnBatOFF
            // 
            resources.ApplyResources(btnBatOFF, "btnBatOFF");
            btnBatOFF.Name = "btnBatOFF";
            // 
            // grpZHRet
            // 
            grpZHRet.Controls.Add(lblZHRet6S2);
            grpZHRet.Controls.Add(lblZHRet6S1);
            grpZHRet.Controls.Add(lblZHRet5S2);
            grpZHRet.Controls.Add(lblZHRet5S1);
            grpZHRet.Controls.Add(lblZHRet4S2);
            grpZHRet.Controls.Add(lblZHRet4S1);
            grpZHRet.Controls.Add(lblZHRet3S2);
            grpZHRet.Controls.Add(lblZHRet3S1);
            grpZHRet.Controls.Add(lblZHRet2S2);
            grpZHRet.Controls.Add(lblZHRet2S1);
            grpZHRet.Controls.Add(lblZHRet1S2);
            grpZHRet.Controls.Add(lblZHRet1S1);
            resources.ApplyResources(grpZHRet, "grpZHRet");
            grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet6S2
            // 
            resources.ApplyResources(lblZHRet6S2, "lblZHRet6S2");
            lblZHRet6S2.Name = "lblZHRet6S2";
            // 
            // lblZHRet6S1
            // 
            resources.ApplyResources(lblZHRet6S1, "lblZHRet6S1");
            lblZHRet6S1.AutoEllipsis = true;
            lblZHRet6S1.Name = "lblZHRet6S1";
            // 
            // lblZHRet5S2
            // 
            resources.ApplyResources(lblZHRet5S2, "lblZHRet5S2");
            lblZHRet5S2.Name = "lblZHRet5S2";
            // 
            // lblZHRet5S1
            // 
            resources.ApplyResources(lblZHRet5S1, "lblZHRet5S1");
            lblZHRet5S1.AutoEllipsis = true;
            lblZHRet5S1.Name = "lblZHRet5S1";
            // 
            // lblZHRet4S2
            // 
            resources.ApplyResources(lblZHRet4S2, "lblZHRet4S2");
            lblZHRet4S2.Name = "lblZHRet4S2";
            // 
            // lblZHRet4S1
            // 
            resources.ApplyResources(lblZHRet4S1, "lblZHRet4S1");
            lblZHRet4S1.AutoEllipsis = true;
            lblZHRet4S1.Name = "lblZHRet4S1";
            // 
            // lblZHRet3S2
            // 
            resources.ApplyResources(lblZHRet3S2, "lblZHRet3S2");
            lblZHRet3S2.Name = "lblZHRet3S2";
            // 
            // lblZHRet3S1
            // 
            resources.ApplyResources(lblZHRet3S1, "lblZHRet3S1");
            lblZHRet3S1.AutoEllipsis = true;
            lblZHRet3S1.Name = "lblZHRet3S1";
            // 
            // lblZHRet2S2
            // 
            resources.ApplyResources(lblZHRet2S2, "lblZHRet2S2");
            lblZHRet2S2.Name = "lblZHRet2S2";
            // 
            // lblZHRet2S1
            // 
            resources.ApplyResources(lblZHRet2S1, "lblZHRet2S1");
            lblZHRet2S1.AutoEllipsis = true;
            lblZHRet2S1.Name = "lblZHRet2S1";
            // 
            // lblZHRet1S2
            // 
            resources.ApplyResources(lblZHRet1S2, "lblZHRet1S2");
            lblZHRet1S2.Name = "lblZHRet1S2";
            // 
            // lblZHRet1S1
            // 
            resources.ApplyResources(lblZHRet1S1, "lblZHRet1S1");
            lblZHRet1S1.AutoEllipsis = true;
            lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // btnRDStop
            // 
            btnRDStop.ImageOptions.Image = (Image)resources.GetObject("btnRDStop.ImageOptions.Image");
            btnRDStop.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            resources.ApplyResources(btnRDStop, "btnRDStop");
            btnRDStop.Name = "btnRDStop";
            btnRDStop.Click += new System.EventHandler(btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            btnRDStart.ImageOptions.Image = (Image)resources.GetObject("btnRDStart.ImageOptions.Image");
            btnRDStart.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            resources.ApplyResources(btnRDStart, "btnRDStart");
            btnRDStart.Name = "btnRDStart";
            btnRDStart.Click += new System.EventHandler(btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            pnlNavBar1.Controls.Add(btnRDStop);
            pnlNavBar1.Controls.Add(btnRDStart);
            resources.ApplyResources(pnlNavBar1, "pnlNavBar1");
            pnlNavBar1.Name = "pnlNavBar1";
            // 
            // lblZTHint
            // 
            resources.ApplyResources(lblZTHint, "lblZTHint");
            lblZTHint.BackColor = Color.Transparent;
            lblZTHint.Name = "lblZTHint";
            // 
            // pnlHint
            // 
            pnlHint.Controls.Add(lblZT3);
            pnlHint.Controls.Add(lblZT4SaveDat);
            pnlHint.Controls.Add(lblZT1);
            pnlHint.Controls.Add(lblZT2);
            pnlHint.Controls.Add(lblZTHint);
            resources.ApplyResources(pnlHint, "pnlHint");
            pnlHint.Name = "pnlHint";
            // 
            // lblZT3
            // 
            resources.ApplyResources(lblZT3, "lblZT3");
            lblZT3.Appearance.BackColor = Color.Red;
            lblZT3.Appearance.ForeColor = Color.White;
            lblZT3.Appearance.Options.UseBackColor = true;
            lblZT3.Appearance.Options.UseForeColor = true;
            lblZT3.Appearance.Options.UseTextOptions = true;
            lblZT3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblZT3.Name = "lblZT3";
            // 
            // lblZT4SaveDat
            // 
            resources.ApplyResources(lblZT4SaveDat, "lblZT4SaveDat");
            lblZT4SaveDat.Appearance.BackColor = Color.Silver;
            lblZT4SaveDat.Appearance.Options.UseBackColor = true;
            lblZT4SaveDat.Appearance.Options.UseTextOptions = true;
            lblZT4SaveDat.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblZT4SaveDat.Name = "lblZT4SaveDat";
            // 
            // lblZT1
            // 
            resources.ApplyResources(lblZT1, "lblZT1");
            lblZT1.Appearance.BackColor = Color.Gray;
            lblZT1.Appearance.Options.UseBackColor = true;
            lblZT1.Appearance.Options.UseTextOptions = true;
            lblZT1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblZT1.Name = "lblZT1";
            // 
            // lblZT2
            // 
            resources.ApplyResources(lblZT2, "lblZT2");
            lblZT2.Appearance.BackColor = Color.Lime;
            lblZT2.Appearance.Options.UseBackColor = true;
            lblZT2.Appearance.Options.UseTextOptions = true;
            lblZT2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblZT2.Name = "lblZT2";
            // 
            // pnlViewList
            // 
            resources.ApplyResources(pnlViewList, "pnlViewList");
            pnlViewList.Name = "pnlViewList";
            // 
            // pnlWork
            // 
            pnlWork.Controls.Add(pnlViewCard);
            pnlWork.Controls.Add(pnlViewList);
            pnlWork.Controls.Add(pnlHint);
            resources.ApplyResources(pnlWork, "pnlWork");
            pnlWork.Name = "pnlWork";
            // 
            // pnlViewCard
            // 
            resources.ApplyResources(pnlViewCard, "pnlViewCard");
            pnlViewCard.Name = "pnlViewCard";
            // 
            // pmChl
            // 
            pmChl.ImageScalingSize = new Size(20, 20);
            pmChl.Items.AddRange(new ToolStripItem[] {
                mIDMFPower,
                mIDMFCharge,
                mIDMFSOC,
                mIDMFSEQ,
                mIDMFTestDelay,
                toolStripSeparator1,
                mIDQSSEQ,
                mIDQSSOC,
                toolStripSeparator3,
                mIDON,
                mIDOFF,
                toolStripMenuItem1,
                mIDDevProtect,
                toolStripMenuItem2,
                mIDRDStart,
                mIDRDStop,
                toolStripMenuItem99,
                mIDDataFile,
                mIDNGCount});
            pmChl.Name = "pmChl";
            resources.ApplyResources(pmChl, "pmChl");
            // 
            // mIDMFPower
            // 
            mIDMFPower.Name = "mIDMFPower";
            resources.ApplyResources(mIDMFPower, "mIDMFPower");
            mIDMFPower.Tag = "0";
            // 
            // mIDMFCharge
            // 
            mIDMFCharge.Name = "mIDMFCharge";
            resources.ApplyResources(mIDMFCharge, "mIDMFCharge");
            mIDMFCharge.Tag = "0";
            // 
            // mIDMFSOC
            // 
            mIDMFSOC.Name = "mIDMFSOC";
            resources.ApplyResources(mIDMFSOC, "mIDMFSOC");
            mIDMFSOC.Tag = "0";
            // 
            // mIDMFSEQ
            // 
            mIDMFSEQ.Name = "mIDMFSEQ";
            resources.ApplyResources(mIDMFSEQ, "mIDMFSEQ");
            mIDMFSEQ.Tag = "0";
            // 
            // mIDMFTestDelay
            // 
            mIDMFTestDelay.Name = "mIDMFTestDelay";
            resources.ApplyResources(mIDMFTestDelay, "mIDMFTestDelay");
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // mIDQSSEQ
            // 
            mIDQSSEQ.Name = "mIDQSSEQ";
            resources.ApplyResources(mIDQSSEQ, "mIDQSSEQ");
            mIDQSSEQ.Tag = "0";
            // 
            // mIDQSSOC
            // 
            mIDQSSOC.Name = "mIDQSSOC";
            resources.ApplyResources(mIDQSSOC, "mIDQSSOC");
            mIDQSSOC.Tag = "0";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // mIDON
            // 
            mIDON.Name = "mIDON";
            resources.ApplyResources(mIDON, "mIDON");
            mIDON.Click += new System.EventHandler(mIDON_Click);
            // 
            // mIDOFF
            // 
            mIDOFF.Name = "mIDOFF";
            resources.ApplyResources(mIDOFF, "mIDOFF");
            mIDOFF.Click += new System.EventHandler(mIDOFF_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mIDDevProtect
            // 
            mIDDevProtect.Name = "mIDDevProtect";
            resources.ApplyResources(mIDDevProtect, "mIDDevProtect");
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mIDRDStart
            // 
            mIDRDStart.Name = "mIDRDStart";
            resources.ApplyResources(mIDRDStart, "mIDRDStart");
            mIDRDStart.Click += new System.EventHandler(mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            mIDRDStop.Name = "mIDRDStop";
            resources.ApplyResources(mIDRDStop, "mIDRDStop");
            mIDRDStop.Click += new System.EventHandler(mIDRDStop_Click);
            // 
            // toolStripMenuItem99
            // 
            toolStripMenuItem99.Name = "toolStripMenuItem99";
            resources.ApplyResources(toolStripMenuItem99, "toolStripMenuItem99");
            // 
            // mIDDataFile
            // 
            mIDDataFile.Name = "mIDDataFile";
            resources.ApplyResources(mIDDataFile, "mIDDataFile");
            mIDDataFile.Click += new System.EventHandler(mIDDataFile_Click);
            // 
            // mIDNGCount
            // 
            mIDNGCount.Name = "mIDNGCount";
            resources.ApplyResources(mIDNGCount, "mIDNGCount");
            mIDNGCount.Click += new System.EventHandler(mIDNGCount_Click);
            // 
            // FrameHostPageMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(pnlWork);
            this.Controls.Add(pnlNavBar2);
            this.Controls.Add(pnlNavBar1);
            this.Name = "FrameHostPageMain";
            pnlNavBar2.ResumeLayout(false);
            pnlMF.ResumeLayout(false);
            ((ISupportInitialize)grpZHRet).EndInit();
            grpZHRet.ResumeLayout(false);
            pnlNavBar1.ResumeLayout(false);
            pnlHint.ResumeLayout(false);
            pnlWork.ResumeLayout(false);
            pmChl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
