/*
 * Hosts a channel page that shows one channel list two ways, as a card view and as a list view,
 * with a side panel of function buttons, a shared context menu and a panel of results for the
 * selected channel. Callers fill the list with ClearChl and AddChl, then call UpdateChannel, which
 * decides which functions are shown and hands the list and the menu to both views. Selecting a
 * channel in either view passes it to the THostPageOP manager and to the result labels. Most
 * buttons give the manager the whole channel list before acting, while menu items act on whatever
 * channels the manager last received. ActiveBYDSEQ locks the buttons and menu while a sequence
 * runs, and PutViewPage picks which view is shown and refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ALSAVIA.Host;
using CSTX;
using CPub;
using CPub.DataFile;
using ALSAVIA.APIInstrument;
using ALSAVIA.Config;
using ALSAVIA.HostAutotest;

namespace ALSAVIA.UIHost
{
    internal class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Channels shown by both views; filled only through ClearChl and AddChl, and the views
        /// only see changes after UpdateChannel passes the list to them again.
        /// </summary>
        private TChlPageList FChlList;
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;
        /// <summary>
        /// Receives the target channels through PutChl before each operation; menu handlers rely on
        /// whatever it holds from the last PutChl call.
        /// </summary>
        private THostPageOP FOPMgr;
        /// <summary>
        /// Buttons disabled by ActiveBYDSEQ(true); buttons not added to it in InitBtnOP stay
        /// clickable while a sequence is active.
        /// </summary>
        private List<Control> FBtnList;
        /// <summary>
        /// Menu entries forced visible by ActiveBYDSEQ after it changes the other items, so they
        /// stay on the menu in both states.
        /// </summary>
        private List<ToolStripItem> FVisibleMenuItems;
        /// <summary>
        /// Each menu item's own Available state, saved when the first ActiveBYDSEQ(true) call hides
        /// it, so the later ActiveBYDSEQ(false) call can restore it.
        /// </summary>
        private Dictionary<ToolStripItem, bool> FMenuAvailable = new Dictionary<ToolStripItem, bool>();
        /// <summary>
        /// Read by btnBatOFF_Click to choose between stopping the autotest and switching channels
        /// off.
        /// </summary>
        private bool FActiveBYDSEQ;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private System.Windows.Forms.Panel pnlNavBar1;
        private System.Windows.Forms.Label lblZTHint;
        private System.Windows.Forms.Label lblZT2;
        private System.Windows.Forms.Label lblZT3;
        private System.Windows.Forms.Label lblZT1;
        private System.Windows.Forms.Panel pnlHint;
        private System.Windows.Forms.Panel pnlViewList;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.ContextMenuStrip pmChl;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mIDOFF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStart;
        private System.Windows.Forms.ToolStripMenuItem mIDRDStop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem99;
        private System.Windows.Forms.ToolStripMenuItem mIDDataFile;
        private System.Windows.Forms.ToolStripMenuItem mIDCC1;
        private System.Windows.Forms.ToolStripMenuItem mIDCC2;
        private System.Windows.Forms.ToolStripMenuItem mIDCC3;
        private System.Windows.Forms.ToolStripMenuItem mIDCC4;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD1;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD2;
        private System.Windows.Forms.ToolStripMenuItem mIDCCD3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mIDDevProtect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mIDDischarge;
        private System.Windows.Forms.ToolStripMenuItem mIDBYDSEQ;
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQV3Edit;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQV3Run;
        private System.Windows.Forms.Panel pnlViewCard;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private System.Windows.Forms.Label lblZHRet6S2;
        private System.Windows.Forms.Label lblZHRet6S1;
        private System.Windows.Forms.Label lblZHRet5S2;
        private System.Windows.Forms.Label lblZHRet5S1;
        private System.Windows.Forms.Label lblZHRet4S2;
        private System.Windows.Forms.Label lblZHRet4S1;
        private System.Windows.Forms.Label lblZHRet3S2;
        private System.Windows.Forms.Label lblZHRet3S1;
        private System.Windows.Forms.Label lblZHRet2S2;
        private System.Windows.Forms.Label lblZHRet2S1;
        private System.Windows.Forms.Label lblZHRet1S2;
        private System.Windows.Forms.Label lblZHRet1S1;
        private System.Windows.Forms.ToolStripMenuItem mIDMFVon;
        private System.Windows.Forms.ToolStripMenuItem mIDMFOCP;
        private System.Windows.Forms.Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnMFLoadEffect;
        private DevExpress.XtraEditors.SimpleButton btnMFOPP;
        private DevExpress.XtraEditors.SimpleButton btnMFOCP;
        private DevExpress.XtraEditors.SimpleButton btnSEQV3Edit;
        private DevExpress.XtraEditors.SimpleButton btnSEQV3Run;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
        private DevExpress.XtraEditors.SimpleButton btnBYDSEQ;
        private DevExpress.XtraEditors.SimpleButton btnShort;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
        private DevExpress.XtraEditors.SimpleButton btnMFVon;
        private DevExpress.XtraEditors.SimpleButton btnCCD4;
        private DevExpress.XtraEditors.SimpleButton btnCC4;
        private DevExpress.XtraEditors.SimpleButton btnCCD3;
        private DevExpress.XtraEditors.SimpleButton btnCC3;
        private DevExpress.XtraEditors.SimpleButton btnCCD2;
        private DevExpress.XtraEditors.SimpleButton btnCC2;
        private DevExpress.XtraEditors.SimpleButton btnCCD1;
        private DevExpress.XtraEditors.SimpleButton btnCC1;
        private DevExpress.XtraEditors.SimpleButton btnBatOFF;
        private DevExpress.XtraEditors.SimpleButton btnMFTimeTest;
        private DevExpress.XtraEditors.SimpleButton btnMFOVP;
        private DevExpress.XtraEditors.SimpleButton btnMFDynScan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mIDMFOPP;
        private System.Windows.Forms.ToolStripMenuItem mIDMFLoadEffect;
        private System.Windows.Forms.ToolStripMenuItem mIDMFShort;
        private System.Windows.Forms.ToolStripMenuItem mIDMFDynScan;
        private System.Windows.Forms.ToolStripMenuItem mIDMFOVP;
        private System.Windows.Forms.ToolStripMenuItem mIDMFTimeTest;
        private DevExpress.XtraEditors.SimpleButton btnDevVonVoff;
        private System.Windows.Forms.ToolStripMenuItem mIDDevVOnVOff;
        /// <summary>
        /// Index 0 is the card view and index 1 the list view; PutViewPage keeps at most one entry
        /// true.
        /// </summary>
        private bool[] FVisiblePage = new bool[2];

        public FrameHostPageMain()
        {
            // ReadForm runs after the designer sets the texts and before InitBtnOP, so the button
            // texts it leaves are the ones InitBtnOP later copies to the menu items and to the
            // recording button tooltips.
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this, "", false);
            FChlList = new TChlPageList();
            FBtnList = new List<Control>();
            FVisibleMenuItems = new List<ToolStripItem>();
            FOPMgr = new THostPageOP();
            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            // Both views report selections to the same handler, so the selected channel and its
            // results are the same whichever view is in use.
            FFraViewList.OnMySelectedItem += this.EvtHVSelectedItem;
            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;
            FFraViewCard.OnMySelectedItem += this.EvtHVSelectedItem;
            // The page starts on the list view.
            PutViewPage(1);
            this.InitBtnOP();
        }

        public void Free()
        {
            // After Free, UpdateChannel, DoRefrash and the selection handler must not run, because
            // they use these fields without a null check.
            this.FFraViewList = null;
            if (this.FFraViewCard != null)
                this.FFraViewCard.Free();
            this.FFraViewCard = null;
        }

        public void ClearChl()
        {
            FChlList.Clear();
        }

        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }

        public void UpdateChannel(bool AVisiblePortName = false)
        {
            // Clears the results of the previously selected channel, because the channel set may
            // have changed.
            this.ClearZHRet();
            this.FFraViewList.VisibleColumnPortName = AVisiblePortName;
            this.FOPMgr.VisiblePortName = AVisiblePortName;
            // In the IsALSAVIA_BYDSEQ build discharge is always hidden; otherwise it is shown only
            // if at least one channel reports IsMFDischarge, so an empty list hides it.
            if (G_AppGlobal.IsALSAVIA_BYDSEQ)
            {
                this.btnDischarge.Visible = false;
                this.mIDDischarge.Visible = false;
            }
            else
            {
                bool hasMFDischarge = false;
                for (int Index = 0; Index < this.FChlList.Count; ++Index)
                {
                    if (this.FChlList[Index].IsMFDischarge())
                    {
                        hasMFDischarge = true;
                        break;
                    }
                }

                this.btnDischarge.Visible = hasMFDischarge;
                this.mIDDischarge.Visible = hasMFDischarge;
            }

            // The sequence edit and run entries appear when debug run is on or the host reports a
            // channel version of at least 2.16; for example 2.15 hides them and 2.16 shows them.
            if (G_DebugInfo.DebugTXRun)
                this._VisibleStdSEQ(true);
            else
            {
                double chlVer = G_AppGlobal.AfxHostObj.GetChlVer();
                this._VisibleStdSEQ(chlVer >= 2.16);
            }

            // Both views get the same list and the same context menu, so menu handlers work the
            // same whichever view opened it.
            this.FFraViewList.InitList(this.FChlList);
            this.FFraViewList.SetPopMenus(this.pmChl);
            this.FFraViewCard.InitList(this.FChlList);
            this.FFraViewCard.SetPopMenus(this.pmChl);
        }

        private void _VisibleStdSEQ(bool AValue)
        {
            this.btnSEQV3Edit.Visible = AValue;
            this.btnSEQV3Run.Visible = AValue;
            this.mIDSEQV3Edit.Visible = AValue;
            this.mIDSEQV3Run.Visible = AValue;
        }

        public void DoRefrash()
        {
            // Only a view whose FVisiblePage entry is true is refreshed; after PutViewPage with an
            // index other than 0 or 1, neither view is refreshed.
            if (this.ViewPageList())
                this.FFraViewList.RefrashList();
            if (!this.ViewPageCard())
                return;
            this.FFraViewCard.RefrashList();
        }

        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            // A selection that is not a TChlPage, including null, is ignored, so the manager's
            // channel and the result labels keep their earlier values.
            if (!(e.Selected is TChlPage))
                return;
            TChlPage Selected = e.Selected as TChlPage;
            this.FOPMgr.PutChl(Selected);
            this.ShowZHRet(Selected);
        }

        public void ActiveBYDSEQ(bool AValue)
        {
            this.FActiveBYDSEQ = AValue;
            // Disables every button in FBtnList while active; btnBatOFF is not in the list, so it
            // stays usable as the way to stop the test.
            for (int Index = 0; Index < this.FBtnList.Count; ++Index)
                this.FBtnList[Index].Enabled = !AValue;
            for (int Index = 0; Index < this.pmChl.Items.Count; ++Index)
            {
                ToolStripItem item = this.pmChl.Items[Index];
                if (AValue)
                {
                    // The first activation records each item's Available value, and a repeated
                    // ActiveBYDSEQ(true) call does not overwrite it with the hidden state.
                    if (!this.FMenuAvailable.ContainsKey(item))
                        this.FMenuAvailable[item] = item.Available;
                    item.Available = false;
                }
                else if (this.FMenuAvailable.ContainsKey(item))
                    item.Available = this.FMenuAvailable[item];
            }
            // Clearing after the restore lets the next activation save fresh values.
            if (!AValue)
                this.FMenuAvailable.Clear();
            // Runs in both states after the loop, so the data-file and recording entries and their
            // separator are shown again even though the loop hid them on activation.
            for (int Index = 0; Index < this.FVisibleMenuItems.Count; ++Index)
                this.FVisibleMenuItems[Index].Visible = true;
        }

        private void InitBtnOP()
        {
            // The recording buttons show only their image; their text is moved into the tooltip.
            this.btnRDStart.ToolTip = this.btnRDStart.Text;
            this.btnRDStart.Text = "";
            this.btnRDStop.ToolTip = this.btnRDStop.Text;
            this.btnRDStop.Text = "";
            // Exactly one of the two Von/Voff controls is shown, chosen by the configuration flag,
            // with its menu item following the button.
            bool enabledVonVoff = AfxAppConfig.EnabledVonVoff;
            this.btnMFVon.Visible = !enabledVonVoff;
            this.mIDMFVon.Visible = !enabledVonVoff;
            this.btnDevVonVoff.Visible = enabledVonVoff;
            this.mIDDevVOnVOff.Visible = enabledVonVoff;
            // Clear before adding, so a repeated call does not list a button twice.
            this.FBtnList.Clear();
            this.FBtnList.Add(this.btnCC1);
            this.FBtnList.Add(this.btnCC2);
            this.FBtnList.Add(this.btnCC3);
            this.FBtnList.Add(this.btnCC4);
            this.FBtnList.Add(this.btnCCD1);
            this.FBtnList.Add(this.btnCCD2);
            this.FBtnList.Add(this.btnCCD3);
            this.FBtnList.Add(this.btnCCD4);
            this.FBtnList.Add(this.btnShort);
            this.FBtnList.Add(this.btnBYDSEQ);
            this.FBtnList.Add(this.btnDischarge);
            this.FBtnList.Add(this.btnDevProtect);
            this.FBtnList.Add(this.btnMFVon);
            this.FBtnList.Add(this.btnMFOCP);
            this.FBtnList.Add(this.btnMFOPP);
            this.FBtnList.Add(this.btnMFLoadEffect);
            this.FBtnList.Add(this.btnMFDynScan);
            this.FBtnList.Add(this.btnMFTimeTest);
            this.FBtnList.Add(this.btnMFOVP);
            this.FBtnList.Add(this.btnBatON);
            this.FVisibleMenuItems.Clear();
            this.FVisibleMenuItems.Add(this.mIDDataFile);
            this.FVisibleMenuItems.Add(this.mIDRDStart);
            this.FVisibleMenuItems.Add(this.mIDRDStop);
            this.FVisibleMenuItems.Add(this.toolStripMenuItem99);
            this.btnBatON.Click += new EventHandler(this.btnBatON_Click);
            this.btnBatOFF.Click += new EventHandler(this.btnBatOFF_Click);
            // Each button is paired with its menu item and a device function; for example btnCC2
            // and mIDCC2 both get the integer for TDevModeFunc.CV, and a click on either starts
            // that mode.
            this.BindBtnMF(TDevModeFunc.CC, this.btnCC1, this.mIDCC1);
            this.BindBtnMF(TDevModeFunc.CV, this.btnCC2, this.mIDCC2);
            this.BindBtnMF(TDevModeFunc.CP, this.btnCC3, this.mIDCC3);
            this.BindBtnMF(TDevModeFunc.CR, this.btnCC4, this.mIDCC4);
            this.BindBtnMF(TDevModeFunc.CCD, this.btnCCD1, this.mIDCCD1);
            this.BindBtnMF(TDevModeFunc.CVD, this.btnCCD2, this.mIDCCD2);
            this.BindBtnMF(TDevModeFunc.CPD, this.btnCCD3, this.mIDCCD3);
            this.BindBtnMF(TDevModeFunc.CRD, this.btnCCD4, this.mIDCCD4);
            this.BindBtnMF(TDevModeFunc.shortTest, this.btnShort, this.mIDMFShort);
            this.BindBtnMF(TDevModeFunc.Discharge, this.btnDischarge, this.mIDDischarge);
            this.BindBtnMF(TDevModeFunc.Von, this.btnMFVon, this.mIDMFVon);
            this.BindBtnMF(TDevModeFunc.OCP, this.btnMFOCP, this.mIDMFOCP);
            this.BindBtnMF(TDevModeFunc.OPP, this.btnMFOPP, this.mIDMFOPP);
            this.BindBtnMF(TDevModeFunc.LoadEffect, this.btnMFLoadEffect, this.mIDMFLoadEffect);
            this.BindBtnMF(TDevModeFunc.DynScan, this.btnMFDynScan, this.mIDMFDynScan);
            this.BindBtnMF(TDevModeFunc.TimeTest, this.btnMFTimeTest, this.mIDMFTimeTest);
            this.BindBtnMF(TDevModeFunc.OVP, this.btnMFOVP, this.mIDMFOVP);
            // Device options use plain integers as tags, 0 for protection and 1 for Von/Voff, not
            // values from NAPIConst.
            this.BindBtnDevOption(0, this.btnDevProtect, this.mIDDevProtect);
            this.BindBtnDevOption(1, this.btnDevVonVoff, this.mIDDevVOnVOff);
            this.InitBtnSEQ();
        }

        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // The tag holds the function code that btnOP0_Click and mIDOP_Click read back with
            // Convert.ToInt32.
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += new EventHandler(this.btnOP0_Click);
            // A null menu item leaves the button working without a menu entry.
            if (AMID == null)
                return;
            // The menu item takes the button's text and tag, replacing the designer values, so
            // both controls start the same function.
            AMID.Text = ABtn.Text;
            AMID.Tag = ABtn.Tag;
            AMID.Click += new EventHandler(this.mIDOP_Click);
        }

        private void BindBtnDevOption(int AOP, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            // The option index is stored as it is and read back by btnDevOption_Click and
            // mIDDevOption_Click.
            ABtn.Tag = AOP;
            ABtn.Click += new EventHandler(this.btnDevOption_Click);
            if (AMID == null)
                return;
            AMID.Text = ABtn.Text;
            AMID.Tag = ABtn.Tag;
            AMID.Click += new EventHandler(this.mIDDevOption_Click);
        }

        /// <summary>
        /// The sequence button is shown only in the IsALSAVIA_BYDSEQ build, and it takes the place of
        /// btnSEQV3Edit on the panel.
        /// </summary>
        private void InitBtnSEQ()
        {
            bool isN6112PriralorSeq = G_AppGlobal.IsALSAVIA_BYDSEQ;
            this.btnBYDSEQ.Visible = isN6112PriralorSeq;
            this.mIDBYDSEQ.Visible = isN6112PriralorSeq;
            if (isN6112PriralorSeq)
            {
                this.btnBYDSEQ.Click += new EventHandler(this.btnBYDSEQ_Click);
                this.btnBYDSEQ.Left = this.btnSEQV3Edit.Left;
                this.btnBYDSEQ.Top = this.btnSEQV3Edit.Top;
            }

            // The tag is set in every build; mIDBYDSEQ_Click does not read it.
            this.mIDBYDSEQ.Tag = NAPIConst.C_MFunc_SEQ_PRIRALOR;
            // This handler is wired in every build but returns at once unless IsALSAVIA_BYDSEQ is
            // set.
            this.mIDBYDSEQ.Click += new EventHandler(this.mIDBYDSEQ_Click);
            this.btnSEQV3Edit.Click += new EventHandler(this.btnSEQV3Edit_Click);
            // The run button uses the same PutStart path as the function buttons, with the
            // sequence code as its mode.
            this.btnSEQV3Run.Tag = NAPIConst.C_MFunc_SEQ_V3;
            this.btnSEQV3Run.Click += new EventHandler(this.btnSEQV3Run_Click);
            this.mIDSEQV3Edit.Text = this.btnSEQV3Edit.Text;
            this.mIDSEQV3Run.Text = this.btnSEQV3Run.Text;
            this.mIDSEQV3Edit.Click += new EventHandler(this.mIDSEQV3Edit_Click);
            this.mIDSEQV3Run.Tag = NAPIConst.C_MFunc_SEQ_V3;
            this.mIDSEQV3Run.Click += new EventHandler(this.mIDSEQV3Run_Click);
        }

        public bool PutViewPage(int APageIndex)
        {
            try
            {
                // Sets exactly one entry true for index 0 or 1; any other index sets both false
                // and hides both views.
                for (int index = 0; index < this.FVisiblePage.Length; ++index)
                    this.FVisiblePage[index] = index == APageIndex;
                this.pnlViewCard.Visible = this.FVisiblePage[0];
                this.pnlViewList.Visible = this.FVisiblePage[1];
                // The designer gives both panels a small fixed size, so docking them to fill makes
                // whichever is visible fill the work area.
                this.pnlViewList.Dock = DockStyle.Fill;
                this.pnlViewCard.Dock = DockStyle.Fill;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool GetViewPageChecked(int OP)
        {
            try
            {
                // An index outside 0 to 1 throws IndexOutOfRangeException, which is caught and
                // gives false.
                return this.FVisiblePage[OP];
            }
            catch
            {
                return false;
            }
        }

        public bool ViewPageCard() => this.FVisiblePage[0];

        public bool ViewPageList() => this.FVisiblePage[1];

        private void btnBYDSEQ_Click(object sender, EventArgs e)
        {
            // Passes every channel before starting the sequence; the menu path in mIDBYDSEQ_Click
            // keeps the manager's current channels.
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutBYDSEQ();
        }

        private void mIDBYDSEQ_Click(object sender, EventArgs e)
        {
            if (!G_AppGlobal.IsALSAVIA_BYDSEQ)
                return;
            this.FOPMgr.PutBYDSEQ();
        }

        private void btnSEQV3Edit_Click(object sender, EventArgs e)
        {
            // The sender must be the button; the edit button carries no tag, so nothing is read
            // from it.
            if (!(sender is SimpleButton))
                return;
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.EditSEQV3();
        }

        private void mIDSEQV3Edit_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
                return;
            this.FOPMgr.EditSEQV3();
        }

        private void btnSEQV3Run_Click(object sender, EventArgs e)
        {
            if (!(sender is SimpleButton))
                return;
            // The tag was set to the sequence code in InitBtnSEQ, so this starts the sequence
            // through PutStart.
            int opMode = Convert.ToInt32((sender as SimpleButton).Tag);
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutStart(opMode);
        }

        private void mIDSEQV3Run_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
                return;
            int opMode = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            this.FOPMgr.PutStart(opMode);
        }

        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (!(sender is SimpleButton))
                return;
            // The tag is the option index from BindBtnDevOption: 0 for protection, 1 for Von/Voff.
            int opMode = Convert.ToInt32((sender as SimpleButton).Tag);
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutDevOption(opMode);
        }

        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
                return;
            int opMode = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            this.FOPMgr.PutDevOption(opMode);
        }

        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            // While a sequence is active this button stops the autotest instead of switching the
            // channels off.
            if (this.FActiveBYDSEQ)
            {
                G_AppGlobal.AfxAutotest.StopTest();
            }
            else
            {
                this.FOPMgr.PutChl(this.FChlList);
                this.FOPMgr.PutOFF();
            }
        }

        private void btnBatON_Click(object sender, EventArgs e)
        {
            // Switches on every channel with no ChkChlIsOK check; the menu path checks first.
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutON();
        }

        private void mIDON_Click(object sender, EventArgs e)
        {
            // The menu path acts only on the manager's current channels, and only if ChkChlIsOK
            // accepts them.
            if (!this.FOPMgr.ChkChlIsOK(true))
                return;
            this.FOPMgr.PutON();
        }

        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!this.FOPMgr.ChkChlIsOK(true))
                return;
            this.FOPMgr.PutOFF();
        }

        private void btnOP0_Click(object sender, EventArgs e)
        {
            if (!(sender is SimpleButton))
                return;
            // The tag holds the integer that BindBtnMF produced from the device function, so one
            // handler serves every function button.
            int opMode = Convert.ToInt32((sender as SimpleButton).Tag);
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutStart(opMode);
        }

        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
                return;
            // The menu item shares the button's tag, so it starts the same function on the
            // manager's current channels only.
            int opMode = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            this.FOPMgr.PutStart(opMode);
        }

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (!this.FOPMgr.ChkChlIsOK(true))
                return;
            this.FOPMgr.RDStart();
        }

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!this.FOPMgr.ChkChlIsOK(true))
                return;
            this.FOPMgr.RDStop();
        }

        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // With no channels the dialog is not shown.
            if (this.FChlList.Count == 0)
                return;
            // The dialog lists every channel; only if it reports IsUpdate are the chosen channels
            // copied into this new list and recording started for them.
            TChlPageList AList = new TChlPageList();
            FormChooseChl formChooseChl = new FormChooseChl();
            formChooseChl.VisiblePortName = this.FOPMgr.VisiblePortName;
            formChooseChl.LoadChl(this.FChlList, 0, true);
            formChooseChl.ShowDialog();
            bool isUpdate = formChooseChl.IsUpdate;
            if (isUpdate)
                formChooseChl.GetDestChl(AList);
            if (!isUpdate)
                return;
            this.FOPMgr.PutChl(AList);
            this.FOPMgr.RDStart();
        }

        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (this.FChlList.Count == 0)
                return;
            // Same flow as btnBatRDStart_Click, but the chosen channels get RDStop.
            TChlPageList AList = new TChlPageList();
            FormChooseChl formChooseChl = new FormChooseChl();
            formChooseChl.LoadChl(this.FChlList, 0, true);
            formChooseChl.ShowDialog();
            bool isUpdate = formChooseChl.IsUpdate;
            if (isUpdate)
                formChooseChl.GetDestChl(AList);
            if (!isUpdate)
                return;
            this.FOPMgr.PutChl(AList);
            this.FOPMgr.RDStop();
        }

        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Acts on the channel last selected in a view; with none selected it does nothing.
            TChlPage chl = this.FOPMgr.SelectedChl;
            if (chl == null)
                return;
            // Shows a message if recording is not running for the channel or if its data file is
            // missing; only when both checks pass is the export dialog opened with the channel's
            // run details.
            if (!chl.RecordDAT.IsRun)
            {
                G_AppGlobal.Lang.InfMsg("FrameHostPageMain_mIDDataFile_Click", "没有开启记录数据");
            }
            else
            {
                if (!System.IO.File.Exists(chl.RecordDAT.AllPathFile))
                {
                    G_AppGlobal.Lang.InfMsg("FrameHostPageMain_mIDDataFile_Click2", "数据文件不存在");
                }
                else
                {
                    FormPubExportNDAT formPubExportNDat = new FormPubExportNDAT();
                    formPubExportNDat.PutRunPara(chl.RecordDAT.DBDetail);
                    formPubExportNDat.PutPRIRODOR("PRIRODOR.exe");
                    formPubExportNDat.ShowDialog();
                }
            }
        }

        private void ClearZHRet()
        {
            // Replaces the designer's placeholder texts, so the result panel shows blank rows
            // until a channel is selected.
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
            // A null channel clears the panel, so all six rows are always either filled or empty
            // together.
            if (AChl == null)
            {
                this.ClearZHRet();
            }
            else
            {
                // DTRet fills two strings for each of the six result rows, at indexes 0 to 5.
                AChl.DTRet(0, out string AValue1, out string AValue2);
                this.lblZHRet1S1.Text = AValue1;
                this.lblZHRet1S2.Text = AValue2;
                AChl.DTRet(1, out AValue1, out AValue2);
                this.lblZHRet2S1.Text = AValue1;
                this.lblZHRet2S2.Text = AValue2;
                // Rows 2 to 6 also push their first string into the list view header at positions
                // 1 to 5; row 1 sets no header.
                this.FFraViewList.PutHeadStr(1, AValue1);
                AChl.DTRet(2, out AValue1, out AValue2);
                this.lblZHRet3S1.Text = AValue1;
                this.lblZHRet3S2.Text = AValue2;
                this.FFraViewList.PutHeadStr(2, AValue1);
                AChl.DTRet(3, out AValue1, out AValue2);
                this.lblZHRet4S1.Text = AValue1;
                this.lblZHRet4S2.Text = AValue2;
                this.FFraViewList.PutHeadStr(3, AValue1);
                AChl.DTRet(4, out AValue1, out AValue2);
                this.lblZHRet5S1.Text = AValue1;
                this.lblZHRet5S2.Text = AValue2;
                this.FFraViewList.PutHeadStr(4, AValue1);
                AChl.DTRet(5, out AValue1, out AValue2);
                this.lblZHRet6S1.Text = AValue1;
                this.lblZHRet6S2.Text = AValue2;
                this.FFraViewList.PutHeadStr(5, AValue1);
                // Overwrites the first string from DTRet(0), so row 1's first label shows the
                // device caption instead.
                this.lblZHRet1S1.Text = AChl.DevID.GetCaption();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu pmChl.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a left bar with the two recording buttons, a right bar with the
        /// function buttons above the result group, and a work area holding both view panels and
        /// the status strip. It also fills pmChl in display order and wires the ON, OFF, recording
        /// and data-file menu handlers; the function and option handlers are wired later in
        /// InitBtnOP.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnDevVonVoff = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFTimeTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOVP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFDynScan = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLoadEffect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQV3Edit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQV3Run = new DevExpress.XtraEditors.SimpleButton();
            this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnBYDSEQ = new DevExpress.XtraEditors.SimpleButton();
            this.btnShort = new DevExpress.XtraEditors.SimpleButton();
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
            this.lblZHRet6S2 = new System.Windows.Forms.Label();
            this.lblZHRet6S1 = new System.Windows.Forms.Label();
            this.lblZHRet5S2 = new System.Windows.Forms.Label();
            this.lblZHRet5S1 = new System.Windows.Forms.Label();
            this.lblZHRet4S2 = new System.Windows.Forms.Label();
            this.lblZHRet4S1 = new System.Windows.Forms.Label();
            this.lblZHRet3S2 = new System.Windows.Forms.Label();
            this.lblZHRet3S1 = new System.Windows.Forms.Label();
            this.lblZHRet2S2 = new System.Windows.Forms.Label();
            this.lblZHRet2S1 = new System.Windows.Forms.Label();
            this.lblZHRet1S2 = new System.Windows.Forms.Label();
            this.lblZHRet1S1 = new System.Windows.Forms.Label();
            this.btnRDStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnRDStart = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNavBar1 = new System.Windows.Forms.Panel();
            this.lblZTHint = new System.Windows.Forms.Label();
            this.lblZT2 = new System.Windows.Forms.Label();
            this.lblZT3 = new System.Windows.Forms.Label();
            this.lblZT1 = new System.Windows.Forms.Label();
            this.pnlHint = new System.Windows.Forms.Panel();
            this.pnlViewList = new System.Windows.Forms.Panel();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlViewCard = new System.Windows.Forms.Panel();
            this.pmChl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDCC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDCCD1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDCCD4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDMFOCP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFOPP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFLoadEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFShort = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFDynScan = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFOVP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFVon = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFTimeTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDischarge = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDBYDSEQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQV3Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQV3Run = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevVOnVOff = new System.Windows.Forms.ToolStripMenuItem();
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
            this.pnlNavBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavBar2.Location = new System.Drawing.Point(1069, 0);
            this.pnlNavBar2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(296, 978);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnDevVonVoff);
            this.pnlMF.Controls.Add(this.btnMFTimeTest);
            this.pnlMF.Controls.Add(this.btnMFOVP);
            this.pnlMF.Controls.Add(this.btnMFDynScan);
            this.pnlMF.Controls.Add(this.btnMFLoadEffect);
            this.pnlMF.Controls.Add(this.btnMFOPP);
            this.pnlMF.Controls.Add(this.btnMFOCP);
            this.pnlMF.Controls.Add(this.btnSEQV3Edit);
            this.pnlMF.Controls.Add(this.btnSEQV3Run);
            this.pnlMF.Controls.Add(this.btnDischarge);
            this.pnlMF.Controls.Add(this.btnBYDSEQ);
            this.pnlMF.Controls.Add(this.btnShort);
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
            this.pnlMF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMF.Location = new System.Drawing.Point(0, 0);
            this.pnlMF.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(296, 747);
            this.pnlMF.TabIndex = 10;
            // 
            // btnDevVonVoff
            // 
            this.btnDevVonVoff.Location = new System.Drawing.Point(15, 346);
            this.btnDevVonVoff.Margin = new System.Windows.Forms.Padding(4);
            this.btnDevVonVoff.Name = "btnDevVonVoff";
            this.btnDevVonVoff.Size = new System.Drawing.Size(267, 31);
            this.btnDevVonVoff.TabIndex = 24;
            this.btnDevVonVoff.Text = "带载锁存";
            // 
            // btnMFTimeTest
            // 
            this.btnMFTimeTest.Location = new System.Drawing.Point(149, 181);
            this.btnMFTimeTest.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            this.btnMFTimeTest.Size = new System.Drawing.Size(133, 31);
            this.btnMFTimeTest.TabIndex = 15;
            this.btnMFTimeTest.Text = "时间测量";
            // 
            // btnMFOVP
            // 
            this.btnMFOVP.Location = new System.Drawing.Point(149, 150);
            this.btnMFOVP.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFOVP.Name = "btnMFOVP";
            this.btnMFOVP.Size = new System.Drawing.Size(133, 31);
            this.btnMFOVP.TabIndex = 13;
            this.btnMFOVP.Text = "欠压保护";
            // 
            // btnMFDynScan
            // 
            this.btnMFDynScan.Location = new System.Drawing.Point(16, 150);
            this.btnMFDynScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFDynScan.Name = "btnMFDynScan";
            this.btnMFDynScan.Size = new System.Drawing.Size(133, 31);
            this.btnMFDynScan.TabIndex = 12;
            this.btnMFDynScan.Text = "动态扫描";
            // 
            // btnMFLoadEffect
            // 
            this.btnMFLoadEffect.Location = new System.Drawing.Point(16, 119);
            this.btnMFLoadEffect.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            this.btnMFLoadEffect.Size = new System.Drawing.Size(133, 31);
            this.btnMFLoadEffect.TabIndex = 10;
            this.btnMFLoadEffect.Text = "负载效应";
            // 
            // btnMFOPP
            // 
            this.btnMFOPP.Location = new System.Drawing.Point(149, 88);
            this.btnMFOPP.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFOPP.Name = "btnMFOPP";
            this.btnMFOPP.Size = new System.Drawing.Size(133, 31);
            this.btnMFOPP.TabIndex = 9;
            this.btnMFOPP.Text = "OPP模式";
            // 
            // btnMFOCP
            // 
            this.btnMFOCP.Location = new System.Drawing.Point(16, 88);
            this.btnMFOCP.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFOCP.Name = "btnMFOCP";
            this.btnMFOCP.Size = new System.Drawing.Size(133, 31);
            this.btnMFOCP.TabIndex = 8;
            this.btnMFOCP.Text = "OCP模式";
            // 
            // btnSEQV3Edit
            // 
            this.btnSEQV3Edit.Location = new System.Drawing.Point(16, 244);
            this.btnSEQV3Edit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSEQV3Edit.Name = "btnSEQV3Edit";
            this.btnSEQV3Edit.Size = new System.Drawing.Size(133, 31);
            this.btnSEQV3Edit.TabIndex = 17;
            this.btnSEQV3Edit.Text = "序列编辑";
            // 
            // btnSEQV3Run
            // 
            this.btnSEQV3Run.Location = new System.Drawing.Point(149, 244);
            this.btnSEQV3Run.Margin = new System.Windows.Forms.Padding(4);
            this.btnSEQV3Run.Name = "btnSEQV3Run";
            this.btnSEQV3Run.Size = new System.Drawing.Size(133, 31);
            this.btnSEQV3Run.TabIndex = 18;
            this.btnSEQV3Run.Text = "自动测试";
            // 
            // btnDischarge
            // 
            this.btnDischarge.Location = new System.Drawing.Point(16, 212);
            this.btnDischarge.Margin = new System.Windows.Forms.Padding(4);
            this.btnDischarge.Name = "btnDischarge";
            this.btnDischarge.Size = new System.Drawing.Size(133, 31);
            this.btnDischarge.TabIndex = 16;
            this.btnDischarge.Text = "放电测试";
            // 
            // btnBYDSEQ
            // 
            this.btnBYDSEQ.Location = new System.Drawing.Point(16, 275);
            this.btnBYDSEQ.Margin = new System.Windows.Forms.Padding(4);
            this.btnBYDSEQ.Name = "btnBYDSEQ";
            this.btnBYDSEQ.Size = new System.Drawing.Size(267, 31);
            this.btnBYDSEQ.TabIndex = 19;
            this.btnBYDSEQ.Text = "序列测试";
            // 
            // btnShort
            // 
            this.btnShort.Location = new System.Drawing.Point(149, 119);
            this.btnShort.Margin = new System.Windows.Forms.Padding(4);
            this.btnShort.Name = "btnShort";
            this.btnShort.Size = new System.Drawing.Size(133, 31);
            this.btnShort.TabIndex = 11;
            this.btnShort.Text = "短路测试";
            // 
            // btnBatON
            // 
            this.btnBatON.Location = new System.Drawing.Point(16, 430);
            this.btnBatON.Margin = new System.Windows.Forms.Padding(4);
            this.btnBatON.Name = "btnBatON";
            this.btnBatON.Size = new System.Drawing.Size(133, 31);
            this.btnBatON.TabIndex = 21;
            this.btnBatON.Text = "批量ON";
            // 
            // btnDevProtect
            // 
            this.btnDevProtect.Location = new System.Drawing.Point(16, 377);
            this.btnDevProtect.Margin = new System.Windows.Forms.Padding(4);
            this.btnDevProtect.Name = "btnDevProtect";
            this.btnDevProtect.Size = new System.Drawing.Size(267, 31);
            this.btnDevProtect.TabIndex = 20;
            this.btnDevProtect.Text = "保护参数";
            // 
            // btnMFVon
            // 
            this.btnMFVon.Location = new System.Drawing.Point(16, 181);
            this.btnMFVon.Margin = new System.Windows.Forms.Padding(4);
            this.btnMFVon.Name = "btnMFVon";
            this.btnMFVon.Size = new System.Drawing.Size(133, 31);
            this.btnMFVon.TabIndex = 14;
            this.btnMFVon.Text = "VonVoff";
            // 
            // btnCCD4
            // 
            this.btnCCD4.Location = new System.Drawing.Point(216, 41);
            this.btnCCD4.Margin = new System.Windows.Forms.Padding(4);
            this.btnCCD4.Name = "btnCCD4";
            this.btnCCD4.Size = new System.Drawing.Size(67, 31);
            this.btnCCD4.TabIndex = 7;
            this.btnCCD4.Text = "CRD";
            // 
            // btnCC4
            // 
            this.btnCC4.Location = new System.Drawing.Point(216, 10);
            this.btnCC4.Margin = new System.Windows.Forms.Padding(4);
            this.btnCC4.Name = "btnCC4";
            this.btnCC4.Size = new System.Drawing.Size(67, 31);
            this.btnCC4.TabIndex = 3;
            this.btnCC4.Text = "CR";
            // 
            // btnCCD3
            // 
            this.btnCCD3.Location = new System.Drawing.Point(149, 41);
            this.btnCCD3.Margin = new System.Windows.Forms.Padding(4);
            this.btnCCD3.Name = "btnCCD3";
            this.btnCCD3.Size = new System.Drawing.Size(67, 31);
            this.btnCCD3.TabIndex = 6;
            this.btnCCD3.Text = "CPD";
            // 
            // btnCC3
            // 
            this.btnCC3.Location = new System.Drawing.Point(149, 10);
            this.btnCC3.Margin = new System.Windows.Forms.Padding(4);
            this.btnCC3.Name = "btnCC3";
            this.btnCC3.Size = new System.Drawing.Size(67, 31);
            this.btnCC3.TabIndex = 2;
            this.btnCC3.Text = "CP";
            // 
            // btnCCD2
            // 
            this.btnCCD2.Location = new System.Drawing.Point(83, 41);
            this.btnCCD2.Margin = new System.Windows.Forms.Padding(4);
            this.btnCCD2.Name = "btnCCD2";
            this.btnCCD2.Size = new System.Drawing.Size(67, 31);
            this.btnCCD2.TabIndex = 5;
            this.btnCCD2.Text = "CVD";
            // 
            // btnCC2
            // 
            this.btnCC2.Location = new System.Drawing.Point(83, 10);
            this.btnCC2.Margin = new System.Windows.Forms.Padding(4);
            this.btnCC2.Name = "btnCC2";
            this.btnCC2.Size = new System.Drawing.Size(67, 31);
            this.btnCC2.TabIndex = 1;
            this.btnCC2.Text = "CV";
            // 
            // btnCCD1
            // 
            this.btnCCD1.Location = new System.Drawing.Point(16, 41);
            this.btnCCD1.Margin = new System.Windows.Forms.Padding(4);
            this.btnCCD1.Name = "btnCCD1";
            this.btnCCD1.Size = new System.Drawing.Size(67, 31);
            this.btnCCD1.TabIndex = 4;
            this.btnCCD1.Text = "CCD";
            // 
            // btnCC1
            // 
            this.btnCC1.Location = new System.Drawing.Point(16, 10);
            this.btnCC1.Margin = new System.Windows.Forms.Padding(4);
            this.btnCC1.Name = "btnCC1";
            this.btnCC1.Size = new System.Drawing.Size(67, 31);
            this.btnCC1.TabIndex = 0;
            this.btnCC1.Text = "CC";
            // 
            // btnBatOFF
            // 
            this.btnBatOFF.Location = new System.Drawing.Point(149, 430);
            this.btnBatOFF.Margin = new System.Windows.Forms.Padding(4);
            this.btnBatOFF.Name = "btnBatOFF";
            this.btnBatOFF.Size = new System.Drawing.Size(133, 31);
            this.btnBatOFF.TabIndex = 22;
            this.btnBatOFF.Text = "批量OFF";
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
            this.grpZHRet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpZHRet.Location = new System.Drawing.Point(0, 747);
            this.grpZHRet.Margin = new System.Windows.Forms.Padding(4);
            this.grpZHRet.Name = "grpZHRet";
            this.grpZHRet.Size = new System.Drawing.Size(296, 231);
            this.grpZHRet.TabIndex = 8;
            this.grpZHRet.Text = "运行信息";
            // 
            // lblZHRet6S2
            // 
            this.lblZHRet6S2.Location = new System.Drawing.Point(144, 185);
            this.lblZHRet6S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            this.lblZHRet6S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet6S2.TabIndex = 11;
            this.lblZHRet6S2.Text = "label2";
            this.lblZHRet6S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet6S1
            // 
            this.lblZHRet6S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Location = new System.Drawing.Point(7, 185);
            this.lblZHRet6S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            this.lblZHRet6S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet6S1.TabIndex = 10;
            this.lblZHRet6S1.Text = "label1";
            // 
            // lblZHRet5S2
            // 
            this.lblZHRet5S2.Location = new System.Drawing.Point(144, 155);
            this.lblZHRet5S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            this.lblZHRet5S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet5S2.TabIndex = 9;
            this.lblZHRet5S2.Text = "label2";
            this.lblZHRet5S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet5S1
            // 
            this.lblZHRet5S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Location = new System.Drawing.Point(7, 155);
            this.lblZHRet5S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            this.lblZHRet5S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet5S1.TabIndex = 8;
            this.lblZHRet5S1.Text = "label1";
            // 
            // lblZHRet4S2
            // 
            this.lblZHRet4S2.Location = new System.Drawing.Point(144, 125);
            this.lblZHRet4S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            this.lblZHRet4S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet4S2.TabIndex = 7;
            this.lblZHRet4S2.Text = "label2";
            this.lblZHRet4S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet4S1
            // 
            this.lblZHRet4S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Location = new System.Drawing.Point(7, 125);
            this.lblZHRet4S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            this.lblZHRet4S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet4S1.TabIndex = 6;
            this.lblZHRet4S1.Text = "label1";
            // 
            // lblZHRet3S2
            // 
            this.lblZHRet3S2.Location = new System.Drawing.Point(144, 95);
            this.lblZHRet3S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            this.lblZHRet3S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet3S2.TabIndex = 5;
            this.lblZHRet3S2.Text = "label2";
            this.lblZHRet3S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet3S1
            // 
            this.lblZHRet3S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Location = new System.Drawing.Point(7, 95);
            this.lblZHRet3S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            this.lblZHRet3S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet3S1.TabIndex = 4;
            this.lblZHRet3S1.Text = "label1";
            // 
            // lblZHRet2S2
            // 
            this.lblZHRet2S2.Location = new System.Drawing.Point(144, 65);
            this.lblZHRet2S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            this.lblZHRet2S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet2S2.TabIndex = 3;
            this.lblZHRet2S2.Text = "label2";
            this.lblZHRet2S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet2S1
            // 
            this.lblZHRet2S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Location = new System.Drawing.Point(7, 65);
            this.lblZHRet2S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            this.lblZHRet2S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet2S1.TabIndex = 2;
            this.lblZHRet2S1.Text = "label1";
            // 
            // lblZHRet1S2
            // 
            this.lblZHRet1S2.Location = new System.Drawing.Point(144, 35);
            this.lblZHRet1S2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            this.lblZHRet1S2.Size = new System.Drawing.Size(139, 25);
            this.lblZHRet1S2.TabIndex = 1;
            this.lblZHRet1S2.Text = "label2";
            this.lblZHRet1S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet1S1
            // 
            this.lblZHRet1S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Location = new System.Drawing.Point(7, 35);
            this.lblZHRet1S1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            this.lblZHRet1S1.Size = new System.Drawing.Size(129, 25);
            this.lblZHRet1S1.TabIndex = 0;
            this.lblZHRet1S1.Text = "label1";
            // 
            // btnRDStop
            // 
            this.btnRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStop.ImageOptions.Image")));
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRDStop.Location = new System.Drawing.Point(9, 94);
            this.btnRDStop.Margin = new System.Windows.Forms.Padding(4);
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Size = new System.Drawing.Size(64, 60);
            this.btnRDStop.TabIndex = 7;
            this.btnRDStop.Text = "停止记录数据";
            this.btnRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRDStart.Location = new System.Drawing.Point(9, 8);
            this.btnRDStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Size = new System.Drawing.Size(64, 60);
            this.btnRDStart.TabIndex = 6;
            this.btnRDStart.Text = "开始记录数据";
            this.btnRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnRDStop);
            this.pnlNavBar1.Controls.Add(this.btnRDStart);
            this.pnlNavBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavBar1.Location = new System.Drawing.Point(0, 0);
            this.pnlNavBar1.Margin = new System.Windows.Forms.Padding(4);
            this.pnlNavBar1.Name = "pnlNavBar1";
            this.pnlNavBar1.Size = new System.Drawing.Size(83, 978);
            this.pnlNavBar1.TabIndex = 7;
            // 
            // lblZTHint
            // 
            this.lblZTHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZTHint.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Location = new System.Drawing.Point(368, 4);
            this.lblZTHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZTHint.Name = "lblZTHint";
            this.lblZTHint.Size = new System.Drawing.Size(335, 25);
            this.lblZTHint.TabIndex = 3;
            this.lblZTHint.Text = "运行状态提示";
            this.lblZTHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZT2
            // 
            this.lblZT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT2.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Location = new System.Drawing.Point(800, 4);
            this.lblZT2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZT2.Name = "lblZT2";
            this.lblZT2.Size = new System.Drawing.Size(81, 25);
            this.lblZT2.TabIndex = 2;
            this.lblZT2.Text = "运行";
            this.lblZT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT3
            // 
            this.lblZT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT3.BackColor = System.Drawing.Color.Red;
            this.lblZT3.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Location = new System.Drawing.Point(890, 4);
            this.lblZT3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZT3.Name = "lblZT3";
            this.lblZT3.Size = new System.Drawing.Size(81, 25);
            this.lblZT3.TabIndex = 1;
            this.lblZT3.Text = "错误";
            this.lblZT3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT1
            // 
            this.lblZT1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT1.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Location = new System.Drawing.Point(710, 4);
            this.lblZT1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZT1.Name = "lblZT1";
            this.lblZT1.Size = new System.Drawing.Size(81, 25);
            this.lblZT1.TabIndex = 0;
            this.lblZT1.Text = "停止";
            this.lblZT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHint
            // 
            this.pnlHint.Controls.Add(this.lblZTHint);
            this.pnlHint.Controls.Add(this.lblZT2);
            this.pnlHint.Controls.Add(this.lblZT3);
            this.pnlHint.Controls.Add(this.lblZT1);
            this.pnlHint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHint.Location = new System.Drawing.Point(0, 946);
            this.pnlHint.Margin = new System.Windows.Forms.Padding(4);
            this.pnlHint.Name = "pnlHint";
            this.pnlHint.Size = new System.Drawing.Size(986, 32);
            this.pnlHint.TabIndex = 2;
            // 
            // pnlViewList
            // 
            this.pnlViewList.Location = new System.Drawing.Point(111, 94);
            this.pnlViewList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlViewList.Name = "pnlViewList";
            this.pnlViewList.Size = new System.Drawing.Size(200, 100);
            this.pnlViewList.TabIndex = 0;
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(83, 0);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(4);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(986, 978);
            this.pnlWork.TabIndex = 1;
            // 
            // pnlViewCard
            // 
            this.pnlViewCard.Location = new System.Drawing.Point(393, 391);
            this.pnlViewCard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlViewCard.Name = "pnlViewCard";
            this.pnlViewCard.Size = new System.Drawing.Size(200, 100);
            this.pnlViewCard.TabIndex = 3;
            // 
            // pmChl
            // 
            this.pmChl.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmChl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDCC1,
            this.mIDCC2,
            this.mIDCC3,
            this.mIDCC4,
            this.toolStripSeparator1,
            this.mIDCCD1,
            this.mIDCCD2,
            this.mIDCCD3,
            this.mIDCCD4,
            this.toolStripSeparator3,
            this.mIDMFOCP,
            this.mIDMFOPP,
            this.mIDMFLoadEffect,
            this.mIDMFShort,
            this.mIDMFDynScan,
            this.mIDMFOVP,
            this.mIDMFVon,
            this.mIDMFTimeTest,
            this.mIDDischarge,
            this.mIDBYDSEQ,
            this.mIDSEQV3Edit,
            this.mIDSEQV3Run,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.toolStripMenuItem1,
            this.mIDDevVOnVOff,
            this.mIDDevProtect,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(169, 688);
            // 
            // mIDCC1
            // 
            this.mIDCC1.Name = "mIDCC1";
            this.mIDCC1.Size = new System.Drawing.Size(168, 24);
            this.mIDCC1.Tag = "0";
            this.mIDCC1.Text = "CC";
            // 
            // mIDCC2
            // 
            this.mIDCC2.Name = "mIDCC2";
            this.mIDCC2.Size = new System.Drawing.Size(168, 24);
            this.mIDCC2.Tag = "0";
            this.mIDCC2.Text = "CV";
            // 
            // mIDCC3
            // 
            this.mIDCC3.Name = "mIDCC3";
            this.mIDCC3.Size = new System.Drawing.Size(168, 24);
            this.mIDCC3.Tag = "0";
            this.mIDCC3.Text = "CP";
            // 
            // mIDCC4
            // 
            this.mIDCC4.Name = "mIDCC4";
            this.mIDCC4.Size = new System.Drawing.Size(168, 24);
            this.mIDCC4.Tag = "0";
            this.mIDCC4.Text = "CR";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDCCD1
            // 
            this.mIDCCD1.Name = "mIDCCD1";
            this.mIDCCD1.Size = new System.Drawing.Size(168, 24);
            this.mIDCCD1.Tag = "0";
            this.mIDCCD1.Text = "CCD";
            // 
            // mIDCCD2
            // 
            this.mIDCCD2.Name = "mIDCCD2";
            this.mIDCCD2.Size = new System.Drawing.Size(168, 24);
            this.mIDCCD2.Tag = "0";
            this.mIDCCD2.Text = "CVD";
            // 
            // mIDCCD3
            // 
            this.mIDCCD3.Name = "mIDCCD3";
            this.mIDCCD3.Size = new System.Drawing.Size(168, 24);
            this.mIDCCD3.Tag = "0";
            this.mIDCCD3.Text = "CPD";
            // 
            // mIDCCD4
            // 
            this.mIDCCD4.Name = "mIDCCD4";
            this.mIDCCD4.Size = new System.Drawing.Size(168, 24);
            this.mIDCCD4.Text = "CRD";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDMFOCP
            // 
            this.mIDMFOCP.Name = "mIDMFOCP";
            this.mIDMFOCP.Size = new System.Drawing.Size(168, 24);
            this.mIDMFOCP.Text = "OCP";
            // 
            // mIDMFOPP
            // 
            this.mIDMFOPP.Name = "mIDMFOPP";
            this.mIDMFOPP.Size = new System.Drawing.Size(168, 24);
            this.mIDMFOPP.Text = "OPP";
            // 
            // mIDMFLoadEffect
            // 
            this.mIDMFLoadEffect.Name = "mIDMFLoadEffect";
            this.mIDMFLoadEffect.Size = new System.Drawing.Size(168, 24);
            this.mIDMFLoadEffect.Text = "loadEffect";
            // 
            // mIDMFShort
            // 
            this.mIDMFShort.Name = "mIDMFShort";
            this.mIDMFShort.Size = new System.Drawing.Size(168, 24);
            this.mIDMFShort.Text = "Short";
            // 
            // mIDMFDynScan
            // 
            this.mIDMFDynScan.Name = "mIDMFDynScan";
            this.mIDMFDynScan.Size = new System.Drawing.Size(168, 24);
            this.mIDMFDynScan.Text = "DynScan";
            // 
            // mIDMFOVP
            // 
            this.mIDMFOVP.Name = "mIDMFOVP";
            this.mIDMFOVP.Size = new System.Drawing.Size(168, 24);
            this.mIDMFOVP.Text = "OVP";
            // 
            // mIDMFVon
            // 
            this.mIDMFVon.Name = "mIDMFVon";
            this.mIDMFVon.Size = new System.Drawing.Size(168, 24);
            this.mIDMFVon.Text = "VON";
            // 
            // mIDMFTimeTest
            // 
            this.mIDMFTimeTest.Name = "mIDMFTimeTest";
            this.mIDMFTimeTest.Size = new System.Drawing.Size(168, 24);
            this.mIDMFTimeTest.Text = "TimeTest";
            // 
            // mIDDischarge
            // 
            this.mIDDischarge.Name = "mIDDischarge";
            this.mIDDischarge.Size = new System.Drawing.Size(168, 24);
            this.mIDDischarge.Text = "放电测试";
            // 
            // mIDBYDSEQ
            // 
            this.mIDBYDSEQ.Name = "mIDBYDSEQ";
            this.mIDBYDSEQ.Size = new System.Drawing.Size(168, 24);
            this.mIDBYDSEQ.Text = "序列测试";
            // 
            // mIDSEQV3Edit
            // 
            this.mIDSEQV3Edit.Name = "mIDSEQV3Edit";
            this.mIDSEQV3Edit.Size = new System.Drawing.Size(168, 24);
            this.mIDSEQV3Edit.Text = "编辑序列";
            // 
            // mIDSEQV3Run
            // 
            this.mIDSEQV3Run.Name = "mIDSEQV3Run";
            this.mIDSEQV3Run.Size = new System.Drawing.Size(168, 24);
            this.mIDSEQV3Run.Text = "运行序列";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            this.mIDON.Size = new System.Drawing.Size(168, 24);
            this.mIDON.Text = "ON";
            this.mIDON.Click += new System.EventHandler(this.mIDON_Click);
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            this.mIDOFF.Size = new System.Drawing.Size(168, 24);
            this.mIDOFF.Text = "OFF";
            this.mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            this.mIDDevProtect.Size = new System.Drawing.Size(168, 24);
            this.mIDDevProtect.Text = " 保护";
            // 
            // mIDDevVOnVOff
            // 
            this.mIDDevVOnVOff.Name = "mIDDevVOnVOff";
            this.mIDDevVOnVOff.Size = new System.Drawing.Size(168, 24);
            this.mIDDevVOnVOff.Text = "VonVoff";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            this.mIDRDStart.Size = new System.Drawing.Size(168, 24);
            this.mIDRDStart.Text = "开始记录数据";
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            this.mIDRDStop.Size = new System.Drawing.Size(168, 24);
            this.mIDRDStop.Text = "停止记录数据";
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Size = new System.Drawing.Size(165, 6);
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            this.mIDDataFile.Size = new System.Drawing.Size(168, 24);
            this.mIDDataFile.Text = "通道数据";
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // FrameHostPageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrameHostPageMain";
            this.Size = new System.Drawing.Size(1365, 978);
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
    }
}
