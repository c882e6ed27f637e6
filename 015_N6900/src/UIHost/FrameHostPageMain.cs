/*
 * Shows one channel list two ways, as a list view and a card view, with a right-hand column of
 * action buttons and a context menu that both views share. The owner fills the list with ClearChl
 * and AddChl, then calls UpdateChl to hand it to both views and to THostPageOP. Every action runs
 * through THostPageOP, which keeps the channels to act on: a view selection passes it one channel,
 * and a button click passes it the whole list first. DoRefrashData repaints only the panel that
 * PutViewPage made visible.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;
using N6900.APIInstrument;
using N6900.Host;

namespace N6900.UIHost
{
    /// <summary>
    /// 首页: every enabled channel in the list view (FrameHostListView) or the card view
    /// (FrameHostCardViewWPF), and the operations on them (THostPageOP). A button acts on all
    /// channels and lets the user choose; a menu item acts on the channel last selected in a view.
    /// </summary>
    internal class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Index 0 is the card page and index 1 the list page.
        /// </summary>
        private bool[] FVisiblePage = new bool[2];

        /// <summary>
        /// Filled by ClearChl and AddChl; the views and FOPMgr see changes only after UpdateChl.
        /// </summary>
        private TChlPageList FChlList;
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;
        /// <summary>
        /// Shared by every button and menu action; the channels it acts on come from whichever
        /// PutChl call ran last.
        /// </summary>
        private THostPageOP FOPMgr;
        /// <summary>
        /// Backing value for IsFJshow; set only through the property so the buttons and menu items
        /// stay in step with it.
        /// </summary>
        private bool FIsFJshow;

        private Panel pnlViewList;
        private Panel pnlViewCard;
        private FlowLayoutPanel pnlOP;
        private ContextMenuStrip pmChl;
        private SimpleButton btnViewList;
        private SimpleButton btnViewCard;
        private SimpleButton btnON;
        private SimpleButton btnOFF;
        private SimpleButton btnShort;
        private SimpleButton btnTrigger;
        private SimpleButton btnFJ;
        private SimpleButton btnSEQEdit;
        private SimpleButton btnSEQRun;
        private SimpleButton btnRDStart;
        private SimpleButton btnRDStop;
        private ToolStripMenuItem mIDShort;
        private ToolStripMenuItem mIDFJ;

        public FrameHostPageMain()
        {
            // Must run first: the views are parented to panels it creates, and InitBtnOP adds to
            // pnlOP and pmChl.
            InitializeComponent();
            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;
            // Both views feed the same handler, so a selection in either one sets the menu's
            // target channel.
            FFraViewCard.OnMySelectedItem += EvtHVSelectedItem;

            InitBtnOP();
            // Starts on the list page (index 1), with the card panel hidden.
            PutViewPage(1);
        }

        /// <summary>
        /// Empty, as in N61100's and N69200's overview: both views are made in the constructor.
        /// </summary>
        public void InitShow()
        {
        }

        public void Free()
        {
            FFraViewList = null;
            if (FFraViewCard != null) FFraViewCard.Free();
            FFraViewCard = null;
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
        /// Both views get the same list and the same context menu.
        /// </summary>
        public void UpdateChl()
        {
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);
            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);
            // FOPMgr gets the whole list here, as on a button click, so an earlier view selection
            // is replaced.
            FOPMgr.PutChl(FChlList);
        }

        public void UpdateConnectZT(bool AbConnected)
        {
            // Only a new connection clears the focused row, and only in the list view; a
            // disconnect changes nothing.
            if (AbConnected)
            {
                FFraViewList.ClearFocusedRow();
            }
        }

        /// <summary>
        /// Empty, as in N61100's and N69200's overview: TFrameHost hands slices and errors to the
        /// channels, and the views read them on DoRefrashData.
        /// </summary>
        public void DoWMObject(object AValue)
        {
        }

        /// <summary>
        /// Only the view shown is refreshed.
        /// </summary>
        public void DoRefrashData()
        {
            if (ViewPageList()) FFraViewList.RefrashList();
            if (ViewPageCard()) FFraViewCard.RefrashList();
        }

        /// <summary>
        /// With an antipole channel the antipole test is offered and the short action is not
        /// (as on the detail page).
        /// </summary>
        public bool IsFJshow
        {
            get { return FIsFJshow; }
            set
            {
                FIsFJshow = value;
                // The two pairs are exclusive: true shows the antipole button and menu item and
                // hides both short controls.
                btnFJ.Visible = value;
                mIDFJ.Visible = value;
                btnShort.Visible = !value;
                mIDShort.Visible = !value;
            }
        }

        public bool PutViewPage(int APageIndex)
        {
            for (int i = 0; i < FVisiblePage.Length; i++)
            {
                // PutViewPage(0) gives [true, false] and shows the card panel; an index outside
                // 0..1 leaves both false, hides both panels and makes DoRefrashData refresh
                // neither. The result is true in every case.
                FVisiblePage[i] = (i == APageIndex);
            }
            pnlViewCard.Visible = FVisiblePage[0];
            pnlViewList.Visible = FVisiblePage[1];
            return true;
        }

        public bool ViewPageCard()
        {
            return FVisiblePage[0];
        }

        public bool ViewPageList()
        {
            return FVisiblePage[1];
        }

        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            // Any other selected object is ignored, and FOPMgr keeps its earlier channels.
            if (e.Selected is TChlPage)
            {
                FOPMgr.PutChl(e.Selected as TChlPage);
            }
        }

        /// <summary>
        /// Each action has a button, which first takes every channel, and a menu item, which acts
        /// on the selected channel after ChkChlIsOK.
        /// </summary>
        private void InitBtnOP()
        {
            btnON = AddOP("btnON", "ON", delegate { FOPMgr.PutON(); });
            btnOFF = AddOP("btnOFF", "OFF", delegate { FOPMgr.PutOFF(); });
            btnShort = AddOP("btnShort", "Short", delegate { FOPMgr.PutShort(); });
            btnTrigger = AddOP("btnTrigger", "Trigger", delegate { FOPMgr.PutTrigger(); });
            // pmChl starts empty, so ON, OFF and Short are menu items 0, 1 and 2; adding an AddOP
            // call before Short would move this index.
            mIDShort = (ToolStripMenuItem)pmChl.Items[2];

            pmChl.Items.Add(new ToolStripSeparator());
            TDevModeFunc[] AMFList = { TDevModeFunc.CC, TDevModeFunc.CV, TDevModeFunc.CR, TDevModeFunc.CP,
                TDevModeFunc.CCD, TDevModeFunc.CVD, TDevModeFunc.CRD, TDevModeFunc.Charge, TDevModeFunc.Discharge,
                TDevModeFunc.ESR, TDevModeFunc.OCP, TDevModeFunc.MPPT, TDevModeFunc.FJ };
            foreach (TDevModeFunc AMF in AMFList)
            {
                // Declared inside the loop so each button's delegate keeps its own function code.
                int AOP = NAPIConst.DevFuncToInt(AMF);
                SimpleButton ABtn = AddOP("btn" + AMF.ToString(), NAPIConst.GetDevFuncLongStr(AMF), delegate { FOPMgr.PutStart(AOP); });
                if (AMF == TDevModeFunc.FJ)
                {
                    btnFJ = ABtn;
                    // FJ's AddOP has just appended its menu item, so the last item is that one.
                    mIDFJ = (ToolStripMenuItem)pmChl.Items[pmChl.Items.Count - 1];
                }
            }

            pmChl.Items.Add(new ToolStripSeparator());
            btnSEQEdit = AddOP("btnSEQEdit", "SEQ " + CPub.LangV2.CommonRs.C_Step, delegate { FOPMgr.EditSEQ(1); });
            btnSEQRun = AddOP("btnSEQRun", NAPIConst.GetDevFuncLongStr(TDevModeFunc.SEQ), delegate { FOPMgr.RunSEQ(); });

            pmChl.Items.Add(new ToolStripSeparator());
            TDevPropFunc[] APropList = { TDevPropFunc.Prop, TDevPropFunc.VOnOff, TDevPropFunc.Onther };
            foreach (TDevPropFunc AMF in APropList)
            {
                // A per-iteration copy, so each delegate keeps the option from its own pass.
                TDevPropFunc AProp = AMF;
                AddOP("btnProp" + AMF.ToString(), NAPIConst.GetDevPropLongStr(AMF), delegate { FOPMgr.PutDevOption(AProp); });
            }

            pmChl.Items.Add(new ToolStripSeparator());
            btnRDStart = AddOP("btnRDStart", "REC", delegate { FOPMgr.RDStart(); });
            btnRDStop = AddOP("btnRDStop", "STOP", delegate { FOPMgr.RDStop(); });
            ToolStripMenuItem mIDDataFile = new ToolStripMenuItem("Data");
            // Data has no button and, unlike the AddOP menu items, skips ChkChlIsOK, passing
            // FOPMgr.SelectedChl straight to the static RDFile.
            mIDDataFile.Click += delegate { THostPageOP.RDFile(FOPMgr.SelectedChl); };
            pmChl.Items.Add(mIDDataFile);

            // Must come after btnFJ and mIDFJ are assigned, because the setter touches them; the
            // page starts with Short shown and the antipole test hidden.
            IsFJshow = false;
        }

        private SimpleButton AddOP(string AName, string AText, Action AOP)
        {
            SimpleButton ABtn = new SimpleButton();
            ABtn.Name = AName;
            ABtn.Text = AText;
            ABtn.Size = new System.Drawing.Size(130, 26);
            ABtn.Click += delegate
            {
                // A button always resets FOPMgr to the whole list before acting, whatever was
                // selected in a view.
                FOPMgr.PutChl(FChlList);
                AOP();
            };
            pnlOP.Controls.Add(ABtn);

            ToolStripMenuItem AMID = new ToolStripMenuItem(AText);
            // Drops the three-character prefix, so "btnON" becomes "mIDON"; a name shorter than
            // three characters would make Substring throw.
            AMID.Name = "mID" + AName.Substring(3);
            AMID.Click += delegate
            {
                // If the selected channel fails the check, the action is not run.
                if (!FOPMgr.ChkChlIsOK(true)) return;
                AOP();
            };
            pmChl.Items.Add(AMID);
            return ABtn;
        }

        protected override void Dispose(bool disposing)
        {
            // pmChl is not in Controls, so it is not disposed along with the child controls and
            // must be disposed here.
            if (disposing && pmChl != null)
            {
                pmChl.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlViewList = new Panel();
            pnlViewCard = new Panel();
            pnlOP = new FlowLayoutPanel();
            pmChl = new ContextMenuStrip();
            btnViewList = new SimpleButton();
            btnViewCard = new SimpleButton();
            SuspendLayout();
            // 
            // pnlViewList, pnlViewCard
            // 
            pnlViewList.Dock = DockStyle.Fill;
            pnlViewList.Name = "pnlViewList";
            pnlViewCard.Dock = DockStyle.Fill;
            pnlViewCard.Name = "pnlViewCard";
            // 
            // pnlOP
            // 
            pnlOP.Dock = DockStyle.Right;
            pnlOP.FlowDirection = FlowDirection.TopDown;
            pnlOP.AutoScroll = true;
            pnlOP.Name = "pnlOP";
            pnlOP.Width = 150;
            // 
            // btnViewList, btnViewCard
            // 
            btnViewList.Name = "btnViewList";
            btnViewList.Text = "List";
            btnViewList.Size = new System.Drawing.Size(63, 26);
            btnViewList.Click += delegate { PutViewPage(1); };
            btnViewCard.Name = "btnViewCard";
            btnViewCard.Text = "Card";
            btnViewCard.Size = new System.Drawing.Size(63, 26);
            btnViewCard.Click += delegate { PutViewPage(0); };
            pnlOP.Controls.Add(btnViewList);
            pnlOP.Controls.Add(btnViewCard);
            pnlOP.SetFlowBreak(btnViewCard, true);
            // 
            // pmChl
            // 
            pmChl.Name = "pmChl";
            // 
            // FrameHostPageMain
            // 
            Controls.Add(pnlViewList);
            Controls.Add(pnlViewCard);
            Controls.Add(pnlOP);
            Name = "FrameHostPageMain";
            Size = new System.Drawing.Size(900, 560);
            ResumeLayout(false);
        }
    }
}
