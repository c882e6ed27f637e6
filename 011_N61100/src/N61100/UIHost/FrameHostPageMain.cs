/*
 * Hosts the main channel page: a list view and a card view that share one channel list and one
 * context menu, a toolbar of buttons, and a group of six result label pairs. Buttons and menu
 * items carry an integer operation code in Tag and pass it to FOPMgr, which runs every operation
 * on whatever target it was last given through PutChl. Toolbar handlers first retarget FOPMgr to
 * the whole FChlList, while menu handlers keep the current target, which EvtHVSelectedItem sets to
 * the item picked in either view. The host feeds channels through ClearChl, AddChl and UpdateChl,
 * then calls DoRefrashData periodically to redraw the visible view and the result labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using static N61100.Host.TChlPage;
using CPubN611.APIInstrument;
using N61100.Config;

namespace N61100.UIHost
{
    partial class FrameHostPageMain : UserControl
    {

        //处理按钮和菜单
        private Host.TChlPageList FChlList;

        /// <summary>
        /// List view docked into pnlViewList; it and the card view are both filled from FChlList in
        /// UpdateChl.
        /// </summary>
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;

        /// <summary>
        /// Holds the current target channel or channel list; every Put*, Run*, Edit* and RD* call
        /// acts on the target from the most recent PutChl.
        /// </summary>
        private THostPageOP FOPMgr;
        /// <summary>
        /// Index 0 is the card view and index 1 is the list view; PutViewPage rewrites both entries
        /// together.
        /// </summary>
        bool[] FVisiblePage = new bool[2];

        public FrameHostPageMain()
        {
            // Must run first: the designer creates the panels, buttons and menu that the code
            // below parents, subscribes and relabels.
            InitializeComponent();
            //
            FChlList = new Host.TChlPageList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            // Parenting into the designer panel makes PutViewPage's show and hide of pnlViewList
            // also show and hide this view.
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = System.Windows.Forms.DockStyle.Fill;

            // Both views raise selection into the same handler, so FOPMgr's target follows the
            // last selection made in either view.
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = System.Windows.Forms.DockStyle.Fill;

            FFraViewCard.OnMySelectedItem += EvtHVSelectedItem;

            //
            pmChl.Opening += pmChl_Opening;

            // Starts on the list view, so DoRefrashData refreshes only the list until
            // PutViewPage(0) is called.
            PutViewPage(1);
            // Copies designer button captions onto menu items, so it needs InitializeComponent's
            // resources already applied.
            InitBtnOP();
        }

        /// <summary>
        /// Only the card view gets Free; after this, UpdateChl, DoRefrashData and ShowZHRet would
        /// hit null views and throw.
        /// </summary>
        public void Free()
        {
            FFraViewList = null;
            //
            if (FFraViewCard != null) FFraViewCard.Free();
            FFraViewCard = null;
        }

        public void InitShow()
        {

        }

        /// <summary>
        /// Changes only the backing list; neither view shows the change until UpdateChl runs.
        /// </summary>
        public void ClearChl()
        {
            FChlList.Clear();
        }

        public void AddChl(Host.TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Clears the result labels and rebuilds both views from FChlList, so call it after the
        /// ClearChl and AddChl calls that rebuild the list.
        /// </summary>
        public void UpdateChl(bool AVisiblePortName = false)
        {
            ClearZHRet();
            // The port-name flag goes to both the list view and FOPMgr so the column and the
            // operations agree.
            FFraViewList.VisibleColumnPortName = AVisiblePortName;
            FOPMgr.VisiblePortName = AVisiblePortName;
            //
            FFraViewList.InitList(FChlList);
            // The shared popup is attached again after each rebuild of either view.
            FFraViewList.SetPopMenus(pmChl);
            //
            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);
        }

        public void UpdateConnectZT(bool AbConnected)
        {
            // Only a new connection clears the list view's focused row; a disconnect leaves the
            // views unchanged.
            if (AbConnected)
            {
                FFraViewList.ClearFocusedRow();
            }
        }

        public void DoWMObject(object AValue)
        {
        }

        //定时刷新
        public void DoRefrashData()
        {
            // Only the visible view is refreshed, so a hidden view can show stale data until it is
            // selected again.
            if (ViewPageList()) FFraViewList.RefrashList();
            if (ViewPageCard()) FFraViewCard.RefrashList();
            //
            ShowZHRet(FOPMgr.SelectedChl);
        }

        /// <summary>
        /// Selections that are not a TChlPage are ignored and leave FOPMgr's target unchanged; a
        /// channel becomes the target and its results are shown at once.
        /// </summary>
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            var it = e.Selected;
            if (it is Host.TChlPage)
            {
                var xx = it as Host.TChlPage;
                FOPMgr.PutChl(xx);
                ShowZHRet(xx);
            }
        }

        /// <summary>
        /// In list view the focused node is pushed before the menu appears; the card view has no
        /// such step here.
        /// </summary>
        private void pmChl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ViewPageList()) FFraViewList.DoFocusedNode();
        }



        /// <summary>
        /// Each call adds another set of Click handlers, so it runs once, from the constructor.
        /// </summary>
        private void InitBtnOP()
        {
            // The read and stop buttons become icon-only, and their captions move into tooltips.
            btnRDStart.ToolTip = btnRDStart.Text;
            btnRDStart.Text = "";
            btnRDStop.ToolTip = btnRDStop.Text;
            btnRDStop.Text = "";
            //
            if (G_AppGlobal.IsN62100)
            {
                btnDevOnther.Text = "应用配置";
            }


            // The four batch buttons and their menu items have separate handlers: buttons act on
            // all channels, menu items on the current target.
            btnBatON.Click += new System.EventHandler(this.btnBatON_Click);
            btnBatOFF.Click += new System.EventHandler(this.btnBatOFF_Click);
            btnBatTigger.Click += new System.EventHandler(btnBatTrigger_Click);
            btnBatShort.Click += new System.EventHandler(this.btnBatShort_Click);

            mIDON.Click += new System.EventHandler(this.mIDON_Click);
            mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            mIDTrigger.Click += new System.EventHandler(this.mIDTrigger_Click);
            mIDShort.Click += new System.EventHandler(this.mIDShort_Click);

            //普通按钮
            //CC
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CC, btnCC1, mIDCC1);
            // Button numbering does not follow the mode name: btnCC2 sends CV, btnCC3 CP and
            // btnCC4 CR, and the CCD row repeats this pattern.
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CV, btnCC2, mIDCC2);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CP, btnCC3, mIDCC3);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CR, btnCC4, mIDCC4);

            //CCD
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CCD, btnCCD1, mIDCCD1);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CVD, btnCCD2, mIDCCD2);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CPD, btnCCD3, mIDCCD3);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CRD, btnCCD4, mIDCCD4);
            //
            btnMFShort.Visible = false;
            mIDMFShort.Visible = false;
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.shortTest, btnMFShort, mIDMFShort);
            //
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.Discharge, btnDischarge, CreateMenuItemMFApply("mIDDischarge"));
            //
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.Von, btnMFVon, CreateMenuItemMFApply("mIDMFVon"));
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.OCP, btnMFOCP, CreateMenuItemMFApply("mIDMFOCP"));
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.OPP, btnMFOPP, CreateMenuItemMFApply("mIDMFOPP"));
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.LoadEffect, btnMFLoadEffect, CreateMenuItemMFApply("mIDMFLoadEffect"));
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.DynScan, btnMFDynScan, CreateMenuItemMFApply("mIDMFDynScan"));
            //
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.TimeTest, btnMFTimeTest, CreateMenuItemMFApply("mIDMFTimeTest"));
            //
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CVCC, btnMFCVCC, mIDMFCVCC);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CRCC, btnMFCRCC, mIDMFCRCC);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CPCC, btnMFCPCC, mIDMFCPCC);
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.CVCR, btnMFCVCR, mIDMFCVCR);
            //
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.LED, btnMFLED, CreateMenuItemMFApply("mIDMFLED"));
            BindBtnMF(CPubN611.APIInstrument.TDevModeFunc.SZ, btnMFSZ, CreateMenuItemMFApply("mIDMFSZ"));

            //应用设置
            BindBtnDevOption(CPubN611.APIInstrument.TDevPropFunc.Prop, btnDevProtect, mIDDevProtect);
            BindBtnDevOption(CPubN611.APIInstrument.TDevPropFunc.Onther, btnDevOnther, mIDDevOnther);
            BindBtnDevOption(CPubN611.APIInstrument.TDevPropFunc.OVP, btnMFOVP, mIDDevOVP);
            //序列
            btnSEQEdit.Click += new System.EventHandler(btnSEQEdit_Click);
            btnSEQRun.Tag = 129;
            btnSEQRun.Click += new System.EventHandler(btnSEQRun_Click);

            //列表
            //序列
            mIDSEQEdit.Text = btnSEQEdit.Text;
            mIDSEQRun.Text = btnSEQRun.Text;
            mIDSEQEdit.Click += new System.EventHandler(mIDSEQEdit_Click);
            mIDSEQRun.Tag = 129;
            mIDSEQRun.Click += new System.EventHandler(mIDSEQRun_Click);

            //普通列表
            btnMFListEdit.Click += new System.EventHandler(btnListEdit_Click);
            btnMFListRun.Tag = 129;
            btnMFListRun.Click += new System.EventHandler(btnListRun_Click);

            mIDMFListEdit.Text = btnMFListEdit.Text;
            mIDMFListRun.Text = btnMFListRun.Text;
            mIDMFListEdit.Click += new System.EventHandler(mIDListEdit_Click);
            mIDMFListRun.Tag = 129;
            mIDMFListRun.Click += new System.EventHandler(mIDListRun_Click);
        }

        /// <summary>
        /// Creates an empty submenu item under mIDMFApply; BindBtnMF fills its Text, Tag and Click
        /// afterwards.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem CreateMenuItemMFApply(string ACtrlName)
        {
            var xx = new System.Windows.Forms.ToolStripMenuItem();
            xx.Name = ACtrlName;
            this.mIDMFApply.DropDownItems.Add(xx);
            return xx;
        }

        /// <summary>
        /// Stores the mode's integer code in the button Tag and copies that Tag to the menu item,
        /// so btnOP_Click and mIDOP_Click send the same code to PutStart; a null AMID binds only
        /// the button.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, DevExpress.XtraEditors.SimpleButton ABtn, System.Windows.Forms.ToolStripMenuItem AMID)
        {
            ABtn.Tag = CPubN611.APIInstrument.NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += new System.EventHandler(this.btnOP_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(this.mIDOP_Click);
            }

        }

        /// <summary>
        /// Tag holds the enum cast to int, and the button caption is replaced by the long text from
        /// GetDevPropLongStr before the menu item copies it.
        /// </summary>
        private void BindBtnDevOption(TDevPropFunc AMF, DevExpress.XtraEditors.SimpleButton ABtn, System.Windows.Forms.ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(this.btnDevOption_Click);
            ABtn.Text = CPubN611.APIInstrument.NAPIConst.GetDevPropLongStr(AMF);
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(this.mIDDevOption_Click);
            }
        }

        /// <summary>
        /// Example: PutViewPage(0) gives [true, false] and shows only the card panel. Any index
        /// other than 0 or 1 sets both entries false, hides both panels and still returns true.
        /// </summary>
        public bool PutViewPage(int APageIndex)
        {
            try
            {
                for (int i = 0; i < FVisiblePage.Length; ++i)
                {
                    FVisiblePage[i] = (i == APageIndex);
                }
                //
                pnlViewCard.Visible = FVisiblePage[0];
                pnlViewList.Visible = FVisiblePage[1];
                //
                pnlViewList.Dock = System.Windows.Forms.DockStyle.Fill;
                pnlViewCard.Dock = System.Windows.Forms.DockStyle.Fill;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An index outside 0 to 1 raises IndexOutOfRangeException, which is caught and reported as
        /// false.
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


        //
        private void btnSEQEdit_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                // The button path first targets the whole channel list; the menu path below edits
                // for the existing target.
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditSEQ();
            }
        }

        private void mIDSEQEdit_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                FOPMgr.EditSEQ();
            }
        }

        /// <summary>
        /// Same pattern as editing: the button retargets all channels, the menu item runs on the
        /// current target.
        /// </summary>
        private void btnSEQRun_Click(System.Object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunSEQ();
            }
        }

        private void mIDSEQRun_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                FOPMgr.RunSEQ();
            }
        }

        //List

        private void btnListEdit_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditListM();
            }
        }

        private void mIDListEdit_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                FOPMgr.EditListM();
            }
        }

        private void btnListRun_Click(System.Object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunListM();
            }
        }

        private void mIDListRun_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                FOPMgr.RunListM();
            }
        }

        //APP
        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                var xx = (sender as DevExpress.XtraEditors.SimpleButton);
                // Tag was set by BindBtnDevOption as a boxed int, so it converts back without
                // loss.
                int OP = Convert.ToInt32(xx.Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(OP);
            }
        }

        private void mIDDevOption_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                var xx = (sender as System.Windows.Forms.ToolStripMenuItem);
                int OP = Convert.ToInt32(xx.Tag);
                FOPMgr.PutDevOption(OP);
            }
        }


        //普通菜单
        private void btnOP_Click(System.Object sender, System.EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.SimpleButton)
            {
                var xx = (sender as DevExpress.XtraEditors.SimpleButton);
                int OP = Convert.ToInt32(xx.Tag);
                // Retargets to every channel before starting, so a later menu action also hits all
                // channels until a view selection changes it.
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(OP);
            }
        }

        private void mIDOP_Click(System.Object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripMenuItem)
            {
                var xx = (sender as System.Windows.Forms.ToolStripMenuItem);
                int OP = Convert.ToInt32(xx.Tag);
                FOPMgr.PutStart(OP);
            }
        }



        private void btnBatOFF_Click(System.Object sender, System.EventArgs e)
        {
            // In one-key mode the global host object receives 0 for off and 1 for on, bypassing
            // FOPMgr and its target entirely.
            if (AfxAppConfig.GetOneKeyON())
            {
                //一键模式
                G_AppGlobal.AfxHostObj.PutOneKeyON(0);

            }
            else
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutOFF();
            }
        }

        private void btnBatON_Click(System.Object sender, System.EventArgs e)
        {
            if (AfxAppConfig.GetOneKeyON())
            {
                //一键模式
                G_AppGlobal.AfxHostObj.PutOneKeyON(1);

            }
            else
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutON();
            }
        }

        private void mIDON_Click(System.Object sender, System.EventArgs e)
        {
            // Menu actions first call ChkChlIsOK(true) on the current target and stop if it fails;
            // the toolbar trigger and short handlers do not check.
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutON();
        }

        private void mIDOFF_Click(System.Object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutOFF();
        }

        private void btnBatTrigger_Click(System.Object sender, System.EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutTrigger();
        }

        private void mIDTrigger_Click(System.Object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutTrigger();
        }

        private void btnBatShort_Click(System.Object sender, System.EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutShort();
        }

        private void mIDShort_Click(System.Object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutShort();
        }

        private void mIDRDStart_Click(System.Object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(System.Object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStop();
        }




        /// <summary>
        /// An empty channel list returns at once. Otherwise a dialog offers all channels, and
        /// closing it without IsUpdate does nothing.
        /// </summary>
        private void btnBatRDStart_Click(System.Object sender, System.EventArgs e)
        {
            if (FChlList.Count == 0) return;
            Host.TChlPageList AList = new N61100.Host.TChlPageList();
            FormChooseChl dlg = FOPMgr.CreateDlgChooseChl();
            dlg.LoadChl_All(FChlList, true);
            dlg.ShowDialog();
            bool b = dlg.IsUpdate;
            if (b) dlg.GetDestChl(AList);
            if (!b) return;
            // The chosen subset replaces FOPMgr's target, so later menu actions also apply to it
            // until a new selection.
            FOPMgr.PutChl(AList);
            FOPMgr.RDStart();
        }

        private void btnBatRDStop_Click(System.Object sender, System.EventArgs e)
        {
            if (FChlList.Count == 0) return;
            Host.TChlPageList AList = new N61100.Host.TChlPageList();

            FormChooseChl dlg = FOPMgr.CreateDlgChooseChl();
            dlg.LoadChl_All(FChlList, true);
            dlg.ShowDialog();
            bool b = dlg.IsUpdate;
            if (b) dlg.GetDestChl(AList);
            if (!b) return;
            FOPMgr.PutChl(AList);
            FOPMgr.RDStop();
        }


        //右键
        private void mIDDataFile_Click(System.Object sender, System.EventArgs e)
        {
            // Called on the class rather than on FOPMgr, with the current selected channel as its
            // argument.
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }

        //下方测试结果
        private void ClearZHRet()
        {
            // Blanks all twelve labels; used when channels are rebuilt and when no channel is
            // selected.
            lblZHRet1S1.Text = "";
            lblZHRet1S2.Text = "";
            //
            lblZHRet2S1.Text = "";
            lblZHRet2S2.Text = "";
            //
            lblZHRet3S1.Text = "";
            lblZHRet3S2.Text = "";
            //

            lblZHRet4S1.Text = "";
            lblZHRet4S2.Text = "";

            lblZHRet5S1.Text = "";
            lblZHRet5S2.Text = "";

            lblZHRet6S1.Text = "";
            lblZHRet6S2.Text = "";
        }

        /// <summary>
        /// Fills the six label pairs from DTRet indexes 0 to 5; a null channel clears them instead.
        /// </summary>
        private void ShowZHRet(Host.TChlPage AChl)
        {
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }
            int i = 0; string s, s2;
            AChl.DTRet(i, out s, out s2);
            lblZHRet1S1.Text = s;
            lblZHRet1S2.Text = s2;
            //
            i = 1;
            AChl.DTRet(i, out s, out s2);
            lblZHRet2S1.Text = s;
            lblZHRet2S2.Text = s2;
            //
            FFraViewList.PutHeadStr(i, s);
            //
            i = 2;
            AChl.DTRet(i, out s, out s2);
            lblZHRet3S1.Text = s;
            lblZHRet3S2.Text = s2;
            //
            FFraViewList.PutHeadStr(i, s);
            //
            i = 3;
            AChl.DTRet(i, out s, out s2);
            lblZHRet4S1.Text = s;
            lblZHRet4S2.Text = s2;
            //
            FFraViewList.PutHeadStr(i, s);
            //
            i = 4;
            AChl.DTRet(i, out s, out s2);
            lblZHRet5S1.Text = s;
            lblZHRet5S2.Text = s2;
            //
            FFraViewList.PutHeadStr(i, s);
            //
            i = 5;
            AChl.DTRet(i, out s, out s2);
            lblZHRet6S1.Text = s;
            lblZHRet6S2.Text = s2;
            //
            FFraViewList.PutHeadStr(i, s);
            //
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
    }
}
