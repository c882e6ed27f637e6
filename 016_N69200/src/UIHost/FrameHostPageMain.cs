/*
 * Hosts a channel list view with a button bar and a context menu that start mode functions,
 * sequences, output on/off/short, device options and recording, all routed through one THostPageOP
 * instance. Callers fill the channel set with ClearChl and AddChl, then call UpdateChl to rebuild
 * the list view and attach the menu. Button handlers first hand the whole channel set to FOPMgr
 * with PutChl and then run the operation. Menu handlers skip PutChl and act on whatever FOPMgr
 * already holds, which the list view's selection event sets. Button and menu Tags carry integer
 * codes that the shared click handlers read back.
 */
using DevExpress.XtraEditors;
using N69200.APIInstrument;
using N69200.Host;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CPub;

namespace N69200.UIHost
{
    internal partial class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Page flags: index 0 is the card page and index 1 is the list page; PutViewPage sets them
        /// so that at most one is true.
        /// </summary>
        private bool[] FVisiblePage = new bool[2];

        private TChlPageList FChlList;
        private FrameHostListView FFraViewList;
        private THostPageOP FOPMgr;

        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// PutViewPage(1) selects the list page, so DoRefrashData and pmChl_Opening reach the list
        /// view. InitBtnOP then replaces the designer Tags and texts.
        /// </summary>
        public FrameHostPageMain()
        {
            InitializeComponent();

            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += new EventPubLVSelectedItem(EvtHVSelectedItem);

            pmChl.Opening += new System.ComponentModel.CancelEventHandler(this.pmChl_Opening);

            PutViewPage(1);

            InitBtnOP();
        }
        /// <summary>
        /// FFraViewList is left null, so UpdateChl, UpdateConnectZT, DoRefrashData and ShowZHRet
        /// must not be called after this; they use it without a null check.
        /// </summary>
        public void Free()
        {
            if (FFraViewList != null) FFraViewList.Free();
            FFraViewList = null;
        }
        public void InitShow()
        {

        }

        /// <summary>
        /// Only the collection changes; the list view shows the new set after the next UpdateChl.
        /// </summary>
        public void ClearChl()
        {
            FChlList.Clear();
        }
        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        }
        /// <summary>
        /// Result labels are cleared because they may describe a channel that is no longer in the
        /// rebuilt list.
        /// </summary>
        public void UpdateChl(bool AVisiblePortName = false)
        {
            FOPMgr.VisiblePortName = AVisiblePortName;
            ClearZHRet();
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);
        }
        /// <summary>
        /// Only a connect clears the focused row; a disconnect changes nothing here.
        /// </summary>
        public void UpdateConnectZT(bool AbConnected)
        {
            if (AbConnected)
            {
                FFraViewList.ClearFocusedRow();
            }
        }
        public void DoWMObject(object AValue)
        {
        }

        /// <summary>
        /// ShowZHRet runs whether or not the list page is visible; a null SelectedChl blanks the
        /// six result rows.
        /// </summary>
        public void DoRefrashData()
        {
            if (ViewPageList())
            {
                FFraViewList.RefrashList();
            }
            ShowZHRet(FOPMgr.SelectedChl);
        }
        /// <summary>
        /// Selections that are not TChlPage are ignored, and FOPMgr keeps its previous channel.
        /// </summary>
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            if (e.Selected is TChlPage)
            {
                TChlPage vCell = e.Selected as TChlPage;
                FOPMgr.PutChl(vCell);
            }
        }
        /// <summary>
        /// DoFocusedNode is called only while the list page is visible; the menu items then act on
        /// FOPMgr's current channel.
        /// </summary>
        private void pmChl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ViewPageList())
            {
                FFraViewList.DoFocusedNode();
            }
        }

        /// <summary>
        /// The recording buttons move their caption into the tooltip and show only their image.
        /// BindBtnMF overwrites the Tags set in the designer with DevFuncToInt codes. The Charge to
        /// Sweep group gets menu items built at run time under mIDMFApply. The SEQ Tags are set
        /// here, but the SEQ handlers do not read them.
        /// </summary>
        private void InitBtnOP()
        {
            btnRDStart.ToolTip = btnRDStart.Text;
            btnRDStart.Text = "";
            btnRDStop.ToolTip = btnRDStop.Text;
            btnRDStop.Text = "";

            btnBatON.Click += new System.EventHandler(this.btnBatON_Click);
            btnBatOFF.Click += new System.EventHandler(this.btnBatOFF_Click);
            btnBatShort.Click += new System.EventHandler(this.btnBatShort_Click);

            mIDShort.Click += new System.EventHandler(this.mIDShort_Click);

            BindBtnMF(TDevModeFunc.CC, btnCC, mIDMFCC);
            BindBtnMF(TDevModeFunc.CV, btnCV, mIDMFCV);
            BindBtnMF(TDevModeFunc.CR, btnCR, mIDMFCR);
            BindBtnMF(TDevModeFunc.CP, btnCP, mIDMFCP);

            BindBtnMF(TDevModeFunc.CCD, btnCCD, mIDMFCCD);
            BindBtnMF(TDevModeFunc.CVD, btnCVD, mIDMFCVD);
            BindBtnMF(TDevModeFunc.CRD, btnCRD, mIDMFCRD);
            BindBtnMF(TDevModeFunc.CPD, btnCPD, mIDMFCPD);

            BindBtnMF(TDevModeFunc.CVCC, btnCVCC, mIDMFCVCC);
            BindBtnMF(TDevModeFunc.CRCC, btnCRCC, mIDMFCRCC);
            BindBtnMF(TDevModeFunc.CPCC, btnCPCC, mIDMFCPCC);
            BindBtnMF(TDevModeFunc.CVCR, btnCVCR, mIDMFCVCR);

            BindBtnMF(TDevModeFunc.Charge,           btnCharge,   CreateMenuItemMFApply("mIDMFCharge"));
            BindBtnMF(TDevModeFunc.Discharge,        btnDischarge,  CreateMenuItemMFApply("mIDMFDischarge"));
            BindBtnMF(TDevModeFunc.OCP,        btnOCP,   CreateMenuItemMFApply("mIDMFOCP"));
            BindBtnMF(TDevModeFunc.OPP,        btnOPP,    CreateMenuItemMFApply("mIDMFOPP"));
            BindBtnMF(TDevModeFunc.SZ,         btnSZ,    CreateMenuItemMFApply("mIDMFSZ"));
            BindBtnMF(TDevModeFunc.MPPT,       btnMPP,   CreateMenuItemMFApply("mIDMFMPP"));
            BindBtnMF(TDevModeFunc.ESR,        btnESR,    CreateMenuItemMFApply("mIDMFESR"));
            BindBtnMF(TDevModeFunc.Sweep,      btnSweep, CreateMenuItemMFApply("mIDMFSweep"));
            BindBtnDevOption(TDevPropFunc.Prop, btnProp1, mIDProp1);
            BindBtnDevOption(TDevPropFunc.VOnOff, btnProp2, mIDProp2);
            BindBtnDevOption(TDevPropFunc.Onther, btnPropOnther, mIDProp3);

            btnSEQEdit.Click += new System.EventHandler(this.btnSEQEdit_Click);
            btnSEQRun.Tag = NAPIConst.DevFuncToInt(TDevModeFunc.SEQ);
            btnSEQRun.Click += new System.EventHandler(this.btnSEQRun_Click);
            mIDSEQEdit.Text = btnSEQEdit.Text;
            mIDSEQRun.Text = btnSEQRun.Text;

            mIDSEQEdit.Click += new System.EventHandler(this.mIDSEQEdit_Click);
            mIDSEQRun.Tag = NAPIConst.DevFuncToInt(TDevModeFunc.SEQ);
            mIDSEQRun.Click += new System.EventHandler(this.mIDSEQRun_Click);
        }

        /// <summary>
        /// The new item gets only a name here; BindBtnMF gives it its text, Tag and click handler.
        /// </summary>
        ToolStripMenuItem CreateMenuItemMFApply(string ACtrlName)
        {
            ToolStripMenuItem vMID = new ToolStripMenuItem();
            vMID.Name = ACtrlName;
            mIDMFApply.DropDownItems.Add(vMID);
            return vMID;
        }
        /// <summary>
        /// Button and menu item get the same text and Tag, so both click paths pass the same code
        /// to PutStart. For example, CC tags btnCC and mIDMFCC with DevFuncToInt(CC), and a click
        /// on either calls PutStart with that integer. Passing a null item binds only the button.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Text = NAPIConst.GetDevFuncLongStr(AMF);
            ABtn.Click += new System.EventHandler(this.btnOP0_Click);
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Visible = true;
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Click += new System.EventHandler(this.mIDOP_Click);
                AMID.Tag = ABtn.Tag;
                AMID.Visible = true;
            }
        }
        /// <summary>
        /// The Tag here is the plain enum cast, not DevFuncToInt. Button text is not set, so the
        /// menu item copies the text already on the button.
        /// </summary>
        private void BindBtnDevOption(TDevPropFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = (int)AMF;
            ABtn.Click += new System.EventHandler(this.btnDevOption_Click);
            ABtn.Visible = true;
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new System.EventHandler(this.mIDDevOption_Click);
                AMID.Visible = true;
            }
        }

        /// <summary>
        /// APageIndex 1 gives [false, true] and 0 gives [true, false]. An out-of-range index such
        /// as 5 leaves both flags false, which stops DoRefrashData from refreshing the list.
        /// </summary>
        public bool PutViewPage(int APageIndex)
        {
            try
            {
                for (int i = 0; i < FVisiblePage.Length; i++)
                {
                    FVisiblePage[i] = (i == APageIndex);
                }

                pnlViewList.Dock = DockStyle.Fill;

                return true;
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
        /// The button path loads the whole channel set first; the menu path below uses the channel
        /// FOPMgr already holds.
        /// </summary>
        private void btnSEQEdit_Click(object sender, System.EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditSEQ(1);
            }

        }

        private void mIDSEQEdit_Click(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.EditSEQ(1);
            }
        }

        private void btnSEQRun_Click(object sender, System.EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunSEQ();
            }
        }
        private void mIDSEQRun_Click(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.RunSEQ();
            }
        }

        /// <summary>
        /// The Tag holds a boxed TDevPropFunc value set by BindBtnDevOption, and Convert.ToInt32
        /// turns it back into an int.
        /// </summary>
        private void btnDevOption_Click(object sender, System.EventArgs e)
        {
            if (sender is SimpleButton)
            {
                int vIndex = Convert.ToInt32((sender as SimpleButton).Tag);

                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(vIndex);
            }
        }
        private void mIDDevOption_Click(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int vIndex = Convert.ToInt32((sender as ToolStripMenuItem).Tag);

                FOPMgr.PutDevOption(vIndex);
            }
        }
        /// <summary>
        /// The Tag holds the DevFuncToInt code set by BindBtnMF, passed unchanged to PutStart.
        /// </summary>
        private void btnOP0_Click(object sender, System.EventArgs e)
        {
            if (sender is SimpleButton)
            {
                int vModFunc = Convert.ToInt32((sender as SimpleButton).Tag);

                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(vModFunc);
            }
        }
        private void mIDOP_Click(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int vModFunc = Convert.ToInt32((sender as ToolStripMenuItem).Tag);

                FOPMgr.PutStart(vModFunc);
            }
        }
        /// <summary>
        /// Buttons skip the ChkChlIsOK check that the menu handlers make and apply the operation to
        /// every channel in FChlList.
        /// </summary>
        private void btnBatON_Click(object sender, System.EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        }
        private void btnBatOFF_Click(object sender, System.EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        }
        /// <summary>
        /// ChkChlIsOK(true) must pass before the operation runs; on failure the handler returns
        /// without acting.
        /// </summary>
        private void mIDON_Click(object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutON();
        }
        private void mIDOFF_Click(object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutOFF();
        }
        private void btnBatShort_Click(object sender, System.EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutShort();
        }
        private void mIDShort_Click(object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.PutShort();
        }
        private void mIDRDStart_Click(object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStart();
        }
        private void mIDRDStop_Click(object sender, System.EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true)) return;
            FOPMgr.RDStop();
        }
        /// <summary>
        /// Does nothing when no channels are loaded. The dialog starts with all channels, and only
        /// when it reports IsUpdate are the chosen channels copied into a fresh list and handed to
        /// FOPMgr. Otherwise FOPMgr keeps its previous channels and recording does not start.
        /// </summary>
        private void btnBatRDStart_Click(object sender, System.EventArgs e)
        {
            if (FChlList.Count == 0) return;

            TChlPageList vChlList = new TChlPageList();

            FormChooseChl vDlg = FOPMgr.CreateDlgChoose();
            vDlg.LoadChl_All(FChlList, true);
            vDlg.ShowDialog();
            bool vbUpdate = vDlg.IsUpdate;
            if (vbUpdate)
                vDlg.GetDestChl(vChlList);
            if (!vbUpdate) return;
            FOPMgr.PutChl(vChlList);
            FOPMgr.RDStart();
        }
        /// <summary>
        /// Works like btnBatRDStart_Click but calls RDStop on the chosen channels.
        /// </summary>
        private void btnBatRDStop_Click(object sender, System.EventArgs e)
        {
            if (FChlList.Count == 0) return;
            TChlPageList vChlList = new TChlPageList();
                FormChooseChl vDlg = FOPMgr.CreateDlgChoose();
            vDlg.LoadChl_All(FChlList, true);
            vDlg.ShowDialog();
            bool vbUpdate = vDlg.IsUpdate;
            if (vbUpdate)
                vDlg.GetDestChl(vChlList);
            if (!vbUpdate) return;
            FOPMgr.PutChl(vChlList);
            FOPMgr.RDStop();
        }
        /// <summary>
        /// RDFile is static and receives the currently selected channel from FOPMgr.
        /// </summary>
        private void mIDDataFile_Click(object sender, System.EventArgs e)
        {
            THostPageOP.RDFile(FOPMgr.SelectedChl);
        }

        private void ClearZHRet()
        {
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
        /// DTRet index 0 to 5 fills label row 1 to 6; for example, index 3 fills lblZHRet4S1 and
        /// lblZHRet4S2. Indexes 1 to 5 also send their first string to the list view as the header
        /// at the same index, while index 0 does not.
        /// </summary>
        private void ShowZHRet(TChlPage AChl)
        {
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }
            int vIndex = 0;
            string vs1, vs2;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet1S1.Text = vs1;
            lblZHRet1S2.Text = vs2;

            vIndex = 1;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet2S1.Text = vs1;
            lblZHRet2S2.Text = vs2;
            FFraViewList.PutHeadStr(vIndex, vs1);

            vIndex = 2;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet3S1.Text = vs1;
            lblZHRet3S2.Text = vs2;
            FFraViewList.PutHeadStr(vIndex, vs1);

            vIndex = 3;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet4S1.Text = vs1;
            lblZHRet4S2.Text = vs2;
            FFraViewList.PutHeadStr(vIndex, vs1);


            vIndex = 4;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet5S1.Text = vs1;
            lblZHRet5S2.Text = vs2;
            FFraViewList.PutHeadStr(vIndex, vs1);

            vIndex = 5;
            AChl.DTRet(vIndex, out vs1, out vs2);
            lblZHRet6S1.Text = vs1;
            lblZHRet6S2.Text = vs2;
            FFraViewList.PutHeadStr(vIndex, vs1);

            // This overwrites the first string from DTRet(0) with the device ID caption, so row 1
            // shows the device ID rather than that result.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
    }
}
