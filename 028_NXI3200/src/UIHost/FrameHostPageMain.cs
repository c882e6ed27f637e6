/*
 * Hosts the main page of channel operations: a list view and a card view of the same channel
 * collection, a button bar, a context menu and a panel of per-channel result rows. Channels are
 * loaded with ClearChl and AddChl, then UpdateChl pushes the collection into both views. Picking
 * an item in either view hands that channel to the shared THostPageOP manager and refreshes the
 * result labels. Button handlers first hand the manager the whole channel collection and then
 * start a command. Menu handlers act on whatever channel set the manager already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CPub;
using CPub.DataFile;
using DevExpress.XtraEditors;
using FenveDor;

using CPubN611.APIInstrument;
using NXI3200.Host;


namespace NXI3200.UIHost {
    /// <summary>
    /// Lays the page out as two nav bars and a work panel; only one of the two views is visible at
    /// a time, chosen by PutViewPage.
    /// </summary>
    internal class FrameHostPageMain : UserControl {

        /// <summary>
        /// The page's own channel collection; both views are built from it, and every button
        /// handler passes it whole to FOPMgr before acting.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// List view of the channels; ShowZHRet also writes result captions into its headers.
        /// </summary>
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;
        /// <summary>
        /// Operation manager that holds the current channel target; PutChl replaces that target,
        /// and every ON/OFF/start/sequence call works on it.
        /// </summary>
        private THostPageOP FOPMgr;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private System.Windows.Forms.Panel pnlNavBar1;
        private DevExpress.XtraEditors.LabelControl lblZTHint;
        private DevExpress.XtraEditors.LabelControl lblZT2;
        private DevExpress.XtraEditors.LabelControl lblZT3;
        private DevExpress.XtraEditors.LabelControl lblZT1;
        private System.Windows.Forms.Panel pnlHint;
        private System.Windows.Forms.Panel pnlViewList;
        private System.Windows.Forms.Panel pnlWork;
        /// <summary>
        /// Single context menu shared by both views; UpdateChl attaches it to each one.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mIDOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem99;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCC1;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCC2;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCC3;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCC4;
        private System.Windows.Forms.ToolStripMenuItem mIDDevProtect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQRun;
        private System.Windows.Forms.Panel pnlViewCard;
        /// <summary>
        /// Holds six result rows, each a left label (S1) and a right-aligned label (S2), filled by
        /// ShowZHRet.
        /// </summary>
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
        private System.Windows.Forms.Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnMFLoadEffect;
        private DevExpress.XtraEditors.SimpleButton btnMFOPP;
        private DevExpress.XtraEditors.SimpleButton btnMFOCP;
        private DevExpress.XtraEditors.SimpleButton btnSEQEdit;
        private DevExpress.XtraEditors.SimpleButton btnSEQRun;
        private DevExpress.XtraEditors.SimpleButton btnMFDischarge;
        private DevExpress.XtraEditors.SimpleButton btnMFShort;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
        private DevExpress.XtraEditors.SimpleButton btnMFVon;
        private DevExpress.XtraEditors.SimpleButton btnMFCCD4;
        private DevExpress.XtraEditors.SimpleButton btnMFCC4;
        private DevExpress.XtraEditors.SimpleButton btnMFCCD3;
        private DevExpress.XtraEditors.SimpleButton btnMFCC3;
        private DevExpress.XtraEditors.SimpleButton btnMFCCD2;
        private DevExpress.XtraEditors.SimpleButton btnMFCC2;
        private DevExpress.XtraEditors.SimpleButton btnMFCCD1;
        private DevExpress.XtraEditors.SimpleButton btnMFCC1;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private DevExpress.XtraEditors.SimpleButton btnMFTimeTest;
        private DevExpress.XtraEditors.SimpleButton btnMFOVP;
        private DevExpress.XtraEditors.SimpleButton btnMFDynScan;
        private System.Windows.Forms.ToolStripMenuItem mIDMFShort;
        private DevExpress.XtraEditors.SimpleButton btnMFLED;
        private DevExpress.XtraEditors.SimpleButton btnMFListEdit;
        private DevExpress.XtraEditors.SimpleButton btnMFListRun;
        private DevExpress.XtraEditors.SimpleButton btnMFCVCR;
        private DevExpress.XtraEditors.SimpleButton btnMFCPCC;
        private DevExpress.XtraEditors.SimpleButton btnMFCRCC;
        private DevExpress.XtraEditors.SimpleButton btnMFCVCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFListEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDMFListRun;
        private System.Windows.Forms.ToolStripMenuItem mIDMF_DD;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCCD1;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCCD2;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCCD3;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCCD4;
        private System.Windows.Forms.ToolStripMenuItem mIDMF_ZH;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCRCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCPCC;
        private System.Windows.Forms.ToolStripMenuItem mIDMFCVCR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mIDMFApply;
        private DevExpress.XtraEditors.SimpleButton btnDevOnther;
        private System.Windows.Forms.ToolStripMenuItem mIDDevOnther;
        private DevExpress.XtraEditors.SimpleButton btnBatShort;
        private System.Windows.Forms.ToolStripMenuItem mIDShort;

        /// <summary>
        /// InitializeComponent must run first, because the panels and menu that the views and
        /// InitBtnOP use are created there.
        /// </summary>
        public FrameHostPageMain() {
            InitializeComponent();
            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            // -------------------------------------------------------------
            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            // Both views raise selection through the same handler, so picking a channel in either
            // view sets the manager's target the same way.
            FFraViewList.OnMySelectedItem += this.EvtHVSelectedItem;

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = System.Windows.Forms.DockStyle.Fill;
            FFraViewCard.OnMySelectedItem += this.EvtHVSelectedItem;

            this.pmChl.Opening += this.pmChl_Opening;
            // Starts in list mode; until this call FVisiblePage is all false and neither refresh
            // branch in DoRefrash would run.
            this.PutViewPage(1);
            this.InitBtnOP();
        }

        /// <summary>
        /// Releases the card view and drops both view references; UpdateChl, DoRefrash and
        /// ShowZHRet dereference these fields, so none of them may run after Free.
        /// </summary>
        public void Free() {
            FFraViewList = null;
            if (FFraViewCard != null) {
                FFraViewCard.Free();
            }
            FFraViewCard = null;
        }

        /// <summary>
        /// Only empties the collection; the views keep showing the old rows until UpdateChl is
        /// called.
        /// </summary>
        public void ClearChl() {
            FChlList.Clear();
        }

        public void AddChl(TChlPage AChl) {
            FChlList.Add(AChl);
        }

        /// <summary>
        /// Rebuilds both views from FChlList and blanks the result rows; call it after a
        /// ClearChl/AddChl sequence so the views match the collection.
        /// </summary>
        public void UpdateChl() {
            this.ClearZHRet();
            // Port names are hidden both in the list column and in the manager, so the two stay
            // consistent.
            FFraViewList.VisibleColumnPortName = false;
            FOPMgr.VisiblePortName = false;
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);

            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);
        }

        /// <summary>
        /// Refreshes only the view that is currently visible, then reloads the result rows for the
        /// manager's selected channel; a null selection clears them.
        /// </summary>
        public void DoRefrash() {
            if (this.ViewPageList()) {
                FFraViewList.RefrashList();
            }
            if (this.ViewPageCard()) {
                FFraViewCard.RefrashList();
            }
            // 收集結果
            this.ShowZHRet(FOPMgr.SelectedChl);
        }

        /// <summary>
        /// Ignores selections that are not TChlPage. A channel selection becomes the manager's only
        /// target, which is what later context-menu commands act on.
        /// </summary>
        private void EvtHVSelectedItem(object Sender, CPub.PubLVSelectedItemArgs e) {
            if (e.Selected is TChlPage) {
                TChlPage theChl = (e.Selected as TChlPage);
                FOPMgr.PutChl(theChl);

                // 收集結果
                this.ShowZHRet(theChl);
            }
        }

        /// <summary>
        /// In list mode the focused node is acted on before the menu opens, so the menu commands
        /// apply to the row under focus; the card view is left as is.
        /// </summary>
        private void pmChl_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (this.ViewPageList()) {
                FFraViewList.DoFocusedNode();
            }
        }

        #region " 控制鈕 "

        /// <summary>
        /// Also binds every button to its context-menu twin. The buttons hidden here are hidden
        /// before BindBtnMF copies their Visible flag, so the matching menu items come out hidden
        /// too.
        /// </summary>
        private void InitBtnOP() {
            // The RD buttons keep their caption only as a tooltip and show just their image.
            btnRDStart.ToolTip = btnRDStart.Text;
            btnRDStart.Text = "";
            btnRDStop.ToolTip = btnRDStop.Text;
            btnRDStop.Text = "";

            this.mIDMF_ZH.Visible = false;
            btnMFCVCC.Visible = false;
            btnMFCRCC.Visible = false;
            btnMFCPCC.Visible = false;
            btnMFCVCR.Visible = false;
            btnMFLoadEffect.Visible = false;
            btnMFDynScan.Visible = false;
            btnMFDischarge.Visible = false;
            btnMFOVP.Visible = false;
            btnMFTimeTest.Visible = false;
            btnMFVon.Visible = false;

            btnBatON.Click += this.btnBatON_Click;
            btnBatOFF.Click += this.btnBatOFF_Click;
            btnBatShort.Click += this.btnBatShort_Click;
            mIDON.Click += this.mIDON_Click;
            mIDOFF.Click += this.mIDOFF_Click;
            mIDShort.Click += this.mIDShort_Click;

            mIDMFShort.Visible = false;
            btnMFShort.Visible = false;

            // Each BindBtnMF call puts the function code in the Tag of both the button and the
            // menu item; btnOP_Click and mIDOP_Click read it back and pass it to PutStart.
            BindBtnMF(TDevModeFunc.mfCC1, btnMFCC1, mIDMFCC1);
            BindBtnMF(TDevModeFunc.mfCC2, btnMFCC2, mIDMFCC2);
            BindBtnMF(TDevModeFunc.mfCC3, btnMFCC3, mIDMFCC3);
            BindBtnMF(TDevModeFunc.mfCC4, btnMFCC4, mIDMFCC4);

            BindBtnMF(TDevModeFunc.mfCCD1, btnMFCCD1, mIDMFCCD1);
            BindBtnMF(TDevModeFunc.mfCCD2, btnMFCCD2, mIDMFCCD2);
            BindBtnMF(TDevModeFunc.mfCCD3, btnMFCCD3, mIDMFCCD3);
            BindBtnMF(TDevModeFunc.mfCCD4, btnMFCCD4, mIDMFCCD4);

            BindBtnMF(TDevModeFunc.mfShort, btnMFShort, mIDMFShort);

            // These functions have no designer menu item, so a new one is created under the apply
            // submenu; BindBtnMF then gives it the button's text.
            BindBtnMF(TDevModeFunc.mfDischarge, btnMFDischarge, CreateMenuItemMFApply("mIDMFDischarge"));
            BindBtnMF(TDevModeFunc.mfVon, btnMFVon, CreateMenuItemMFApply("mIDMFVon"));
            BindBtnMF(TDevModeFunc.mfOCP, btnMFOCP, CreateMenuItemMFApply("mIDMFOCP"));
            BindBtnMF(TDevModeFunc.mfOPP, btnMFOPP, CreateMenuItemMFApply("mIDMFOPP"));
            BindBtnMF(TDevModeFunc.mfLoadEffect, btnMFLoadEffect, CreateMenuItemMFApply("mIDMFLoadEffect"));
            BindBtnMF(TDevModeFunc.mfDynScan, btnMFDynScan, CreateMenuItemMFApply("mIDMFDynScan"));
            BindBtnMF(TDevModeFunc.mfTimeTest, btnMFTimeTest, CreateMenuItemMFApply("mIDMFTimeTest"));
            BindBtnMF(TDevModeFunc.mfOVP, btnMFOVP, CreateMenuItemMFApply("mIDMFOVP"));

            BindBtnMF(TDevModeFunc.mfCVCC, btnMFCVCC, mIDMFCVCC);
            BindBtnMF(TDevModeFunc.mfCRCC, btnMFCRCC, mIDMFCRCC);
            BindBtnMF(TDevModeFunc.mfCPCC, btnMFCPCC, mIDMFCPCC);
            BindBtnMF(TDevModeFunc.mfCVCR, btnMFCVCR, mIDMFCVCR);

            BindBtnMF(TDevModeFunc.mfLED, btnMFLED, CreateMenuItemMFApply("mIDMFLED"));

            // Device-option buttons take their caption from NAPIConst, which replaces the designer
            // text before it is copied to the menu item.
            BindBtnDevOption(TDevPropFunc.Prot, btnDevProtect, mIDDevProtect);
            BindBtnDevOption(TDevPropFunc.Other, btnDevOnther, mIDDevOnther);

            btnSEQEdit.Click += this.btnSEQEdit_Click;
            // The sequence and list run controls carry the Tag value 129; their click handlers
            // shown here do not read it.
            btnSEQRun.Tag = 129;
            btnSEQRun.Click += this.btnSEQRun_Click;

            // Menu captions are copied from the buttons so both show the same localized text.
            mIDSEQEdit.Text = btnSEQEdit.Text;
            mIDSEQRun.Text = btnSEQRun.Text;
            mIDSEQEdit.Click += this.mIDSEQEdit_Click;
            mIDSEQRun.Tag = 129;
            mIDSEQRun.Click += this.mIDSEQRun_Click;

            // SEQEList
            btnMFListEdit.Click += this.btnListEdit_Click;
            btnMFListRun.Tag = 129;
            btnMFListRun.Click += this.btnListRun_Click;

            mIDMFListEdit.Text = btnMFListEdit.Text;
            mIDMFListRun.Text = btnMFListRun.Text;
            mIDMFListEdit.Click += this.mIDListEdit_Click;
            mIDMFListRun.Tag = 129;
            mIDMFListRun.Click += this.mIDListRun_Click;
        }

        /// <summary>
        /// Creates an unnamed-text item under mIDMFApply's dropdown and returns it, so the caller
        /// can bind it like a designer item.
        /// </summary>
        private ToolStripMenuItem CreateMenuItemMFApply(string ACtrlName) {
            ToolStripMenuItem mi = new ToolStripMenuItem();
            mi.Name = ACtrlName;
            mIDMFApply.DropDownItems.Add(mi);
            return mi;
        }

        /// <summary>
        /// Copies the button's Text, Tag, Visible and Enabled to the menu item once, at bind time;
        /// later changes to the button are not carried over. A null menu item binds only the
        /// button.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID) {
            // Stores the function as an int, e.g. mfCC1 becomes whatever DevFuncToInt returns;
            // Convert.ToInt32 in the click handlers turns it back into that same int.
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += this.btnOP_Click;

            if (AMID != null) {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Visible = ABtn.Visible;
                AMID.Enabled = ABtn.Enabled;
                AMID.Click += this.mIDOP_Click;
            }
        }

        /// <summary>
        /// Same pattern as BindBtnMF, but the Tag is the enum's own integer value and clicks go to
        /// PutDevOption instead of PutStart.
        /// </summary>
        private void BindBtnDevOption(TDevPropFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID) {
            ABtn.Tag = (int)AMF;
            ABtn.Click += this.btnDevOption_Click;

            ABtn.Text = NAPIConst.GetDevPropLongStr(AMF);
            if (AMID != null) {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Visible = ABtn.Visible;
                AMID.Enabled = ABtn.Enabled;
                AMID.Click += this.mIDDevOption_Click;
            }
        }

        #endregion

        #region " 頁面切換 "

        bool[] FVisiblePage = new bool[2]; // 0:card 1:list

        /// <param name="APageIndex">0:卡片 1:列表</param>
        public bool PutViewPage(int APageIndex) {
            try {
                for (int i = 0; i < FVisiblePage.Length; i++) {
                    // For APageIndex 1 this gives [false, true]: the card panel is hidden and the
                    // list panel is shown.
                    FVisiblePage[i] = (APageIndex == i);
                }
                pnlViewCard.Visible = FVisiblePage[0];
                pnlViewList.Visible = FVisiblePage[1];

                // Both panels fill the work area; only their Visible flags decide which one is
                // seen.
                pnlViewList.Dock = DockStyle.Fill;
                pnlViewCard.Dock = DockStyle.Fill;


                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// An index outside 0..1 throws inside the try and is reported as false, e.g. OP = 2
        /// returns false.
        /// </summary>
        public bool GetViewPageChecked(int OP) {
            try {
                return FVisiblePage[OP];
            }
            catch {
                return false;
            }
        }

        public bool ViewPageCard() {
            return FVisiblePage[0];
        }

        public bool ViewPageList() {
            return FVisiblePage[1];
        }


        #endregion

        /// <summary>
        /// Buttons always retarget the manager to the full collection before editing the sequence.
        /// </summary>
        private void btnSEQEdit_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditSEQ();
            }
        }

        /// <summary>
        /// Unlike the button, this leaves the manager's target unchanged, so it edits for the
        /// channel set by the last selection or button.
        /// </summary>
        private void mIDSEQEdit_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                FOPMgr.EditSEQ();
            }
        }

        private void btnSEQRun_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunSEQ();
            }
        }

        private void mIDSEQRun_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                FOPMgr.RunSEQ();
            }
        }

        private void btnListEdit_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditListM();
            }
        }

        private void mIDListEdit_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                FOPMgr.EditListM();
            }
        }

        private void btnListRun_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunListM();
            }
        }

        private void mIDListRun_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                FOPMgr.RunListM();
            }
        }

        /// <summary>
        /// The Tag holds the TDevPropFunc value set by BindBtnDevOption.
        /// </summary>
        private void btnDevOption_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                int eOP = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(eOP);
            }
        }

        private void mIDDevOption_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                int eOP = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(eOP);
            }
        }

        /// <summary>
        /// The Tag holds the code set by BindBtnMF, so one handler serves every mode-function
        /// button.
        /// </summary>
        private void btnOP_Click(object sender, EventArgs e) {
            if (sender is SimpleButton) {
                int eOP = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(eOP);
            }
        }

        /// <summary>
        /// Uses the manager's current target, not the whole collection.
        /// </summary>
        private void mIDOP_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                int eOP = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart(eOP);
            }
        }

        #region " On/OFF/Short/RDStart/RDStop "

        private void btnBatOFF_Click(object sender, EventArgs e) {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        }

        private void btnBatON_Click(object sender, EventArgs e) {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        }

        private void mIDON_Click(object sender, EventArgs e) {
            // Passing true asks the manager to check its current target first; when the check
            // fails the command is skipped.
            if (!FOPMgr.ChkChlIsOK(true)) {
                return;
            }
            FOPMgr.PutON();
        }

        private void mIDOFF_Click(object sender, EventArgs e) {
            if (!FOPMgr.ChkChlIsOK(true)) {
                return;
            }
            FOPMgr.PutOFF();
        }

        private void btnBatShort_Click(object sender, EventArgs e) {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutShort();
        }

        private void mIDShort_Click(object sender, EventArgs e) {
            if (!FOPMgr.ChkChlIsOK(true)) {
                return;
            }
            FOPMgr.PutShort();
        }

        private void mIDRDStart_Click(object sender, EventArgs e) {
            if (!FOPMgr.ChkChlIsOK(true)) {
                return;
            }
            FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(object sender, EventArgs e) {
            if (!FOPMgr.ChkChlIsOK(true)) {
                return;
            }
            FOPMgr.RDStop();
        }

        /// <summary>
        /// With no channels nothing happens. Otherwise the user picks channels in a dialog loaded
        /// with all of them, and only a confirmed dialog (IsUpdate true) retargets the manager to
        /// that subset and starts.
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e) {
            if (FChlList.Count == 0) {
                return;
            }
            // A fresh list receives the picked channels, so FChlList itself is never modified by
            // the dialog.
            TChlPageList theRunList = new TChlPageList();
            FormChooseChl vForm = FOPMgr.CreateDlgChooseChl();
            vForm.LoadChl_All(FChlList, true);
            vForm.ShowDialog();
            bool bRet = vForm.IsUpdate;
            if (bRet) {
                vForm.GetDestChl(theRunList);
            }
            // A cancelled dialog returns before PutChl, so the manager keeps its previous target.
            if (!bRet) {
                return;
            }
            FOPMgr.PutChl(theRunList);
            FOPMgr.RDStart();
        }

        /// <summary>
        /// Same flow as btnBatRDStart_Click, ending in RDStop for the picked channels.
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e) {
            if (FChlList.Count == 0) {
                return;
            }
            TChlPageList theRunList = new TChlPageList();
            FormChooseChl vForm = FOPMgr.CreateDlgChooseChl();
            vForm.LoadChl_All(FChlList, true);
            vForm.ShowDialog();
            bool bRet = vForm.IsUpdate;
            if (bRet) {
                vForm.GetDestChl(theRunList);
            }
            if (!bRet) {
                return;
            }
            FOPMgr.PutChl(theRunList);
            FOPMgr.RDStop();
        }

        #endregion

        /// <summary>
        /// Needs a selected channel whose record file exists on disk; otherwise it returns, after a
        /// message when only the file is missing.
        /// </summary>
        private void mIDDataFile_Click(object sender, EventArgs e) {
            TChlPage theChl = null;
            theChl = FOPMgr.SelectedChl;
            if (theChl==null) {
                return;
            }

            if (!File.Exists(theChl.RecordDAT.AllPathFile)) {
                PublicSys.InfMsg(LangV2.CommonRs.C_NoExistFile);
                return;
            }

            // The export dialog receives the record's run details and the value from
            // G_AppGlobal.GetPRIRODOR().
            FormPubExportNDAT vForm2 = new FormPubExportNDAT();
            vForm2.PutRunPara(theChl.RecordDAT.DBDetail);
            vForm2.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
            vForm2.ShowDialog();
        }

        #region " ZH結果 "
        /// <summary>
        /// Blanks all twelve result labels, six rows of two.
        /// </summary>
        private void ClearZHRet() {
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
        /// Row n shows the pair that DTRet returns for index n - 1, e.g. eIdx 3 fills
        /// lblZHRet4S1/S2. A null channel blanks the rows instead.
        /// </summary>
        private void ShowZHRet(TChlPage AChl) {
            if (AChl==null) {
                ClearZHRet();
                return;
            }
            int eIdx = 0;
            string s1, s2;
            // -------------------------------------------------------------
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet1S1.Text = s1;
            lblZHRet1S2.Text = s2;
            // -------------------------------------------------------------
            eIdx = 1;
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet2S1.Text = s1;
            lblZHRet2S2.Text = s2;
            // Indexes 1 to 5 also send their first string to the list view header of the same
            // index; index 0 is not sent.
            FFraViewList.PutHeadStr(eIdx, s1);
            // -------------------------------------------------------------
            eIdx = 2;
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet3S1.Text = s1;
            lblZHRet3S2.Text = s2;
            FFraViewList.PutHeadStr(eIdx, s1);
            // -------------------------------------------------------------
            eIdx = 3;
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet4S1.Text = s1;
            lblZHRet4S2.Text = s2;
            FFraViewList.PutHeadStr(eIdx, s1);
            // -------------------------------------------------------------
            eIdx = 4;
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet5S1.Text = s1;
            lblZHRet5S2.Text = s2;
            FFraViewList.PutHeadStr(eIdx, s1);
            // -------------------------------------------------------------
            eIdx = 5;
            AChl.DTRet(eIdx, out s1, out s2);
            lblZHRet6S1.Text = s1;
            lblZHRet6S2.Text = s2;
            FFraViewList.PutHeadStr(eIdx, s1);

            // Runs last, so row 1's left label ends up showing the device caption instead of
            // DTRet's first string for index 0.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns pmChl; the views are released separately
        /// through Free.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Designer "

        /// <summary>
        /// Creates the controls, applies the localized resources and wires the RD buttons and the
        /// RDStart, RDStop and DataFile menu items. InitBtnOP wires all other events, and the "0"
        /// tags given to mIDMFCC1..4 here are replaced by BindBtnMF.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnBatShort = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnMFDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFVon = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCCD4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCC4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCCD3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCC3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCCD2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCC2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCCD1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFCC1 = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.lblZTHint = new DevExpress.XtraEditors.LabelControl();
            this.lblZT2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT3 = new DevExpress.XtraEditors.LabelControl();
            this.lblZT1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDMFCC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMF_DD = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCCD1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCCD2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCCD3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCCD4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMF_ZH = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCRCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCPCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFCVCR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDMFApply = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFShort = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFListEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFListRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDShort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevOnther = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNavBar2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlNavBar2, "pnlNavBar2");
            this.pnlNavBar2.Name = "pnlNavBar2";
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnBatShort);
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
            this.pnlMF.Controls.Add(this.btnMFDischarge);
            this.pnlMF.Controls.Add(this.btnMFShort);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
            this.pnlMF.Controls.Add(this.btnMFVon);
            this.pnlMF.Controls.Add(this.btnMFCCD4);
            this.pnlMF.Controls.Add(this.btnMFCC4);
            this.pnlMF.Controls.Add(this.btnMFCCD3);
            this.pnlMF.Controls.Add(this.btnMFCC3);
            this.pnlMF.Controls.Add(this.btnMFCCD2);
            this.pnlMF.Controls.Add(this.btnMFCC2);
            this.pnlMF.Controls.Add(this.btnMFCCD1);
            this.pnlMF.Controls.Add(this.btnMFCC1);
            this.pnlMF.Controls.Add(this.btnBatOFF);
            resources.ApplyResources(this.pnlMF, "pnlMF");
            this.pnlMF.Name = "pnlMF";
            // 
            // buttons
            // 
            resources.ApplyResources(this.btnBatShort, "btnBatShort");
            this.btnBatShort.Name = "btnBatShort";
            resources.ApplyResources(this.btnDevOnther, "btnDevOnther");
            this.btnDevOnther.Name = "btnDevOnther";
            resources.ApplyResources(this.btnMFLED, "btnMFLED");
            this.btnMFLED.Name = "btnMFLED";
            resources.ApplyResources(this.btnMFListEdit, "btnMFListEdit");
            this.btnMFListEdit.Name = "btnMFListEdit";
            resources.ApplyResources(this.btnMFListRun, "btnMFListRun");
            this.btnMFListRun.Name = "btnMFListRun";
            resources.ApplyResources(this.btnMFCVCR, "btnMFCVCR");
            this.btnMFCVCR.Name = "btnMFCVCR";
            resources.ApplyResources(this.btnMFCPCC, "btnMFCPCC");
            this.btnMFCPCC.Name = "btnMFCPCC";
            resources.ApplyResources(this.btnMFCRCC, "btnMFCRCC");
            this.btnMFCRCC.Name = "btnMFCRCC";
            resources.ApplyResources(this.btnMFCVCC, "btnMFCVCC");
            this.btnMFCVCC.Name = "btnMFCVCC";
            resources.ApplyResources(this.btnMFTimeTest, "btnMFTimeTest");
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            resources.ApplyResources(this.btnMFOVP, "btnMFOVP");
            this.btnMFOVP.Name = "btnMFOVP";
            resources.ApplyResources(this.btnMFDynScan, "btnMFDynScan");
            this.btnMFDynScan.Name = "btnMFDynScan";
            resources.ApplyResources(this.btnMFLoadEffect, "btnMFLoadEffect");
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            resources.ApplyResources(this.btnMFOPP, "btnMFOPP");
            this.btnMFOPP.Name = "btnMFOPP";
            resources.ApplyResources(this.btnMFOCP, "btnMFOCP");
            this.btnMFOCP.Name = "btnMFOCP";
            resources.ApplyResources(this.btnSEQEdit, "btnSEQEdit");
            this.btnSEQEdit.Name = "btnSEQEdit";
            resources.ApplyResources(this.btnSEQRun, "btnSEQRun");
            this.btnSEQRun.Name = "btnSEQRun";
            resources.ApplyResources(this.btnMFDischarge, "btnMFDischarge");
            this.btnMFDischarge.Name = "btnMFDischarge";
            resources.ApplyResources(this.btnMFShort, "btnMFShort");
            this.btnMFShort.Name = "btnMFShort";
            resources.ApplyResources(this.btnBatON, "btnBatON");
            this.btnBatON.Name = "btnBatON";
            resources.ApplyResources(this.btnDevProtect, "btnDevProtect");
            this.btnDevProtect.Name = "btnDevProtect";
            resources.ApplyResources(this.btnMFVon, "btnMFVon");
            this.btnMFVon.Name = "btnMFVon";
            resources.ApplyResources(this.btnMFCCD4, "btnMFCCD4");
            this.btnMFCCD4.Name = "btnMFCCD4";
            resources.ApplyResources(this.btnMFCC4, "btnMFCC4");
            this.btnMFCC4.Name = "btnMFCC4";
            resources.ApplyResources(this.btnMFCCD3, "btnMFCCD3");
            this.btnMFCCD3.Name = "btnMFCCD3";
            resources.ApplyResources(this.btnMFCC3, "btnMFCC3");
            this.btnMFCC3.Name = "btnMFCC3";
            resources.ApplyResources(this.btnMFCCD2, "btnMFCCD2");
            this.btnMFCCD2.Name = "btnMFCCD2";
            resources.ApplyResources(this.btnMFCC2, "btnMFCC2");
            this.btnMFCC2.Name = "btnMFCC2";
            resources.ApplyResources(this.btnMFCCD1, "btnMFCCD1");
            this.btnMFCCD1.Name = "btnMFCCD1";
            resources.ApplyResources(this.btnMFCC1, "btnMFCC1");
            this.btnMFCC1.Name = "btnMFCC1";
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
            // result labels
            // 
            this.lblZHRet6S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet6S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet6S2, "lblZHRet6S2");
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            resources.ApplyResources(this.lblZHRet6S1, "lblZHRet6S1");
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            this.lblZHRet5S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet5S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet5S2, "lblZHRet5S2");
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            resources.ApplyResources(this.lblZHRet5S1, "lblZHRet5S1");
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            this.lblZHRet4S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet4S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet4S2, "lblZHRet4S2");
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            resources.ApplyResources(this.lblZHRet4S1, "lblZHRet4S1");
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            this.lblZHRet3S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet3S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet3S2, "lblZHRet3S2");
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            resources.ApplyResources(this.lblZHRet3S1, "lblZHRet3S1");
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            this.lblZHRet2S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet2S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet2S2, "lblZHRet2S2");
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            resources.ApplyResources(this.lblZHRet2S1, "lblZHRet2S1");
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            this.lblZHRet1S2.Appearance.Options.UseTextOptions = true;
            this.lblZHRet1S2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblZHRet1S2, "lblZHRet1S2");
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            resources.ApplyResources(this.lblZHRet1S1, "lblZHRet1S1");
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            // 
            // btnRDStop
            // 
            this.btnRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStop.ImageOptions.Image")));
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnRDStop, "btnRDStop");
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnRDStart, "btnRDStart");
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnRDStop);
            this.pnlNavBar1.Controls.Add(this.btnRDStart);
            resources.ApplyResources(this.pnlNavBar1, "pnlNavBar1");
            this.pnlNavBar1.Name = "pnlNavBar1";
            // 
            // lblZTHint
            // 
            resources.ApplyResources(this.lblZTHint, "lblZTHint");
            this.lblZTHint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Appearance.Options.UseBackColor = true;
            this.lblZTHint.Appearance.Options.UseTextOptions = true;
            this.lblZTHint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZTHint.Name = "lblZTHint";
            // 
            // lblZT2
            // 
            resources.ApplyResources(this.lblZT2, "lblZT2");
            this.lblZT2.Appearance.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Appearance.Options.UseBackColor = true;
            this.lblZT2.Appearance.Options.UseForeColor = true;
            this.lblZT2.Appearance.Options.UseTextOptions = true;
            this.lblZT2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT2.Name = "lblZT2";
            // 
            // lblZT3
            // 
            resources.ApplyResources(this.lblZT3, "lblZT3");
            this.lblZT3.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblZT3.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Appearance.Options.UseBackColor = true;
            this.lblZT3.Appearance.Options.UseForeColor = true;
            this.lblZT3.Appearance.Options.UseTextOptions = true;
            this.lblZT3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT3.Name = "lblZT3";
            // 
            // lblZT1
            // 
            resources.ApplyResources(this.lblZT1, "lblZT1");
            this.lblZT1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Appearance.Options.UseBackColor = true;
            this.lblZT1.Appearance.Options.UseTextOptions = true;
            this.lblZT1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZT1.Name = "lblZT1";
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            // 
            // pnlViewList
            // 
            resources.ApplyResources(this.pnlViewList, "pnlViewList");
            this.pnlViewList.Name = "pnlViewList";
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlViewCard
            // 
            resources.ApplyResources(this.pnlViewCard, "pnlViewCard");
            this.pnlViewCard.Name = "pnlViewCard";
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCC1,
            this.mIDMFCC2,
            this.mIDMFCC3,
            this.mIDMFCC4,
            this.mIDMF_DD,
            this.mIDMF_ZH,
            this.toolStripSeparator1,
            this.mIDMFApply,
            this.mIDMFShort,
            this.mIDSEQEdit,
            this.mIDSEQRun,
            this.mIDMFListEdit,
            this.mIDMFListRun,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.mIDShort,
            this.toolStripMenuItem1,
            this.mIDDevProtect,
            this.mIDDevOnther,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            resources.ApplyResources(this.pmChl, "pmChl");
            // 
            // mIDMFCC1..4
            // 
            this.mIDMFCC1.Name = "mIDMFCC1";
            resources.ApplyResources(this.mIDMFCC1, "mIDMFCC1");
            this.mIDMFCC1.Tag = "0";
            this.mIDMFCC2.Name = "mIDMFCC2";
            resources.ApplyResources(this.mIDMFCC2, "mIDMFCC2");
            this.mIDMFCC2.Tag = "0";
            this.mIDMFCC3.Name = "mIDMFCC3";
            resources.ApplyResources(this.mIDMFCC3, "mIDMFCC3");
            this.mIDMFCC3.Tag = "0";
            this.mIDMFCC4.Name = "mIDMFCC4";
            resources.ApplyResources(this.mIDMFCC4, "mIDMFCC4");
            this.mIDMFCC4.Tag = "0";
            // 
            // mIDMF_DD
            // 
            this.mIDMF_DD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCCD1,
            this.mIDMFCCD2,
            this.mIDMFCCD3,
            this.mIDMFCCD4});
            this.mIDMF_DD.Name = "mIDMF_DD";
            resources.ApplyResources(this.mIDMF_DD, "mIDMF_DD");
            this.mIDMFCCD1.Name = "mIDMFCCD1";
            resources.ApplyResources(this.mIDMFCCD1, "mIDMFCCD1");
            this.mIDMFCCD2.Name = "mIDMFCCD2";
            resources.ApplyResources(this.mIDMFCCD2, "mIDMFCCD2");
            this.mIDMFCCD3.Name = "mIDMFCCD3";
            resources.ApplyResources(this.mIDMFCCD3, "mIDMFCCD3");
            this.mIDMFCCD4.Name = "mIDMFCCD4";
            resources.ApplyResources(this.mIDMFCCD4, "mIDMFCCD4");
            // 
            // mIDMF_ZH
            // 
            this.mIDMF_ZH.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDMFCVCC,
            this.mIDMFCRCC,
            this.mIDMFCPCC,
            this.mIDMFCVCR});
            this.mIDMF_ZH.Name = "mIDMF_ZH";
            resources.ApplyResources(this.mIDMF_ZH, "mIDMF_ZH");
            this.mIDMFCVCC.Name = "mIDMFCVCC";
            resources.ApplyResources(this.mIDMFCVCC, "mIDMFCVCC");
            this.mIDMFCRCC.Name = "mIDMFCRCC";
            resources.ApplyResources(this.mIDMFCRCC, "mIDMFCRCC");
            this.mIDMFCPCC.Name = "mIDMFCPCC";
            resources.ApplyResources(this.mIDMFCPCC, "mIDMFCPCC");
            this.mIDMFCVCR.Name = "mIDMFCVCR";
            resources.ApplyResources(this.mIDMFCVCR, "mIDMFCVCR");
            // 
            // other menu items
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.mIDMFApply.Name = "mIDMFApply";
            resources.ApplyResources(this.mIDMFApply, "mIDMFApply");
            this.mIDMFShort.Name = "mIDMFShort";
            resources.ApplyResources(this.mIDMFShort, "mIDMFShort");
            this.mIDSEQEdit.Name = "mIDSEQEdit";
            resources.ApplyResources(this.mIDSEQEdit, "mIDSEQEdit");
            this.mIDSEQRun.Name = "mIDSEQRun";
            resources.ApplyResources(this.mIDSEQRun, "mIDSEQRun");
            this.mIDMFListEdit.Name = "mIDMFListEdit";
            resources.ApplyResources(this.mIDMFListEdit, "mIDMFListEdit");
            this.mIDMFListRun.Name = "mIDMFListRun";
            resources.ApplyResources(this.mIDMFListRun, "mIDMFListRun");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.mIDON.Name = "mIDON";
            resources.ApplyResources(this.mIDON, "mIDON");
            this.mIDOFF.Name = "mIDOFF";
            resources.ApplyResources(this.mIDOFF, "mIDOFF");
            this.mIDShort.Name = "mIDShort";
            resources.ApplyResources(this.mIDShort, "mIDShort");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.mIDDevProtect.Name = "mIDDevProtect";
            resources.ApplyResources(this.mIDDevProtect, "mIDDevProtect");
            this.mIDDevOnther.Name = "mIDDevOnther";
            resources.ApplyResources(this.mIDDevOnther, "mIDDevOnther");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.mIDRDStart.Name = "mIDRDStart";
            resources.ApplyResources(this.mIDRDStart, "mIDRDStart");
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            this.mIDRDStop.Name = "mIDRDStop";
            resources.ApplyResources(this.mIDRDStop, "mIDRDStop");
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            resources.ApplyResources(this.toolStripMenuItem99, "toolStripMenuItem99");
            this.mIDDataFile.Name = "mIDDataFile";
            resources.ApplyResources(this.mIDDataFile, "mIDDataFile");
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // FrameHostPageMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Name = "FrameHostPageMain";
            this.pnlNavBar2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }



}
