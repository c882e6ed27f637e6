/*
 * Hosts the main work page of a channel host view: it holds a list of channel pages, shows them in
 * a list view frame docked into its list panel, and routes every button and context menu click to
 * one page-operation manager (FOPMgr). Callers fill the list with ClearChl and AddChl, then call
 * UpdateChl to rebuild the view; DoRefrash repaints it only while the list page is visible. Button
 * handlers first pass the whole channel list to FOPMgr and then start the action. Context menu
 * handlers act on whatever channels FOPMgr last received through PutChl, which a list selection
 * sets to the single selected channel. Selecting a channel also fills the run-information labels
 * and the list headers from that channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using FenveDor;
using CPub;
using CPub.DataFile;
using N8350.Host;
using N8350.APIInstrument;
using N8350.UIHost;

namespace N8350.UIHost
{
    class FrameHostPageMain : UserControl
    {
        /// <summary>
        /// Channels added through AddChl, in order; UpdateChl builds the list view from them, and
        /// each button handler passes this whole list to FOPMgr.
        /// </summary>
        TChlPageList	FChlList;

        /// <summary>
        /// List view frame created in the constructor and docked into pnlViewList; after Free sets
        /// it to null, UpdateChl, DoRefrash and a channel selection must not be called.
        /// </summary>
        FrameHostListView	FFraViewList;
        /// <summary>
        /// Shared target of every operation on this page; it keeps the channels from the last
        /// PutChl, so the order of PutChl and the action call matters in each handler.
        /// </summary>
        THostPageOP			FOPMgr;//主页面操作过程

        private System.ComponentModel.IContainer components;
        private Panel pnlNavBar2;
        private DevExpress.XtraEditors.SimpleButton btnRDStop;
        private DevExpress.XtraEditors.SimpleButton btnRDStart;
        private Panel pnlNavBar1;
        private Label lblZTHint;
        private Label lblZT2;
        private Label lblZT3;
        private Label lblZT1;
        private Panel pnlHint;
        private Panel pnlViewList;
        private Panel pnlWork;
        private ContextMenuStrip pmChl;
        private ToolStripMenuItem mIDCCD4;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mIDOFF;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mIDRDStart;
        private ToolStripMenuItem mIDRDStop;
        private ToolStripSeparator toolStripMenuItem99;
        private ToolStripMenuItem mIDDataFile;
        private ToolStripMenuItem mIDCC1;
        private ToolStripMenuItem mIDCC2;
        private ToolStripMenuItem mIDCC3;
        private ToolStripMenuItem mIDCC4;
        private ToolStripMenuItem mIDCCD1;
        private ToolStripMenuItem mIDCCD2;
        private ToolStripMenuItem mIDCCD3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mIDDevProtect;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mIDDischarge;
        private ToolStripMenuItem mIDON;
        private ToolStripMenuItem mIDSEQEdit;
        private ToolStripMenuItem mIDSEQRun;
        private Panel pnlViewCard;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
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
        private ToolStripMenuItem mIDMFVon;
        private ToolStripMenuItem mIDMFOCP;
        private Panel pnlMF;
        private DevExpress.XtraEditors.SimpleButton btnMFLoadEffect;
        private DevExpress.XtraEditors.SimpleButton btnMFOPP;
        private DevExpress.XtraEditors.SimpleButton btnMFOCP;
        private DevExpress.XtraEditors.SimpleButton btnSEQEdit;
        private DevExpress.XtraEditors.SimpleButton btnSEQRun;
        private DevExpress.XtraEditors.SimpleButton btnDischarge;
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
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mIDMFOPP;
        private ToolStripMenuItem mIDMFLoadEffect;
        private ToolStripMenuItem mIDMFShort;
        private ToolStripMenuItem mIDMFDynScan;
        private ToolStripMenuItem mIDMFOVP;
        private ToolStripMenuItem mIDMFTimeTest;

        /// <summary>
        /// Index 0 is the card panel and index 1 the list panel; PutViewPage sets exactly one entry
        /// true for index 0 or 1, and any other index leaves both false and hides both panels.
        /// </summary>
        private bool[] FVisiblePage = new bool[2];

        public FrameHostPageMain()
        {
            // Controls must exist before Lang.ReadForm sets their text, and InitBtnOP runs
            // afterwards so that the button text ReadForm leaves is what gets copied into tooltips
            // and menu items.
            InitializeComponent();
            G_AppGlobal.Lang.ReadForm(this);

            this.FChlList = new TChlPageList();
            this.FOPMgr = new THostPageOP();

            this.FFraViewList = new FrameHostListView();
            this.FFraViewList.Parent = this.pnlViewList;
            this.FFraViewList.Dock = DockStyle.Fill;
            this.FFraViewList.OnMySelectedItem += new EventPubLVSelectedItem(this.EvtHVSelectedItem);

            // Starts on the list page, so DoRefrash refreshes the list view from the start.
            this.PutViewPage(1);
            this.InitBtnOP();
        }

        public void Free()
        {
            this.FFraViewList = null;
        }

        public void ClearChl()
        {
            this.FChlList.Clear();
        }

        public void AddChl(TChlPage AChl)
        {
            this.FChlList.Add(AChl);
        }

        /// <summary>
        /// Clears the run-information labels, pushes the port-name column choice to both the view
        /// and FOPMgr, rebuilds the view from FChlList and attaches pmChl as its popup menu; call
        /// it again after changing the channel list.
        /// </summary>
        public void UpdateChl(bool AVisiblePortName= false)
        {
            this.ClearZHRet();

            this.FFraViewList.VisibleColumnPortName = AVisiblePortName;
            this.FOPMgr.VisiblePortName = AVisiblePortName;

            this.FFraViewList.InitList(this.FChlList);
            this.FFraViewList.SetPopMenus(this.pmChl);
        }

        //刷新显示
        public void DoRefrash()
        {
            // When the card page is shown, the list view is not refreshed at all.
            if (this.ViewPageList())
            {
                this.FFraViewList.RefrashList();
            }
        }

        //////////////////////////////////////////////////
        void EvtHVSelectedItem(object Sender, PubLVSelectedItemArgs e)
        {
            // Only TChlPage selections are handled; any other selected object leaves FOPMgr's
            // channels and the labels unchanged, so menu items keep acting on the previous set.
            if (e.Selected is TChlPage)
            {
                TChlPage Chl = e.Selected as TChlPage;
                this.FOPMgr.PutChl(Chl);
                this.ShowZHRet(Chl);
            }
        }

        #region btnOP
		private void InitBtnOP()
		{
			// The two record buttons become icon-only: their text moves into the tooltip and the
			// caption is emptied.
			this.btnRDStart.ToolTip = this.btnRDStart.Text; this.btnRDStart.Text = "";
			this.btnRDStop.ToolTip  = this.btnRDStop.Text; this.btnRDStop.Text = "";
            this.btnBatON.Click += new EventHandler(this.btnBatON_Click);
            this.btnBatOFF.Click += new EventHandler(this.btnBatOFF_Click);

            // Each mode button gets the integer code of its mode as Tag, and its menu item gets
            // the same Tag, so the button path and the menu path send the same code to PutStart.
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


            // Option 0 goes to PutDevOption rather than PutStart, through a separate pair of
            // handlers.
            this.BindBtnDevOption(0, this.btnDevProtect, this.mIDDevProtect); //物理通道保护


            this.btnSEQEdit.Click += new EventHandler(this.btnSEQEdit_Click);
            // Sequence run sends 129 through PutStart, on the same path the mode codes take; both
            // the button and its menu item carry this value.
            this.btnSEQRun.Tag = 129;
            this.btnSEQRun.Click += new EventHandler(this.btnSEQRun_Click);

            // The sequence menu items take the button text, as BindBtnMF does for the mode items.
            this.mIDSEQEdit.Text = this.btnSEQEdit.Text;
            this.mIDSEQRun.Text = this.btnSEQRun.Text;
            this.mIDSEQEdit.Click += new EventHandler(this.mIDSEQEdit_Click);
            this.mIDSEQRun.Tag = 129;
            this.mIDSEQRun.Click += new EventHandler(this.mIDSEQRun_Click);
        }
        /// <summary>
        /// The menu item's Tag replaces the "0" string the designer set on several items, so
        /// Convert.ToInt32 in mIDOP_Click reads the mode code. With a null AMID only the button is
        /// wired.
        /// </summary>
        private void BindBtnMF(TDevModeFunc AMF, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = NAPIConst.DevFuncToInt(AMF);
            ABtn.Click += new EventHandler(this.btnOP0_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDOP_Click);
            }
        }
        /// <summary>
        /// Works like BindBtnMF, but the Tag holds an option number and clicks go to the
        /// device-option handlers.
        /// </summary>
        private void BindBtnDevOption(int AOP, SimpleButton ABtn, ToolStripMenuItem AMID)
        {
            ABtn.Tag = AOP;
            ABtn.Click += new EventHandler(this.btnDevOption_Click);

            if (AMID != null)
            {
                AMID.Text = ABtn.Text;
                AMID.Tag = ABtn.Tag;
                AMID.Click += new EventHandler(this.mIDDevOption_Click);
            }
        }

        //---------------------------------------------------------------
        public Boolean PutViewPage(int APageIndex)
		{
			try
			{
                // With APageIndex 1 the loop gives {false, true}; with 0 it gives {true, false}.
                for (int i = 0; i < FVisiblePage.Length; i++) { this.FVisiblePage[i] = (i == APageIndex); }

                pnlViewCard.Visible = this.FVisiblePage[0];
                pnlViewList.Visible = this.FVisiblePage[1];

                // Both panels fill the work area, so only the one left visible is seen.
                pnlViewList.Dock = DockStyle.Fill;
                pnlViewCard.Dock = DockStyle.Fill;

                return true;
			}
			catch
			{
                // Any exception while switching panels is reported as false instead of being
                // raised.
                return false;
			}			
		}

		/// <summary>
		/// An OP outside 0..1 throws inside the try and returns false.
		/// </summary>
		public Boolean GetViewPageChecked(int OP)
		{
			try
			{
                return this.FVisiblePage[OP];
			}
			catch
			{
				return false;
			}
		}

        public Boolean ViewPageCard()
		{
			return this.FVisiblePage[0];
		}

        public Boolean ViewPageList()
		{
			return this.FVisiblePage[1];
		}
        #endregion


		//序列编辑
		private void btnSEQEdit_Click(object sender, EventArgs e)
		{
            // The button edits the sequence for the whole channel list, while the menu item below
            // uses FOPMgr's current channels.
            if (sender is SimpleButton)
            {
                this.FOPMgr.PutChl(this.FChlList);
                this.FOPMgr.EditSEQ();                
            }
		}
		//序列编辑
		private void mIDSEQEdit_Click(object sender, EventArgs e)
		{
            if (sender is ToolStripMenuItem)
            {
                this.FOPMgr.EditSEQ();
            }
		}

		//序列运行
		private void btnSEQRun_Click(object sender, EventArgs e)
		{
            if (sender is SimpleButton)
			{
                // Tag is 129, set in InitBtnOP.
                int myTag = Convert.ToInt32((sender as SimpleButton).Tag);
                this.FOPMgr.PutChl(this.FChlList);
                this.FOPMgr.PutStart(myTag);
			}
		}
        private void mIDSEQRun_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // No PutChl here, so the run applies to the channels FOPMgr already holds.
                int myTag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                this.FOPMgr.PutStart(myTag);
            }
        }

        //设备保护
        private void btnDevOption_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Tag is the option number set by BindBtnDevOption; 0 for the protection button.
                int myTag = Convert.ToInt32((sender as SimpleButton).Tag);
                this.FOPMgr.PutChl(this.FChlList);
                this.FOPMgr.PutDevOption(myTag);
            }
        }
        private void mIDDevOption_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int myTag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                this.FOPMgr.PutDevOption(myTag);
            }
        }


        //试验功能
        private void btnOP0_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                // Tag is the mode code from NAPIConst.DevFuncToInt set in BindBtnMF.
                int myTag = Convert.ToInt32((sender as SimpleButton).Tag);
                this.FOPMgr.PutChl(this.FChlList);
                this.FOPMgr.PutStart(myTag);
            }
        }
        private void mIDOP_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                int myTag = Convert.ToInt32((sender as ToolStripMenuItem).Tag);
                this.FOPMgr.PutStart(myTag);
            }
        }

        //批量OFF
        private void btnBatOFF_Click(object sender, EventArgs e)
        {
            // Batch OFF always targets every channel on the page, not only the selection.
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutOFF();
        }

        //批量ON
        private void btnBatON_Click(object sender, EventArgs e)
        {
            this.FOPMgr.PutChl(this.FChlList);
            this.FOPMgr.PutON();
        }

        //ON
        private void mIDON_Click(object sender, EventArgs e)
        {
            // ChkChlIsOK(true) decides whether FOPMgr's current channels allow the action; on
            // false nothing is switched.
            if (!this.FOPMgr.ChkChlIsOK(true)) { return; }
            this.FOPMgr.PutON();
        }
        //OFF
        private void mIDOFF_Click(object sender, EventArgs e)
        {
            if (!this.FOPMgr.ChkChlIsOK(true)) { return; }
            this.FOPMgr.PutOFF();
        }

        //开始记录数据
        private void mIDRDStart_Click(object sender, EventArgs e)
        {
            // Recording start and stop from the menu use the same ChkChlIsOK guard as ON and OFF.
            if (!this.FOPMgr.ChkChlIsOK(true)) { return; }
            this.FOPMgr.RDStart();
        }
        //停止记录数据
        private void mIDRDStop_Click(object sender, EventArgs e)
        {
            if (!this.FOPMgr.ChkChlIsOK(true)) { return; }
            this.FOPMgr.RDStop();
        }

        //开始记录数据按钮
        private void btnBatRDStart_Click(object sender, EventArgs e)
        {
            // With no channels the chooser dialog is never opened.
            if (this.FChlList.Count == 0) { return; }

            TChlPageList myDest = new TChlPageList();
            // The chooser lists every channel and fills myDest only when it reports IsUpdate; a
            // cancelled dialog leaves FOPMgr's channels untouched.
            FormChooseChl myForm = new FormChooseChl();
            myForm.VisiblePortName = this.FOPMgr.VisiblePortName;
            myForm.LoadChl(this.FChlList, 0);

            myForm.ShowDialog();
            Boolean IsOk = myForm.IsUpdate;
            if (IsOk) { myForm.GetDestChl(myDest); }
            if (!IsOk) { return; }

			// Recording then starts only on the chosen channels; the same subset stays in FOPMgr
			// for later menu actions until another PutChl.
			this.FOPMgr.PutChl(myDest);
			this.FOPMgr.RDStart();
		}

        //停止记录数据按钮
        private void btnBatRDStop_Click(object sender, EventArgs e)
        {
            if (this.FChlList.Count == 0) { return; }

            // Same chooser flow as starting, ending in RDStop on the chosen subset.
            TChlPageList myDest = new TChlPageList();
            FormChooseChl myForm = new FormChooseChl();
            myForm.LoadChl(this.FChlList, 0);

            myForm.ShowDialog();
            Boolean IsOk = myForm.IsUpdate;
            if (IsOk) { myForm.GetDestChl(myDest); }
            if (!IsOk) { return; }

            this.FOPMgr.PutChl(myDest);
            this.FOPMgr.RDStop();
		}

        //数据文件
		private void mIDDataFile_Click(object sender, EventArgs e)
		{
			// Works on FOPMgr.SelectedChl; with no selected channel it returns without a message.
			TChlPage myChl = null;  
			myChl = this.FOPMgr.SelectedChl;
			if (myChl == null) { return; }

			// Export needs an active recording and an existing data file; each missing condition
			// shows its own message and stops.
			if (!myChl.RecordDAT.IsRun)
			{
				G_AppGlobal.Lang.InfMsg("FrameHostPageMain_mIDDataFile_Click", "没有开启记录数据");  
				return;
			}
			if (!File.Exists(myChl.RecordDAT.AllPathFile))
			{
				G_AppGlobal.Lang.InfMsg("FrameHostPageMain_mIDDataFile_Click2", "数据文件不存在");
				return;
			}

			// The export dialog gets the recording's run details and the executable name, and runs
			// modally.
			FormPubExportNDAT myForm = new FormPubExportNDAT();
			myForm.PutRunPara(myChl.RecordDAT.DBDetail);
			myForm.PutPRIRODOR("PRIRODOR.exe");
			myForm.ShowDialog();
		}


        #region ZHRet信息

        //清除各通道运行信息
        private void ClearZHRet()
        {
            // Empties all six label pairs; used on a null channel and on every UpdateChl.
            this.lblZHRet1S1.Text = ""; this.lblZHRet1S2.Text = "";
            this.lblZHRet2S1.Text = ""; this.lblZHRet2S2.Text = "";
            this.lblZHRet3S1.Text = ""; this.lblZHRet3S2.Text = "";
            this.lblZHRet4S1.Text = ""; this.lblZHRet4S2.Text = "";
            this.lblZHRet5S1.Text = ""; this.lblZHRet5S2.Text = "";
            this.lblZHRet6S1.Text = ""; this.lblZHRet6S2.Text = "";
        }

        //通道运行信息
        private void ShowZHRet(TChlPage AChl)
        {
            // A null channel clears the labels instead of leaving the previous channel's values.
            if (AChl == null) { this.ClearZHRet(); return; }

            string myStr1, myStr2;
            int row = 0;

            // Row 0 fills only the first label pair and is not sent to the list headers; its left
            // text is overwritten at the end by the device caption.
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet1S1.Text = myStr1; this.lblZHRet1S2.Text = myStr2;

            row = 1;
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet2S1.Text = myStr1; this.lblZHRet2S2.Text = myStr2;
            // Rows 1 to 5 also set list header row of the same number from their first string; for
            // example row 3 fills lblZHRet4S1 and lblZHRet4S2 and header 3.
            this.FFraViewList.PutHeadStr(row, myStr1);

            row = 2;
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet3S1.Text = myStr1; this.lblZHRet3S2.Text = myStr2;
            this.FFraViewList.PutHeadStr(row, myStr1);

            row = 3;
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet4S1.Text = myStr1; this.lblZHRet4S2.Text = myStr2;
            this.FFraViewList.PutHeadStr(row, myStr1);
            
            row = 4;
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet5S1.Text = myStr1; this.lblZHRet5S2.Text = myStr2;
            this.FFraViewList.PutHeadStr(row, myStr1);

            row = 5;
            AChl.DTRet(row, out myStr1, out myStr2);
            this.lblZHRet6S1.Text = myStr1; this.lblZHRet6S2.Text = myStr2;
            this.FFraViewList.PutHeadStr(row, myStr1);

            // Runs after all rows, so the first left label shows the device caption whatever DTRet
            // returned for row 0.
            this.lblZHRet1S1.Text = AChl.DevID.GetCaption();
        }
        #endregion



        #region 组件设计器生成的代码
        /// <summary>
        /// Disposes the designer components container, which owns pmChl, before the base control
        /// disposes its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: right bar with mode buttons over the run-information group, left bar
        /// with the record buttons, work area with the two view panels and a status strip. It wires
        /// the record buttons, ON, OFF, recording and data-file menu items; InitBtnOP wires the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHostPageMain));
            this.pnlNavBar2 = new System.Windows.Forms.Panel();
            this.pnlMF = new System.Windows.Forms.Panel();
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
            this.mIDSEQEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDSEQRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDON = new System.Windows.Forms.ToolStripMenuItem();
            this.mIDOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mIDDevProtect = new System.Windows.Forms.ToolStripMenuItem();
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
            this.pnlNavBar2.Location = new System.Drawing.Point(802, 0);
            this.pnlNavBar2.Name = "pnlNavBar2";
            this.pnlNavBar2.Size = new System.Drawing.Size(222, 782);
            this.pnlNavBar2.TabIndex = 8;
            // 
            // pnlMF
            // 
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
            this.pnlMF.Name = "pnlMF";
            this.pnlMF.Size = new System.Drawing.Size(222, 597);
            this.pnlMF.TabIndex = 10;
            // 
            // btnMFTimeTest
            // 
            this.btnMFTimeTest.Location = new System.Drawing.Point(112, 145);
            this.btnMFTimeTest.Name = "btnMFTimeTest";
            this.btnMFTimeTest.Size = new System.Drawing.Size(100, 25);
            this.btnMFTimeTest.TabIndex = 15;
            this.btnMFTimeTest.Text = "时间测量";
            // 
            // btnMFOVP
            // 
            this.btnMFOVP.Location = new System.Drawing.Point(112, 120);
            this.btnMFOVP.Name = "btnMFOVP";
            this.btnMFOVP.Size = new System.Drawing.Size(100, 25);
            this.btnMFOVP.TabIndex = 13;
            this.btnMFOVP.Text = "欠压保护";
            // 
            // btnMFDynScan
            // 
            this.btnMFDynScan.Location = new System.Drawing.Point(12, 120);
            this.btnMFDynScan.Name = "btnMFDynScan";
            this.btnMFDynScan.Size = new System.Drawing.Size(100, 25);
            this.btnMFDynScan.TabIndex = 12;
            this.btnMFDynScan.Text = "动态扫描";
            // 
            // btnMFLoadEffect
            // 
            this.btnMFLoadEffect.Location = new System.Drawing.Point(12, 95);
            this.btnMFLoadEffect.Name = "btnMFLoadEffect";
            this.btnMFLoadEffect.Size = new System.Drawing.Size(100, 25);
            this.btnMFLoadEffect.TabIndex = 10;
            this.btnMFLoadEffect.Text = "负载效应";
            // 
            // btnMFOPP
            // 
            this.btnMFOPP.Location = new System.Drawing.Point(112, 70);
            this.btnMFOPP.Name = "btnMFOPP";
            this.btnMFOPP.Size = new System.Drawing.Size(100, 25);
            this.btnMFOPP.TabIndex = 9;
            this.btnMFOPP.Text = "OPP模式";
            // 
            // btnMFOCP
            // 
            this.btnMFOCP.Location = new System.Drawing.Point(12, 70);
            this.btnMFOCP.Name = "btnMFOCP";
            this.btnMFOCP.Size = new System.Drawing.Size(100, 25);
            this.btnMFOCP.TabIndex = 8;
            this.btnMFOCP.Text = "OCP模式";
            // 
            // btnSEQEdit
            // 
            this.btnSEQEdit.Location = new System.Drawing.Point(12, 195);
            this.btnSEQEdit.Name = "btnSEQEdit";
            this.btnSEQEdit.Size = new System.Drawing.Size(100, 25);
            this.btnSEQEdit.TabIndex = 17;
            this.btnSEQEdit.Text = "序列编辑";
            // 
            // btnSEQRun
            // 
            this.btnSEQRun.Location = new System.Drawing.Point(112, 195);
            this.btnSEQRun.Name = "btnSEQRun";
            this.btnSEQRun.Size = new System.Drawing.Size(100, 25);
            this.btnSEQRun.TabIndex = 18;
            this.btnSEQRun.Text = "自动测试";
            // 
            // btnDischarge
            // 
            this.btnDischarge.Location = new System.Drawing.Point(12, 170);
            this.btnDischarge.Name = "btnDischarge";
            this.btnDischarge.Size = new System.Drawing.Size(100, 25);
            this.btnDischarge.TabIndex = 16;
            this.btnDischarge.Text = "放电测试";
            // 
            // btnShort
            // 
            this.btnShort.Location = new System.Drawing.Point(112, 95);
            this.btnShort.Name = "btnShort";
            this.btnShort.Size = new System.Drawing.Size(100, 25);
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
            this.btnDevProtect.Location = new System.Drawing.Point(12, 269);
            this.btnDevProtect.Name = "btnDevProtect";
            this.btnDevProtect.Size = new System.Drawing.Size(200, 25);
            this.btnDevProtect.TabIndex = 20;
            this.btnDevProtect.Text = "保护参数";
            // 
            // btnMFVon
            // 
            this.btnMFVon.Location = new System.Drawing.Point(12, 145);
            this.btnMFVon.Name = "btnMFVon";
            this.btnMFVon.Size = new System.Drawing.Size(100, 25);
            this.btnMFVon.TabIndex = 14;
            this.btnMFVon.Text = "VonVoff";
            // 
            // btnCCD4
            // 
            this.btnCCD4.Location = new System.Drawing.Point(162, 33);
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
            this.btnCCD3.Location = new System.Drawing.Point(112, 33);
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
            this.btnCCD2.Location = new System.Drawing.Point(62, 33);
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
            this.btnCCD1.Location = new System.Drawing.Point(12, 33);
            this.btnCCD1.Name = "btnCCD1";
            this.btnCCD1.Size = new System.Drawing.Size(50, 25);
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
            this.lblZHRet6S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblZHRet5S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblZHRet4S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblZHRet3S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblZHRet2S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblZHRet1S1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnRDStop.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnRDStop.Location = new System.Drawing.Point(7, 75);
            this.btnRDStop.Name = "btnRDStop";
            this.btnRDStop.Size = new System.Drawing.Size(48, 48);
            this.btnRDStop.TabIndex = 7;
            this.btnRDStop.Text = "停止记录数据";
            this.btnRDStop.Click += new System.EventHandler(this.btnBatRDStop_Click);
            // 
            // btnRDStart
            // 
            this.btnRDStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRDStart.ImageOptions.Image")));
            this.btnRDStart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnRDStart.Location = new System.Drawing.Point(7, 6);
            this.btnRDStart.Name = "btnRDStart";
            this.btnRDStart.Size = new System.Drawing.Size(48, 48);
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
            this.pnlNavBar1.Name = "pnlNavBar1";
            this.pnlNavBar1.Size = new System.Drawing.Size(62, 782);
            this.pnlNavBar1.TabIndex = 7;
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
            this.mIDMFLoadEffect,
            this.mIDMFShort,
            this.mIDMFDynScan,
            this.mIDMFOVP,
            this.mIDMFVon,
            this.mIDMFTimeTest,
            this.mIDDischarge,
            this.mIDSEQEdit,
            this.mIDSEQRun,
            this.toolStripSeparator2,
            this.mIDON,
            this.mIDOFF,
            this.toolStripMenuItem1,
            this.mIDDevProtect,
            this.toolStripMenuItem2,
            this.mIDRDStart,
            this.mIDRDStop,
            this.toolStripMenuItem99,
            this.mIDDataFile});
            this.pmChl.Name = "pmChl";
            this.pmChl.Size = new System.Drawing.Size(149, 590);
            // 
            // mIDCC1
            // 
            this.mIDCC1.Name = "mIDCC1";
            this.mIDCC1.Size = new System.Drawing.Size(148, 22);
            this.mIDCC1.Tag = "0";
            this.mIDCC1.Text = "CC";
            // 
            // mIDCC2
            // 
            this.mIDCC2.Name = "mIDCC2";
            this.mIDCC2.Size = new System.Drawing.Size(148, 22);
            this.mIDCC2.Tag = "0";
            this.mIDCC2.Text = "CV";
            // 
            // mIDCC3
            // 
            this.mIDCC3.Name = "mIDCC3";
            this.mIDCC3.Size = new System.Drawing.Size(148, 22);
            this.mIDCC3.Tag = "0";
            this.mIDCC3.Text = "CP";
            // 
            // mIDCC4
            // 
            this.mIDCC4.Name = "mIDCC4";
            this.mIDCC4.Size = new System.Drawing.Size(148, 22);
            this.mIDCC4.Tag = "0";
            this.mIDCC4.Text = "CR";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDCCD1
            // 
            this.mIDCCD1.Name = "mIDCCD1";
            this.mIDCCD1.Size = new System.Drawing.Size(148, 22);
            this.mIDCCD1.Tag = "0";
            this.mIDCCD1.Text = "CCD";
            // 
            // mIDCCD2
            // 
            this.mIDCCD2.Name = "mIDCCD2";
            this.mIDCCD2.Size = new System.Drawing.Size(148, 22);
            this.mIDCCD2.Tag = "0";
            this.mIDCCD2.Text = "CVD";
            // 
            // mIDCCD3
            // 
            this.mIDCCD3.Name = "mIDCCD3";
            this.mIDCCD3.Size = new System.Drawing.Size(148, 22);
            this.mIDCCD3.Tag = "0";
            this.mIDCCD3.Text = "CPD";
            // 
            // mIDCCD4
            // 
            this.mIDCCD4.Name = "mIDCCD4";
            this.mIDCCD4.Size = new System.Drawing.Size(148, 22);
            this.mIDCCD4.Text = "CRD";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDMFOCP
            // 
            this.mIDMFOCP.Name = "mIDMFOCP";
            this.mIDMFOCP.Size = new System.Drawing.Size(148, 22);
            this.mIDMFOCP.Text = "OCP";
            // 
            // mIDMFOPP
            // 
            this.mIDMFOPP.Name = "mIDMFOPP";
            this.mIDMFOPP.Size = new System.Drawing.Size(148, 22);
            this.mIDMFOPP.Text = "OPP";
            // 
            // mIDMFLoadEffect
            // 
            this.mIDMFLoadEffect.Name = "mIDMFLoadEffect";
            this.mIDMFLoadEffect.Size = new System.Drawing.Size(148, 22);
            this.mIDMFLoadEffect.Text = "loadEffect";
            // 
            // mIDMFShort
            // 
            this.mIDMFShort.Name = "mIDMFShort";
            this.mIDMFShort.Size = new System.Drawing.Size(148, 22);
            this.mIDMFShort.Text = "Short";
            // 
            // mIDMFDynScan
            // 
            this.mIDMFDynScan.Name = "mIDMFDynScan";
            this.mIDMFDynScan.Size = new System.Drawing.Size(148, 22);
            this.mIDMFDynScan.Text = "DynScan";
            // 
            // mIDMFOVP
            // 
            this.mIDMFOVP.Name = "mIDMFOVP";
            this.mIDMFOVP.Size = new System.Drawing.Size(148, 22);
            this.mIDMFOVP.Text = "OVP";
            // 
            // mIDMFVon
            // 
            this.mIDMFVon.Name = "mIDMFVon";
            this.mIDMFVon.Size = new System.Drawing.Size(148, 22);
            this.mIDMFVon.Text = "VON";
            // 
            // mIDMFTimeTest
            // 
            this.mIDMFTimeTest.Name = "mIDMFTimeTest";
            this.mIDMFTimeTest.Size = new System.Drawing.Size(148, 22);
            this.mIDMFTimeTest.Text = "TimeTest";
            // 
            // mIDDischarge
            // 
            this.mIDDischarge.Name = "mIDDischarge";
            this.mIDDischarge.Size = new System.Drawing.Size(148, 22);
            this.mIDDischarge.Text = "放电测试";
            // 
            // mIDSEQEdit
            // 
            this.mIDSEQEdit.Name = "mIDSEQEdit";
            this.mIDSEQEdit.Size = new System.Drawing.Size(148, 22);
            this.mIDSEQEdit.Text = "编辑序列";
            // 
            // mIDSEQRun
            // 
            this.mIDSEQRun.Name = "mIDSEQRun";
            this.mIDSEQRun.Size = new System.Drawing.Size(148, 22);
            this.mIDSEQRun.Text = "运行序列";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDON
            // 
            this.mIDON.Name = "mIDON";
            this.mIDON.Size = new System.Drawing.Size(148, 22);
            this.mIDON.Text = "ON";
            this.mIDON.Click += new System.EventHandler(this.mIDON_Click);
            // 
            // mIDOFF
            // 
            this.mIDOFF.Name = "mIDOFF";
            this.mIDOFF.Size = new System.Drawing.Size(148, 22);
            this.mIDOFF.Text = "OFF";
            this.mIDOFF.Click += new System.EventHandler(this.mIDOFF_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDevProtect
            // 
            this.mIDDevProtect.Name = "mIDDevProtect";
            this.mIDDevProtect.Size = new System.Drawing.Size(148, 22);
            this.mIDDevProtect.Text = " 保护";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDRDStart
            // 
            this.mIDRDStart.Name = "mIDRDStart";
            this.mIDRDStart.Size = new System.Drawing.Size(148, 22);
            this.mIDRDStart.Text = "开始记录数据";
            this.mIDRDStart.Click += new System.EventHandler(this.mIDRDStart_Click);
            // 
            // mIDRDStop
            // 
            this.mIDRDStop.Name = "mIDRDStop";
            this.mIDRDStop.Size = new System.Drawing.Size(148, 22);
            this.mIDRDStop.Text = "停止记录数据";
            this.mIDRDStop.Click += new System.EventHandler(this.mIDRDStop_Click);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Size = new System.Drawing.Size(145, 6);
            // 
            // mIDDataFile
            // 
            this.mIDDataFile.Name = "mIDDataFile";
            this.mIDDataFile.Size = new System.Drawing.Size(148, 22);
            this.mIDDataFile.Text = "通道数据";
            this.mIDDataFile.Click += new System.EventHandler(this.mIDDataFile_Click);
            // 
            // FrameHostPageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
