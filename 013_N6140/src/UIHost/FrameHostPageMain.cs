/*
 * Hosts the main channel page: a list view and a card view of the same channel collection, a left
 * bar for data recording and the card display choice, and a right panel of mode, sequence, device
 * option and ON/OFF buttons that a context menu mirrors. The owner fills the page through ClearChl
 * and AddChl and then calls UpdateChl, which hands the collection and the shared menu to both
 * views; DoRefrash later redraws only the view that is showing. Selecting a row in either view
 * passes that channel to the THostPageOP manager and fills the run result labels. Buttons push the
 * whole collection to the manager before acting, while menu items act on whatever the manager last
 * received.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using CPub;
using CPub.DataFile;
using CPub.LangV2;
using DevExpress.XtraEditors;
using N6140.APIInstrument;
using N6140.Host;
using FenveDor;
using FenveDor.DB;

namespace N6140.UIHost
{
    // 作为Host窗口的一个页面，而编写的主Frame.
    // 一行显示多个和一行显示一个的 List.
    internal class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Channels shown by both views; filled by AddChl and only pushed to the views when
        /// UpdateChl runs.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// List view frame, docked into pnlViewList; its column headers are also rewritten by
        /// ShowZHRet.
        /// </summary>
        private FrameHostListView FFraViewList;
        private FrameHostCardViewWPF FFraViewCard;
        /// <summary>
        /// Operation manager that every button and menu handler goes through; it holds the target
        /// channel or channel list set by PutChl and the SelectedChl read by the menu handlers.
        /// </summary>
        private THostPageOP FOPMgr;
        /// <summary>
        /// One flag per view page, index 0 for the card view and 1 for the list view; PutViewPage
        /// keeps at most one of them true.
        /// </summary>
        private bool[] FVisiblePage = new bool[2];
        /// <summary>
        /// Menu items for the card display value, each tagged with its option number so PutVDT can
        /// check the matching one.
        /// </summary>
        private List<ToolStripMenuItem> FCardViewMenuItems;

        /// <summary>
        /// The fields from here to the constructor are the designer controls that
        /// InitializeComponent creates and lays out.
        /// </summary>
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
        /// <summary>
        /// Channel context menu, shared by both views through SetPopMenus in UpdateChl.
        /// </summary>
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
        private System.Windows.Forms.ToolStripMenuItem mIDON;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQEdit;
        private System.Windows.Forms.ToolStripMenuItem mIDSEQRun;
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
        private System.Windows.Forms.ToolStripMenuItem mIDMFOCP;
        private System.Windows.Forms.Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnMFLoadEffect;
        private DevExpress.XtraEditors.SimpleButton btnMFOPP;
        private DevExpress.XtraEditors.SimpleButton btnMFOCP;
        private DevExpress.XtraEditors.SimpleButton btnSEQEdit;
        private DevExpress.XtraEditors.SimpleButton btnSEQRun;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
        private DevExpress.XtraEditors.SimpleButton btnShort;
        private DevExpress.XtraEditors.SimpleButton btnBatON;
        private DevExpress.XtraEditors.SimpleButton btnDevProtect;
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
        private System.Windows.Forms.ToolStripMenuItem mIDRipple;
        private DevExpress.XtraEditors.SimpleButton btnDevVonVoff;
        private DevExpress.XtraEditors.SimpleButton btnDevOption;
        private System.Windows.Forms.ToolStripMenuItem mIDDevVonVoff;
        private System.Windows.Forms.ToolStripMenuItem mIDDevOption;
        private DevExpress.XtraEditors.SimpleButton btnCardView;
        private System.Windows.Forms.ContextMenuStrip pmCardView;
        private System.Windows.Forms.ToolStripMenuItem mIDDT_W;
        private System.Windows.Forms.ToolStripMenuItem mIDDT_R;
        private System.Windows.Forms.ToolStripMenuItem mIDStateWhenUnload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mIDDevStr;

        public FrameHostPageMain()
        {
            // The designer controls must exist first, because the panels below become the parents
            // of the two view frames.
            InitializeComponent();
            FChlList = new TChlPageList();
            FOPMgr = new THostPageOP();

            FFraViewList = new FrameHostListView();
            FFraViewList.Parent = pnlViewList;
            FFraViewList.Dock = DockStyle.Fill;
            // Both views raise the same selection handler, so picking a channel in either one
            // updates the manager and the result labels alike.
            FFraViewList.OnMySelectedItem += EvtHVSelectedItem;

            FFraViewCard = new FrameHostCardViewWPF();
            FFraViewCard.Parent = pnlViewCard;
            FFraViewCard.Dock = DockStyle.Fill;
            FFraViewCard.OnMySelectedItem += EvtHVSelectedItem;

            // Index 1 starts the page on the list view, which also hides btnCardView.
            PutViewPage(1);
            InitBtnOP();
            // Runs after the card frame exists, because it applies the saved card display option
            // to that frame.
            InitCardView();
        } // FrameHostPageMain

        /// <summary>
        /// Releases the view frames; only the card frame has its own Free, the list frame reference
        /// is simply dropped. Other members use both frames afterwards without null checks, so this
        /// is meant to be called last.
        /// </summary>
        public void Free()
        {
            FFraViewList = null;
            if (FFraViewCard != null)
            {
                FFraViewCard.Free();
            }
            FFraViewCard = null;
        } // Free

        public void ClearChl()
        {
            FChlList.Clear();
        } // ClearChl

        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
        } // AddChl

        /// <summary>
        /// Call after ClearChl/AddChl so both views rebuild from the current collection. Old result
        /// labels are cleared first because the previously shown channel may no longer be in the
        /// list.
        /// </summary>
        public void UpdateChl(bool AVisiblePortName = false)
        {
            ClearZHRet();
            // The port name flag goes to both the list view and the manager so their output
            // agrees.
            FFraViewList.VisibleColumnPortName = AVisiblePortName;
            FOPMgr.VisiblePortName = AVisiblePortName;
            FFraViewList.InitList(FChlList);
            FFraViewList.SetPopMenus(pmChl);

            FFraViewCard.InitList(FChlList);
            FFraViewCard.SetPopMenus(pmChl);

            if (G_AppGlobal.IsN8091)
            {
                PutVisibleBtn(btnDevOption, mIDDevOption, false);
            }
        } // UpdateChl

        /// <summary>
        /// Skips the hidden view, so a view only catches up with new data while it is shown.
        /// </summary>
        public void DoRefrash()
        {
            if (ViewPageList())
            {
                FFraViewList.RefrashList();
            }
            if (ViewPageCard())
            {
                FFraViewCard.RefrashList();
            }
        } // DoRefrash

        /// <summary>
        /// Only TChlPage selections are handled; other selected objects leave the manager target
        /// and the labels unchanged.
        /// </summary>
        private void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            if (e.Selected is TChlPage)
            {
                TChlPage vChl = e.Selected as TChlPage;
                // Sets the manager target to this single channel, which the menu handlers then act
                // on.
                FOPMgr.PutChl(vChl);
                ShowZHRet(vChl);
            }
        } // EvtHVSelectedItem

        /// <summary>
        /// Wires every button and its matching menu item to the manager; the constructor calls it
        /// once, and calling it again would attach the handlers twice.
        /// </summary>
        private void InitBtnOP()
        {
            // The record and card view buttons show only an icon; their caption moves to the
            // tooltip.
            btnRDStart.ToolTip = btnRDStart.Text;
            btnRDStart.Text = "";
            btnRDStop.ToolTip = btnRDStop.Text;
            btnRDStop.Text = "";
            btnCardView.ToolTip = btnCardView.Text;
            btnCardView.Text = "";

            // 去掉一些 今后不可能支持的 功能.
            PutDisableMF(btnCCD2, mIDCCD2);
            // Hidden items are still bound below, so making one visible again is enough to bring
            // its action back.
            PutDisableMF(btnCCD3, mIDCCD3);
            PutDisableMF(btnCCD4, mIDCCD4);
            PutDisableMF(btnMFLoadEffect, mIDMFLoadEffect);
            PutDisableMF(btnMFOVP, mIDMFOVP);
            PutDisableMF(btnMFOPP, mIDMFOPP);
            PutDisableMF(btnDischarge, mIDDischarge);
            PutDisableMF(btnMFDynScan, mIDMFDynScan);
            PutDisableMF(btnMFTimeTest, mIDMFTimeTest);
            btnBatON.Click += btnBatON_Click;
            btnBatOFF.Click += btnBatOFF_Click;

            // 模式功能
            BindBtnMF(TDevModeFunc.CC, btnCC1, mIDCC1);
            BindBtnMF(TDevModeFunc.CV, btnCC2, mIDCC2);
            BindBtnMF(TDevModeFunc.CP, btnCC3, mIDCC3);
            BindBtnMF(TDevModeFunc.CR, btnCC4, mIDCC4);
            BindBtnMF(TDevModeFunc.CCD, btnCCD1, mIDCCD1);
            BindBtnMF(TDevModeFunc.CVD, btnCCD2, mIDCCD2);
            BindBtnMF(TDevModeFunc.CPD, btnCCD3, mIDCCD3);
            BindBtnMF(TDevModeFunc.CRD, btnCCD4, mIDCCD4);
            BindBtnMF(TDevModeFunc.shortTest, btnShort, mIDMFShort);
            BindBtnMF(TDevModeFunc.OCP, btnMFOCP, mIDMFOCP);
            BindBtnMF(TDevModeFunc.OPP, btnMFOPP, mIDMFOPP);
            BindBtnMF(TDevModeFunc.LoadEffect, btnMFLoadEffect, mIDMFLoadEffect);
            BindBtnMF(TDevModeFunc.OVP, btnMFOVP, mIDMFOVP);

            // SEQ
            btnSEQEdit.Click += btnSEQEdit_Click;
            // The SEQ handlers do not read this Tag; they call EditSEQ or RunSEQ directly.
            btnSEQRun.Tag = 129;
            btnSEQRun.Click += btnSEQRun_Click;
            // Menu texts are copied from the button captions so both places show the same label.
            mIDSEQEdit.Text = btnSEQEdit.Text;
            mIDSEQRun.Text = btnSEQRun.Text;
            mIDSEQEdit.Click += mIDSEQEdit_Click;
            mIDSEQRun.Tag = 129;
            mIDSEQRun.Click += mIDSEQRun_Click;

            // 设备选项功能
            BindBtnDevOption(0, btnDevProtect, mIDDevProtect);
            BindBtnDevOption(1, btnDevVonVoff, mIDDevVonVoff);
            BindBtnDevOption(2, btnDevOption, mIDDevOption);
        } // InitBtnOP

        /// <summary>
        /// Hides the button and the menu item; either one may be null.
        /// </summary>
        private void PutDisableMF(SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            if (ABtn != null)
            {
                ABtn.Visible = false;
            }
            if (AMID != null)
            {
                AMID.Visible = false;
            }
        } // PutDisableMF

        /// <summary>
        /// Null-safe like PutDisableMF but sets visibility in either direction; a null button is
        /// used for items that exist only in the menu.
        /// </summary>
        private void PutVisibleBtn(SimpleButton ABtn, ToolStripMenuItem AMID, bool AValue)
        {
            if (ABtn != null)
            {
                ABtn.Visible = AValue;
            }
            if (AMID != null)
            {
                AMID.Visible = AValue;
            }
        } // PutVisibleBtn

        /// <summary>
        /// The button is required, the menu item is optional. The menu item takes the button's
        /// caption and Tag, replacing what the designer set, so both raise the same operation code.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += btnOP_Click;
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += mIDOP_Click;
            }
        } // BindBtnMF

        /// <summary>
        /// Same pattern as BindBtnMF, but the Tag holds a device option index and the clicks go to
        /// the option handlers.
        /// </summary>
        private void BindBtnDevOption(int AOP, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = AOP;
            ABtn.Click += btnDevOption_Click;
            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += mIDDevOption_Click;
            }
        } // BindBtnDevOption

        /// <summary>
        /// Hides the device option first, then shows it again only when IsN8091 is false; under
        /// IsN8091 the ripple, unload state and both SEQ entries are hidden as well.
        /// </summary>
        public void PutVisibleDevMF()
        {
            PutVisibleBtn(btnDevOption, mIDDevOption, false);
            if (G_AppGlobal.IsN8091)
            {
                PutVisibleBtn(null, mIDRipple, false);
                PutVisibleBtn(null, mIDStateWhenUnload, false);
                PutVisibleBtn(btnSEQEdit, mIDSEQEdit, false);
                PutVisibleBtn(btnSEQRun, mIDSEQRun, false);
            }
            else
            {
                PutVisibleBtn(btnDevOption, mIDDevOption, true);
            }
        } // PutVisibleDevMF

        /// <summary>
        /// Index 0 shows the card view and 1 the list view; any other index, e.g. 2, clears both
        /// flags and hides both panels. Both panels fill the work area, so only their visibility
        /// decides which one shows. Returns false only if an exception is caught.
        /// </summary>
        public bool PutViewPage(int APageIndex)
        {
            try
            {
                for (int i = 0; i < FVisiblePage.Length; i++)
                {
                    FVisiblePage[i] = (i == APageIndex);
                }
                pnlViewCard.Visible = FVisiblePage[0];
                pnlViewList.Visible = FVisiblePage[1];

                pnlViewList.Dock = DockStyle.Fill;
                pnlViewCard.Dock = DockStyle.Fill;

                // The card display selector only makes sense while the card view is shown.
                btnCardView.Visible = FVisiblePage[0];

                return true;
            }
            catch
            {
                return false;
            }
        } // PutViewPage

        /// <summary>
        /// An index outside 0..1 throws inside the try and yields false instead of an exception.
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
        } // GetViewPageChecked

        public bool ViewPageCard()
        {
            return FVisiblePage[0];
        } // ViewPageCard()

        public bool ViewPageList()
        {
            return FVisiblePage[1];
        } // ViewPageList()

        /// <summary>
        /// Every button handler from here on first targets the whole channel list, so a button
        /// always acts on all channels regardless of the row selection.
        /// </summary>
        private void btnSEQEdit_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.EditSEQ();
            }
        } // btnSEQEdit_Click

        /// <summary>
        /// The menu variants skip PutChl and act on whatever the manager last received, such as the
        /// channel from the last row selection.
        /// </summary>
        private void mIDSEQEdit_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.EditSEQ();
            }
        } // mIDSEQEdit_Click

        private void btnSEQRun_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                FOPMgr.PutChl(FChlList);
                FOPMgr.RunSEQ();
            }
        } // btnSEQRun_Click

        private void mIDSEQRun_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                FOPMgr.RunSEQ();
            }
        } // mIDSEQRun_Click

        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Tag is 0, 1 or 2 as set in BindBtnDevOption.
                int vOP = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutDevOption(vOP);
            }
        } // btnDevOption_Click


        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int vOP = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutDevOption(vOP);
            }
        } // mIDDevOption_Click

        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutOFF();
        } // btnBatOFF_Click

        private void btnBatON_Click(object sender, EventArgs e)
        {
            FOPMgr.PutChl(FChlList);
            FOPMgr.PutON();
        } // btnBatON_Click

        /// <summary>
        /// ChkChlIsOK(true) gates the menu actions on the current manager target; ON is not sent
        /// when the check fails.
        /// </summary>
        private void mIDON_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            FOPMgr.PutON();
        } // mIDON_Click

        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            FOPMgr.PutOFF();
        } // mIDOFF_Click

        // 单独启动一个测试. 
        private void btnOP_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // The Tag holds the DevFuncToInt code stored in BindBtnMF; Convert.ToInt32 turns
                // the boxed int back into the operation code.
                int vOP = Convert.ToInt32((sender as SimpleButton).Tag);
                FOPMgr.PutChl(FChlList);
                FOPMgr.PutStart(vOP);
            }
        } // btnOP_Click

        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int vOP = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                FOPMgr.PutStart(vOP);
            }
        } // mIDOP_Click

        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            FOPMgr.RDStart();
        } // mIDRDStart_Click

        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            FOPMgr.RDStop();
        } // mIDRDStop_Click

        /// <summary>
        /// Lets the user pick which channels start recording; nothing happens with an empty list or
        /// when the dialog is closed without confirming.
        /// </summary>
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            TChlPageList vChlList = new TChlPageList();
            // Parameters 0 and true go to LoadChl as they are; the chosen channels come back in a
            // fresh list so FChlList itself is not changed.
            FormChooseChl vFmt = FOPMgr.CreateChooseUI();
            vFmt.LoadChl(FChlList, 0, true);
            vFmt.ShowDialog();
            bool vIsExecute = vFmt.IsUpdate;
            if (vIsExecute)
            {
                vFmt.GetDestChl(vChlList);
            }
            if (!vIsExecute)
            {
                return;
            }
            // Only the chosen subset becomes the manager target before recording starts.
            FOPMgr.PutChl(vChlList);
            FOPMgr.RDStart();
        } // btnBatRDStart_Click

        /// <summary>
        /// Same dialog flow as btnBatRDStart_Click, ending in RDStop on the chosen channels.
        /// </summary>
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (FChlList.Count == 0)
            {
                return;
            }
            TChlPageList vChlList = new TChlPageList();
            FormChooseChl vFmt = FOPMgr.CreateChooseUI();
            vFmt.LoadChl(FChlList, 0, true);
            vFmt.ShowDialog();
            bool vIsExecute = vFmt.IsUpdate;
            if (vIsExecute)
            {
                vFmt.GetDestChl(vChlList);
            }
            if (!vIsExecute)
            {
                return;
            }
            FOPMgr.PutChl(vChlList);
            FOPMgr.RDStop();
        } // btnBatRDStop_Click

        // 右键菜单，打开对应文件菜单
        private void mIDDataFile_Click(object sender, EventArgs e)
        {
            // Needs a selected channel; without one the menu does nothing.
            TChlPage vChl = null;
            vChl = FOPMgr.SelectedChl;
            if (vChl == null)
            {
                return;
            }

            string vPathFile = vChl.RecordDAT.AllPathFile;
            // A missing record file only shows the standard message and no export window.
            if (!System.IO.File.Exists(vPathFile))
            {
                PublicSys.InfMsg(CommonRs.C_NoExistFile);
                return;
            }
            FormPubExportNDAT vFmt = new FormPubExportNDAT();
            // The export window gets the record's DB detail and the name of the executable it
            // should use.
            vFmt.PutRunPara(vChl.RecordDAT.DBDetail);
            vFmt.PutPRIRODOR("PRIRODOR.exe");
            vFmt.ShowDialog();
        } // mIDDataFile_Click

        /// <summary>
        /// Empties all twelve result labels, which also removes the designer's placeholder texts.
        /// </summary>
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
        } // ClearZHRet

        /// <summary>
        /// Fills the six result rows from the channel's DTRet slots 0 to 5, slot n going to row n+1
        /// with S1 on the left and S2 right-aligned.
        /// </summary>
        private void ShowZHRet(TChlPage AChl)
        {
            if (AChl == null)
            {
                ClearZHRet();
                return;
            }
            int vOP = 0;
            string vS1;
            string vS2;

            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet1S1.Text = vS1;
            lblZHRet1S2.Text = vS2;

            vOP = 1;
            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet2S1.Text = vS1;
            lblZHRet2S2.Text = vS2;
            // Slots 1 to 5 also rename the list view column headers through PutHeadStr; slot 0 is
            // never sent there.
            FFraViewList.PutHeadStr(vOP, vS1);

            vOP = 2;
            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet3S1.Text = vS1;
            lblZHRet3S2.Text = vS2;
            FFraViewList.PutHeadStr(vOP, vS1);

            vOP = 3;
            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet4S1.Text = vS1;
            lblZHRet4S2.Text = vS2;
            FFraViewList.PutHeadStr(vOP, vS1);

            vOP = 4;
            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet5S1.Text = vS1;
            lblZHRet5S2.Text = vS2;
            FFraViewList.PutHeadStr(vOP, vS1);

            vOP = 5;
            AChl.DTRet(vOP, out vS1, out vS2);
            lblZHRet6S1.Text = vS1;
            lblZHRet6S2.Text = vS2;
            FFraViewList.PutHeadStr(vOP, vS1);

            // Written last, so row 1's left label shows the device caption instead of slot 0's S1,
            // e.g. the caption rather than the text DTRet returned for slot 0.
            lblZHRet1S1.Text = AChl.DevID.GetCaption();
        } // ShowZHRet

        /// <summary>
        /// Registers the card display menu items with their option numbers 0 and 1 and restores the
        /// last choice from the INI file.
        /// </summary>
        private void InitCardView()
        {
            if (FCardViewMenuItems == null)
            {
                FCardViewMenuItems = new List<ToolStripMenuItem>();
            }

            mIDDT_W.Tag = 0;
            // mIDDT_W is wired to this handler in InitializeComponent.
            FCardViewMenuItems.Add(mIDDT_W);
            mIDDT_R.Tag = 1;
            // Both items share one handler, which tells them apart by Tag.
            mIDDT_R.Click += mIDDT_W_Click;
            FCardViewMenuItems.Add(mIDDT_R);

            // Falls back to option 0 when no value is stored; PutVDT then writes the value back.
            int vOp = PublicSys.ReadIniInt("View", "CardViewIndex", 0);
            PutVDT(vOp);
        } // InitCardView

        /// <summary>
        /// Opens the card display menu where the mouse pointer is.
        /// </summary>
        private void btnCardView_Click(object sender, EventArgs e)
        {
            pmCardView.Show(Cursor.Position);
        } // btnCardView_Click

        private void mIDDT_W_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int vOp = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                PutVDT(vOp);
            }
        } // mIDDT_W_Click

        /// <summary>
        /// Applies the option to the card frame and checks the menu item whose Tag matches, e.g. 1
        /// checks mIDDT_R and unchecks mIDDT_W; a value other than 0 or 1 leaves both unchecked.
        /// The value is saved to the INI file so InitCardView restores it on the next start.
        /// </summary>
        private void PutVDT(int AOP)
        {
            FFraViewCard.PutVDT(AOP);
            for (int i = 0; i < FCardViewMenuItems.Count; i++)
            {
                int op = Convert.ToInt32(FCardViewMenuItems[i].Tag);
                FCardViewMenuItems[i].Checked = (op == AOP);
            }
            PublicSys.WriteIniInt("View", "CardViewIndex", AOP);
        } // PutVDT

        private void mIDRipple_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            FOPMgr.RunSipple();
        } // mIDRipple_Click

        /// <summary>
        /// Reads the voltage and current stored for the unload moment from the selected channel and
        /// shows them with two decimals, e.g. 12.5 and 3 show as the formatted values
        /// PublicSys.MyFormatFloat returns for 2 digits; a false result shows a read failure
        /// message.
        /// </summary>
        private void mIDStateWhenUnload_Click(object sender, EventArgs e)
        {
            if (!FOPMgr.ChkChlIsOK(true))
            {
                return;
            }
            double vU;
            double vI;
            if (FOPMgr.SelectedChl.DTWhenUnload(out vU, out vI))
            {
                StringBuilder vSB = new StringBuilder();
                vSB.AppendLine("卸载时:");
                vSB.Append("电压=");
                vSB.AppendLine(PublicSys.MyFormatFloat(vU, 2));
                vSB.Append("电流=");
                vSB.AppendLine(PublicSys.MyFormatFloat(vI, 2));
                PublicSys.InfMsg(vSB.ToString());
            }
            else
            {
                PublicSys.InfMsg("读取失败");
            }
        } // mIDStateWhenUnload_Click

        /// <summary>
        /// Shows device model text for the selected channel in a dialog titled with the clicked
        /// menu item's text.
        /// </summary>
        private void mIDDevStr_Click(object sender, EventArgs e)
        {
            TChlPage vChl = FOPMgr.SelectedChl;
            if (vChl == null)
            {
                return;
            }

            string vS1 = "";
            string vS2 = "";
            string vS3 = "";
            // Each string starts empty and stays empty unless _GetVerStr assigns it, giving one
            // line per string in the dialog.
            _GetVerStr(vChl, ref vS1, ref vS2, ref vS3);
            StringBuilder vSB = new StringBuilder();
            vSB.AppendLine(vS1);
            vSB.AppendLine(vS2);
            vSB.AppendLine(vS3);
            FormDevVerStr vFmt = new FormDevVerStr();
            vFmt.Text = (sender as ToolStripMenuItem).Text;
            vFmt.PutData(vSB.ToString());
            vFmt.ShowDialog();
        } // mIDDevStr_Click

        /// <summary>
        /// Looks up the MC8K card row joined through mc8kchl whose channel NID equals the device
        /// NID and formats the rated values of the first row, e.g. M_V 150, M_I 40, M_P 300 give
        /// "150V/40A/300W". With no row the strings keep the values passed in.
        /// </summary>
        private void _GetVerStr(TChlPage AChl, ref string AS1, ref string AS2, ref string AS3)
        {
            string vSQL = "select a.* from MC8K a LEFT JOIN mc8kchl b ON a.NID=b.CardID where b.NID=" + TDmDB.QuotedStr(AChl.DevID.NID);
            DataTable vDT = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(vSQL);
            if (vDT.Rows.Count > 0)
            {
                TField vDR = new TField(vDT.Rows[0]);
                double vMV = vDR.DBAsFloat("M_V");
                double vMI = vDR.DBAsFloat("M_I");
                double vMP = vDR.DBAsFloat("M_P");
                AS1 = string.Format("{0}V/{1}A/{2}W", vMV, vMI, vMP);
            }
        } // _GetVerStr

        /// <summary>
        /// Disposes the designer container, which owns both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        /// <summary>
        /// Designer layout: left nav bar with the record and card view buttons, right bar with the
        /// mode button panel above the run result group, and the work area holding both view panels
        /// and the status hint strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
            this.btnDevVonVoff = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevOption = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFTimeTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOVP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFDynScan = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFLoadEffect = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOPP = new DevExpress.XtraEditors.SimpleButton();
            this.btnMFOCP = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSEQRun = new DevExpress.XtraEditors.SimpleButton();
            this.btnDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.btnShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatON = new DevExpress.XtraEditors.SimpleButton();
            this.btnDevProtect = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnCardView = new DevExpress.XtraEditors.SimpleButton();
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
            this.mIDMFShort = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFDynScan = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFOVP = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFTimeTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDischarge = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDMFLoadEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRipple = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDStateWhenUnload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevVonVoff = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDRDStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDRDStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.pmCardView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mIDDT_W = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDT_R = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDDevStr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlNavBar2.SuspendLayout();
            this.pnlMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.pnlNavBar1.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.pmChl.SuspendLayout();
            this.pmCardView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNavBar2
            // 
            this.pnlNavBar2.Controls.Add(this.pnlMF);
            this.pnlNavBar2.Controls.Add(this.grpZHRet);
            this.pnlNavBar2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavBar2.Location = new System.Drawing.Point(802, 0);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(222, 782);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // pnlMF
            // 
            this.pnlMF.Controls.Add(this.btnDevVonVoff);
            this.pnlMF.Controls.Add(this.btnDevOption);
            this.pnlMF.Controls.Add(this.btnMFTimeTest);
            this.pnlMF.Controls.Add(this.btnMFOVP);
            this.pnlMF.Controls.Add(this.btnMFDynScan);
            this.pnlMF.Controls.Add(this.btnMFLoadEffect);
            this.pnlMF.Controls.Add(this.btnMFOPP);
            this.pnlMF.Controls.Add(this.btnMFOCP);
            this.pnlMF.Controls.Add(this.btnSEQEdit);
            this.pnlMF.Controls.Add(this.btnSEQRun);
            this.pnlMF.Controls.Add(this.btnDischarge);
            this.pnlMF.Controls.Add(this.btnShort);
            this.pnlMF.Controls.Add(this.btnBatON);
            this.pnlMF.Controls.Add(this.btnDevProtect);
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
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(222, 597);
            this.pnlMF.TabIndex = 10;
            // 
            // btnDevVonVoff
            // 
            this.btnDevVonVoff.Location = new System.Drawing.Point(12, 247);
            this.btnDevVonVoff.Name = "btnDevVonVoff";
            this.btnDevVonVoff.Size = new System.Drawing.Size(200, 25);
            this.btnDevVonVoff.TabIndex = 25;
            this.btnDevVonVoff.Text = "带载锁存";
            // 
            // btnDevOption
            // 
            this.btnDevOption.Location = new System.Drawing.Point(12, 278);
            this.btnDevOption.Name = "btnDevOption";
            this.btnDevOption.Size = new System.Drawing.Size(200, 25);
            this.btnDevOption.TabIndex = 24;
            this.btnDevOption.Text = "设备选项";
            // 
            // btnMFTimeTest
            // 
            this.btnMFTimeTest.Location = new System.Drawing.Point(93, 548);
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            this.btnMFTimeTest.Size = new System.Drawing.Size(100, 25);
            this.btnMFTimeTest.TabIndex = 15;
            this.btnMFTimeTest.Text = "时间测量";
            // 
            // btnMFOVP
            // 
            this.btnMFOVP.Location = new System.Drawing.Point(111, 488);
            this.btnMFOVP.Name = "btnMFOVP";
            this.btnMFOVP.Size = new System.Drawing.Size(100, 25);
            this.btnMFOVP.TabIndex = 13;
            this.btnMFOVP.Text = "欠压保护";
            // 
            // btnMFDynScan
            // 
            this.btnMFDynScan.Location = new System.Drawing.Point(12, 548);
            this.btnMFDynScan.Name = "btnMFDynScan";
            this.btnMFDynScan.Size = new System.Drawing.Size(100, 25);
            this.btnMFDynScan.TabIndex = 12;
            this.btnMFDynScan.Text = "动态扫描";
            // 
            // btnMFLoadEffect
            // 
            this.btnMFLoadEffect.Location = new System.Drawing.Point(21, 457);
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            this.btnMFLoadEffect.Size = new System.Drawing.Size(100, 25);
            this.btnMFLoadEffect.TabIndex = 10;
            this.btnMFLoadEffect.Text = "负载效应";
            // 
            // btnMFOPP
            // 
            this.btnMFOPP.Location = new System.Drawing.Point(112, 396);
            this.btnMFOPP.Name = "btnMFOPP";
            this.btnMFOPP.Size = new System.Drawing.Size(100, 25);
            this.btnMFOPP.TabIndex = 9;
            this.btnMFOPP.Text = "OPP模式";
            // 
            // btnMFOCP
            // 
            this.btnMFOCP.Location = new System.Drawing.Point(11, 72);
            this.btnMFOCP.Name = "btnMFOCP";
            this.btnMFOCP.Size = new System.Drawing.Size(200, 25);
            this.btnMFOCP.TabIndex = 8;
            this.btnMFOCP.Text = "OCP模式";
            // 
            // btnSEQEdit
            // 
            this.btnSEQEdit.Location = new System.Drawing.Point(11, 134);
            this.btnSEQEdit.Name = "btnSEQEdit";
            this.btnSEQEdit.Size = new System.Drawing.Size(100, 25);
            this.btnSEQEdit.TabIndex = 17;
            this.btnSEQEdit.Text = "序列编辑";
            // 
            // btnSEQRun
            // 
            this.btnSEQRun.Location = new System.Drawing.Point(111, 134);
            this.btnSEQRun.Name = "btnSEQRun";
            this.btnSEQRun.Size = new System.Drawing.Size(100, 25);
            this.btnSEQRun.TabIndex = 18;
            this.btnSEQRun.Text = "自动测试";
            // 
            // btnDischarge
            // 
            this.btnDischarge.Location = new System.Drawing.Point(112, 445);
            this.btnDischarge.Name = "btnDischarge";
            this.btnDischarge.Size = new System.Drawing.Size(100, 25);
            this.btnDischarge.TabIndex = 16;
            this.btnDischarge.Text = "放电测试";
            // 
            // btnShort
            // 
            this.btnShort.Location = new System.Drawing.Point(11, 103);
            this.btnShort.Name = "btnShort";
            this.btnShort.Size = new System.Drawing.Size(200, 25);
            this.btnShort.TabIndex = 11;
            this.btnShort.Text = "短路测试";
            // 
            // btnBatON
            // 
            this.btnBatON.Location = new System.Drawing.Point(12, 318);
            this.btnBatON.Name = "btnBatON";
            this.btnBatON.Size = new System.Drawing.Size(100, 25);
            this.btnBatON.TabIndex = 21;
            this.btnBatON.Text = "批量ON";
            // 
            // btnDevProtect
            // 
            this.btnDevProtect.Location = new System.Drawing.Point(12, 216);
            this.btnDevProtect.Name = "btnDevProtect";
            this.btnDevProtect.Size = new System.Drawing.Size(200, 25);
            this.btnDevProtect.TabIndex = 20;
            this.btnDevProtect.Text = "保护参数";
            // 
            // btnCCD4
            // 
            this.btnCCD4.Location = new System.Drawing.Point(143, 508);
            this.btnCCD4.Name = "btnCCD4";
            this.btnCCD4.Size = new System.Drawing.Size(50, 25);
            this.btnCCD4.TabIndex = 7;
            this.btnCCD4.Text = "CRD";
            // 
            // btnCC4
            // 
            this.btnCC4.Location = new System.Drawing.Point(162, 8);
            this.btnCC4.Name = "btnCC4";
            this.btnCC4.Size = new System.Drawing.Size(50, 25);
            this.btnCC4.TabIndex = 3;
            this.btnCC4.Text = "CR";
            // 
            // btnCCD3
            // 
            this.btnCCD3.Location = new System.Drawing.Point(93, 508);
            this.btnCCD3.Name = "btnCCD3";
            this.btnCCD3.Size = new System.Drawing.Size(50, 25);
            this.btnCCD3.TabIndex = 6;
            this.btnCCD3.Text = "CPD";
            // 
            // btnCC3
            // 
            this.btnCC3.Location = new System.Drawing.Point(112, 8);
            this.btnCC3.Name = "btnCC3";
            this.btnCC3.Size = new System.Drawing.Size(50, 25);
            this.btnCC3.TabIndex = 2;
            this.btnCC3.Text = "CP";
            // 
            // btnCCD2
            // 
            this.btnCCD2.Location = new System.Drawing.Point(43, 508);
            this.btnCCD2.Name = "btnCCD2";
            this.btnCCD2.Size = new System.Drawing.Size(50, 25);
            this.btnCCD2.TabIndex = 5;
            this.btnCCD2.Text = "CVD";
            // 
            // btnCC2
            // 
            this.btnCC2.Location = new System.Drawing.Point(62, 8);
            this.btnCC2.Name = "btnCC2";
            this.btnCC2.Size = new System.Drawing.Size(50, 25);
            this.btnCC2.TabIndex = 1;
            this.btnCC2.Text = "CV";
            // 
            // btnCCD1
            // 
            this.btnCCD1.Location = new System.Drawing.Point(12, 41);
            this.btnCCD1.Name = "btnCCD1";
            this.btnCCD1.Size = new System.Drawing.Size(200, 25);
            this.btnCCD1.TabIndex = 4;
            this.btnCCD1.Text = "CCD";
            // 
            // btnCC1
            // 
            this.btnCC1.Location = new System.Drawing.Point(12, 8);
            this.btnCC1.Name = "btnCC1";
            this.btnCC1.Size = new System.Drawing.Size(50, 25);
            this.btnCC1.TabIndex = 0;
            this.btnCC1.Text = "CC";
            // 
            // btnBatOFF
            // 
            this.btnBatOFF.Location = new System.Drawing.Point(112, 318);
            this.btnBatOFF.Name = "btnBatOFF";
            this.btnBatOFF.Size = new System.Drawing.Size(100, 25);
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
            this.grpZHRet.Location = new System.Drawing.Point(0, 597);
            this.grpZHRet.Name = "grpZHRet";
            this.grpZHRet.Size = new System.Drawing.Size(222, 185);
            this.grpZHRet.TabIndex = 8;
            this.grpZHRet.Text = "运行信息";
            // 
            // lblZHRet6S2
            // 
            this.lblZHRet6S2.Location = new System.Drawing.Point(108, 148);
            this.lblZHRet6S2.Name = "lblZHRet6S2";
            this.lblZHRet6S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet6S2.TabIndex = 11;
            this.lblZHRet6S2.Text = "label2";
            this.lblZHRet6S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet6S1
            // 
            this.lblZHRet6S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet6S1.AutoEllipsis = true;
            this.lblZHRet6S1.Location = new System.Drawing.Point(5, 148);
            this.lblZHRet6S1.Name = "lblZHRet6S1";
            this.lblZHRet6S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet6S1.TabIndex = 10;
            this.lblZHRet6S1.Text = "label1";
            // 
            // lblZHRet5S2
            // 
            this.lblZHRet5S2.Location = new System.Drawing.Point(108, 124);
            this.lblZHRet5S2.Name = "lblZHRet5S2";
            this.lblZHRet5S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet5S2.TabIndex = 9;
            this.lblZHRet5S2.Text = "label2";
            this.lblZHRet5S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet5S1
            // 
            this.lblZHRet5S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet5S1.AutoEllipsis = true;
            this.lblZHRet5S1.Location = new System.Drawing.Point(5, 124);
            this.lblZHRet5S1.Name = "lblZHRet5S1";
            this.lblZHRet5S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet5S1.TabIndex = 8;
            this.lblZHRet5S1.Text = "label1";
            // 
            // lblZHRet4S2
            // 
            this.lblZHRet4S2.Location = new System.Drawing.Point(108, 100);
            this.lblZHRet4S2.Name = "lblZHRet4S2";
            this.lblZHRet4S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet4S2.TabIndex = 7;
            this.lblZHRet4S2.Text = "label2";
            this.lblZHRet4S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet4S1
            // 
            this.lblZHRet4S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet4S1.AutoEllipsis = true;
            this.lblZHRet4S1.Location = new System.Drawing.Point(5, 100);
            this.lblZHRet4S1.Name = "lblZHRet4S1";
            this.lblZHRet4S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet4S1.TabIndex = 6;
            this.lblZHRet4S1.Text = "label1";
            // 
            // lblZHRet3S2
            // 
            this.lblZHRet3S2.Location = new System.Drawing.Point(108, 76);
            this.lblZHRet3S2.Name = "lblZHRet3S2";
            this.lblZHRet3S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet3S2.TabIndex = 5;
            this.lblZHRet3S2.Text = "label2";
            this.lblZHRet3S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet3S1
            // 
            this.lblZHRet3S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet3S1.AutoEllipsis = true;
            this.lblZHRet3S1.Location = new System.Drawing.Point(5, 76);
            this.lblZHRet3S1.Name = "lblZHRet3S1";
            this.lblZHRet3S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet3S1.TabIndex = 4;
            this.lblZHRet3S1.Text = "label1";
            // 
            // lblZHRet2S2
            // 
            this.lblZHRet2S2.Location = new System.Drawing.Point(108, 52);
            this.lblZHRet2S2.Name = "lblZHRet2S2";
            this.lblZHRet2S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet2S2.TabIndex = 3;
            this.lblZHRet2S2.Text = "label2";
            this.lblZHRet2S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet2S1
            // 
            this.lblZHRet2S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet2S1.AutoEllipsis = true;
            this.lblZHRet2S1.Location = new System.Drawing.Point(5, 52);
            this.lblZHRet2S1.Name = "lblZHRet2S1";
            this.lblZHRet2S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet2S1.TabIndex = 2;
            this.lblZHRet2S1.Text = "label1";
            // 
            // lblZHRet1S2
            // 
            this.lblZHRet1S2.Location = new System.Drawing.Point(108, 28);
            this.lblZHRet1S2.Name = "lblZHRet1S2";
            this.lblZHRet1S2.Size = new System.Drawing.Size(104, 20);
            this.lblZHRet1S2.TabIndex = 1;
            this.lblZHRet1S2.Text = "label2";
            this.lblZHRet1S2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZHRet1S1
            // 
            this.lblZHRet1S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZHRet1S1.AutoEllipsis = true;
            this.lblZHRet1S1.Location = new System.Drawing.Point(5, 28);
            this.lblZHRet1S1.Name = "lblZHRet1S1";
            this.lblZHRet1S1.Size = new System.Drawing.Size(97, 20);
            this.lblZHRet1S1.TabIndex = 0;
            this.lblZHRet1S1.Text = "label1";
            // 
            // btnRDStop
            // 
            this.btnRDStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStop.ImageOptions.Image")));
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRDStop.Location = new System.Drawing.Point(7, 64);
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Size = new System.Drawing.Size(48, 48);
            this.btnRDStop.TabIndex = 7;
            this.btnRDStop.Text = "停止记录数据";
            this.btnRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnRDStart.Location = new System.Drawing.Point(7, 6);
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Size = new System.Drawing.Size(48, 48);
            this.btnRDStart.TabIndex = 6;
            this.btnRDStart.Text = "开始记录数据";
            this.btnRDStart.Click += new System.EventHandler(this.btnBatRDStart_Click);
            // 
            // pnlNavBar1
            // 
            this.pnlNavBar1.Controls.Add(this.btnCardView);
            this.pnlNavBar1.Controls.Add(this.btnRDStop);
            this.pnlNavBar1.Controls.Add(this.btnRDStart);
            this.pnlNavBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavBar1.Location = new System.Drawing.Point(0, 0);
            this.pnlNavBar1.Name = "pnlNavBar1";
            this.pnlNavBar1.Size = new System.Drawing.Size(62, 782);
            this.pnlNavBar1.TabIndex = 7;
            // 
            // btnCardView
            // 
            this.btnCardView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCardView.ImageOptions.Image")));
            this.btnCardView.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnCardView.Location = new System.Drawing.Point(7, 142);
            this.btnCardView.Name = "btnCardView";
            this.btnCardView.Size = new System.Drawing.Size(48, 48);
            this.btnCardView.TabIndex = 8;
            this.btnCardView.Text = "切换图标回显值";
            this.btnCardView.Click += new System.EventHandler(this.btnCardView_Click);
            // 
            // lblZTHint
            // 
            this.lblZTHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZTHint.BackColor = System.Drawing.Color.Transparent;
            this.lblZTHint.Location = new System.Drawing.Point(277, 3);
            this.lblZTHint.Name = "lblZTHint";
            this.lblZTHint.Size = new System.Drawing.Size(251, 20);
            this.lblZTHint.TabIndex = 3;
            this.lblZTHint.Text = "运行状态提示";
            this.lblZTHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZT2
            // 
            this.lblZT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT2.BackColor = System.Drawing.Color.Lime;
            this.lblZT2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZT2.Location = new System.Drawing.Point(601, 3);
            this.lblZT2.Name = "lblZT2";
            this.lblZT2.Size = new System.Drawing.Size(61, 20);
            this.lblZT2.TabIndex = 2;
            this.lblZT2.Text = "运行";
            this.lblZT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT3
            // 
            this.lblZT3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT3.BackColor = System.Drawing.Color.Red;
            this.lblZT3.ForeColor = System.Drawing.Color.White;
            this.lblZT3.Location = new System.Drawing.Point(668, 3);
            this.lblZT3.Name = "lblZT3";
            this.lblZT3.Size = new System.Drawing.Size(61, 20);
            this.lblZT3.TabIndex = 1;
            this.lblZT3.Text = "错误";
            this.lblZT3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZT1
            // 
            this.lblZT1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZT1.BackColor = System.Drawing.Color.Gray;
            this.lblZT1.Location = new System.Drawing.Point(533, 3);
            this.lblZT1.Name = "lblZT1";
            this.lblZT1.Size = new System.Drawing.Size(61, 20);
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
            this.pnlHint.Location = new System.Drawing.Point(0, 756);
            this.pnlHint.Name = "pnlHint";
            this.pnlHint.Size = new System.Drawing.Size(740, 26);
            this.pnlHint.TabIndex = 2;
            // 
            // pnlViewList
            // 
            this.pnlViewList.Location = new System.Drawing.Point(83, 75);
            this.pnlViewList.Margin = new System.Windows.Forms.Padding(2);
            this.pnlViewList.Name = "pnlViewList";
            this.pnlViewList.Size = new System.Drawing.Size(150, 80);
            this.pnlViewList.TabIndex = 0;
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlViewCard);
            this.pnlWork.Controls.Add(this.pnlViewList);
            this.pnlWork.Controls.Add(this.pnlHint);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(62, 0);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(740, 782);
            this.pnlWork.TabIndex = 1;
            // 
            // pnlViewCard
            // 
            this.pnlViewCard.Location = new System.Drawing.Point(295, 313);
            this.pnlViewCard.Margin = new System.Windows.Forms.Padding(2);
            this.pnlViewCard.Name = "pnlViewCard";
            this.pnlViewCard.Size = new System.Drawing.Size(150, 80);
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
            this.mIDMFShort,
            this.mIDSEQEdit,
            this.mIDSEQRun,
            this.mIDMFDynScan,
            this.mIDMFOVP,
            this.mIDMFTimeTest,
            this.mIDDischarge,
            this.mIDMFLoadEffect,
            this.toolStripSeparator2,
            this.mIDRipple,
            this.mIDStateWhenUnload,
            this.toolStripSeparator4,
            this.mIDON,
            this.mIDOFF,
            this.toolStripMenuItem1,
            this.mIDDevProtect,
            this.mIDDevVonVoff,
            this.mIDDevOption,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile,
            this.toolStripSeparator5,
            this.mIDDevStr});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(170, 712);
            // 
            // mIDCC1
            // 
            this.mIDCC1.Name = "mIDCC1";
            this.mIDCC1.Size = new System.Drawing.Size(169, 22);
            this.mIDCC1.Tag = "0";
            this.mIDCC1.Text = "CC";
            // 
            // mIDCC2
            // 
            this.mIDCC2.Name = "mIDCC2";
            this.mIDCC2.Size = new System.Drawing.Size(169, 22);
            this.mIDCC2.Tag = "0";
            this.mIDCC2.Text = "CV";
            // 
            // mIDCC3
            // 
            this.mIDCC3.Name = "mIDCC3";
            this.mIDCC3.Size = new System.Drawing.Size(169, 22);
            this.mIDCC3.Tag = "0";
            this.mIDCC3.Text = "CP";
            // 
            // mIDCC4
            // 
            this.mIDCC4.Name = "mIDCC4";
            this.mIDCC4.Size = new System.Drawing.Size(169, 22);
            this.mIDCC4.Tag = "0";
            this.mIDCC4.Text = "CR";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDCCD1
            // 
            this.mIDCCD1.Name = "mIDCCD1";
            this.mIDCCD1.Size = new System.Drawing.Size(169, 22);
            this.mIDCCD1.Tag = "0";
            this.mIDCCD1.Text = "CCD";
            // 
            // mIDCCD2
            // 
            this.mIDCCD2.Name = "mIDCCD2";
            this.mIDCCD2.Size = new System.Drawing.Size(169, 22);
            this.mIDCCD2.Tag = "0";
            this.mIDCCD2.Text = "CVD";
            // 
            // mIDCCD3
            // 
            this.mIDCCD3.Name = "mIDCCD3";
            this.mIDCCD3.Size = new System.Drawing.Size(169, 22);
            this.mIDCCD3.Tag = "0";
            this.mIDCCD3.Text = "CPD";
            // 
            // mIDCCD4
            // 
            this.mIDCCD4.Name = "mIDCCD4";
            this.mIDCCD4.Size = new System.Drawing.Size(169, 22);
            this.mIDCCD4.Text = "CRD";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDMFOCP
            // 
            this.mIDMFOCP.Name = "mIDMFOCP";
            this.mIDMFOCP.Size = new System.Drawing.Size(169, 22);
            this.mIDMFOCP.Text = "OCP";
            // 
            // mIDMFOPP
            // 
            this.mIDMFOPP.Name = "mIDMFOPP";
            this.mIDMFOPP.Size = new System.Drawing.Size(169, 22);
            this.mIDMFOPP.Text = "OPP";
            // 
            // mIDMFShort
            // 
            this.mIDMFShort.Name = "mIDMFShort";
            this.mIDMFShort.Size = new System.Drawing.Size(169, 22);
            this.mIDMFShort.Text = "Short";
            // 
            // mIDSEQEdit
            // 
            this.mIDSEQEdit.Name = "mIDSEQEdit";
            this.mIDSEQEdit.Size = new System.Drawing.Size(169, 22);
            this.mIDSEQEdit.Text = "编辑序列";
            // 
            // mIDSEQRun
            // 
            this.mIDSEQRun.Name = "mIDSEQRun";
            this.mIDSEQRun.Size = new System.Drawing.Size(169, 22);
            this.mIDSEQRun.Text = "运行序列";
            // 
            // mIDMFDynScan
            // 
            this.mIDMFDynScan.Name = "mIDMFDynScan";
            this.mIDMFDynScan.Size = new System.Drawing.Size(169, 22);
            this.mIDMFDynScan.Text = "DynScan";
            // 
            // mIDMFOVP
            // 
            this.mIDMFOVP.Name = "mIDMFOVP";
            this.mIDMFOVP.Size = new System.Drawing.Size(169, 22);
            this.mIDMFOVP.Text = "OVP";
            // 
            // mIDMFTimeTest
            // 
            this.mIDMFTimeTest.Name = "mIDMFTimeTest";
            this.mIDMFTimeTest.Size = new System.Drawing.Size(169, 22);
            this.mIDMFTimeTest.Text = "TimeTest";
            // 
            // mIDDischarge
            // 
            this.mIDDischarge.Name = "mIDDischarge";
            this.mIDDischarge.Size = new System.Drawing.Size(169, 22);
            this.mIDDischarge.Text = "放电测试";
            // 
            // mIDMFLoadEffect
            // 
            this.mIDMFLoadEffect.Name = "mIDMFLoadEffect";
            this.mIDMFLoadEffect.Size = new System.Drawing.Size(169, 22);
            this.mIDMFLoadEffect.Text = "loadEffect";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDRipple
            // 
            this.mIDRipple.Name = "mIDRipple";
            this.mIDRipple.Size = new System.Drawing.Size(169, 22);
            this.mIDRipple.Text = "纹波";
            this.mIDRipple.Click += new System.EventHandler(this.mIDRipple_Click);
            // 
            // mIDStateWhenUnload
            // 
            this.mIDStateWhenUnload.Name = "mIDStateWhenUnload";
            this.mIDStateWhenUnload.Size = new System.Drawing.Size(169, 22);
            this.mIDStateWhenUnload.Text = "卸载时状态";
            this.mIDStateWhenUnload.Click += new System.EventHandler(this.mIDStateWhenUnload_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            this.mIDON.Size = new System.Drawing.Size(169, 22);
            this.mIDON.Text = "ON";
            this.mIDON.Click += new System.EventHandler(this.mIDON_Click);
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            this.mIDOFF.Size = new System.Drawing.Size(169, 22);
            this.mIDOFF.Text = "OFF";
            this.mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            this.mIDDevProtect.Size = new System.Drawing.Size(169, 22);
            this.mIDDevProtect.Text = " 保护";
            // 
            // mIDDevVonVoff
            // 
            this.mIDDevVonVoff.Name = "mIDDevVonVoff";
            this.mIDDevVonVoff.Size = new System.Drawing.Size(169, 22);
            this.mIDDevVonVoff.Text = "mIDDevVonVoff";
            // 
            // mIDDevOption
            // 
            this.mIDDevOption.Name = "mIDDevOption";
            this.mIDDevOption.Size = new System.Drawing.Size(169, 22);
            this.mIDDevOption.Text = "mIDDevOption";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            this.mIDRDStart.Size = new System.Drawing.Size(169, 22);
            this.mIDRDStart.Text = "开始记录数据";
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            this.mIDRDStop.Size = new System.Drawing.Size(169, 22);
            this.mIDRDStop.Text = "停止记录数据";
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Size = new System.Drawing.Size(166, 6);
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            this.mIDDataFile.Size = new System.Drawing.Size(169, 22);
            this.mIDDataFile.Text = "通道数据";
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // pmCardView
            // 
            this.pmCardView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mIDDT_W,
            this.mIDDT_R});
            this.pmCardView.Name = "pmCardView";
            this.pmCardView.Size = new System.Drawing.Size(137, 48);
            // 
            // mIDDT_W
            // 
            this.mIDDT_W.Name = "mIDDT_W";
            this.mIDDT_W.Size = new System.Drawing.Size(136, 22);
            this.mIDDT_W.Text = "功率回显值";
            this.mIDDT_W.Click += new System.EventHandler(this.mIDDT_W_Click);
            // 
            // mIDDT_R
            // 
            this.mIDDT_R.Name = "mIDDT_R";
            this.mIDDT_R.Size = new System.Drawing.Size(136, 22);
            this.mIDDT_R.Text = "电阻回显值";
            // 
            // mIDDevStr
            // 
            this.mIDDevStr.Name = "mIDDevStr";
            this.mIDDevStr.Size = new System.Drawing.Size(169, 22);
            this.mIDDevStr.Text = "设备型号";
            this.mIDDevStr.Click += new System.EventHandler(this.mIDDevStr_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(166, 6);
            // 
            // FrameHostPageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlNavBar2);
            this.Controls.Add(this.pnlNavBar1);
            this.Name = "FrameHostPageMain";
            this.Size = new System.Drawing.Size(1024, 782);
            this.pnlNavBar2.ResumeLayout(false);
            this.pnlMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.pnlNavBar1.ResumeLayout(false);
            this.pnlHint.ResumeLayout(false);
            this.pnlWork.ResumeLayout(false);
            this.pmChl.ResumeLayout(false);
            this.pmCardView.ResumeLayout(false);
            this.ResumeLayout(false);
        } // InitializeComponent
    }
} // namespace
