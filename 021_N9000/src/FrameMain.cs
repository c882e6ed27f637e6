/*
 * Hosts three pages inside pnlWork: the channel host frame, the log frame and the debug frame.
 * Status-bar buttons switch between them, and each button's Tag holds its page index. On load the
 * form upgrades the databases, wires the toolbar items to one dispatcher and sets up the quick
 * buttons shown over the background picture. The connection state of G_AppGlobal.AfxHostObj drives
 * which buttons are enabled and whether the two refresh timers run, through UpdateBtnZT after each
 * connect and disconnect. Incoming messages go to the log frame when they are log items and to the
 * host frame otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenveDor;
using DevExpress.XtraBars;
using DevExpress.Utils;
using CPub;
using CPub.LangV2;
using CPub.DB;
using N9000.UIHost;

namespace N9000
{
	/// <summary>
	/// 功能说明：程序主窗体。<br></br>
	/// </summary>
	public partial class FrameMain : TCustomFrameNISMain
	{
		/// <summary>
		/// Channel host frame that fills pnlDisplay; its OnChangedViewMenus event supplies the
		/// drop-down menu for the view toolbar button.
		/// </summary>
		private UIHost.FrameMPage FFraHost;
		private UIDebug.FrameDebug FFraDebug;
		private CPub.FrameLog FFraLog;
		/// <summary>
		/// Created on first use and reset to null when the form reports closing, so the next click
		/// builds a fresh instance.
		/// </summary>
		private UIDebug.FormToDebug FFrmToDebug;

		/// <summary>
		/// 创建显示主窗体实例。
		/// </summary>
		public FrameMain()
		{
			// Must run first, because the lines below parent the frames into panels that the
			// designer code creates.
			InitializeComponent();
			G_AppGlobal.LoadObj();
			pnlDebug.Visible = false;
			pnlLog.Visible = false;
			//创建通道框架
			FFraHost = new UIHost.FrameMPage();
			FFraHost.Parent = pnlDisplay;
			FFraHost.Dock = DockStyle.Fill;
			FFraHost.OnChangedViewMenus += new EventHandler(EvtChangedViewMenus_Click);
			//--
			//创建调试框架
			FFraDebug = new UIDebug.FrameDebug();
			FFraDebug.Parent = pnlDebug;
			FFraDebug.Dock = DockStyle.Fill;
			//--
			FFraLog = new CPub.FrameLog();
			FFraLog.Parent = pnlLog;
			FFraLog.Dock = DockStyle.Fill;
			//--
			btnPage1.Click += this.btnPage1_Click;
			btnPage2.Click += this.btnPage1_Click;
			btnPage3.Click += this.btnPage1_Click;
			ShowPage(0);
			//--
		}

		private void btnPage1_Click(object sender, EventArgs e)
		{
			// Tag is a string such as "1", which Convert.ToInt32 turns into the page index passed
			// to ShowPage.
			int TmpID = Convert.ToInt32(((Control)sender).Tag);
			ShowPage(TmpID);
		}

		private void ShowPage(int AID)
		{
			// Builds a one-hot visibility array, so exactly one page shows. For example, AID = 1
			// gives {false, true, false} and only pnlLog is visible. AID must be 0..2, or the
			// indexer throws.
			bool[] TmpVis = new bool[3];
			TmpVis[AID] = true;
			pnlDisplay.Visible = TmpVis[0];
			pnlLog.Visible = TmpVis[1];
			pnlDebug.Visible = TmpVis[2];
			// Only the page being shown is docked to Fill. pnlLog and pnlDebug start undocked at
			// their designer positions and get docked the first time they are selected.
			if (TmpVis[0])
			{
				pnlDisplay.Dock = DockStyle.Fill;
			}
			if (TmpVis[1])
			{
				pnlLog.Dock = DockStyle.Fill;
			}
			if (TmpVis[2])
			{
				pnlDebug.Dock = DockStyle.Fill;
			}
		}

		public override void EvtFormLoad(object sender, EventArgs e)
		{
			// CheckRegInfo currently returns true, so FIsReg is set and the exit confirmation in
			// EvtFormClosing is active.
			this.FIsReg = CheckRegInfo();
			DBUpgrade();
			// The debug page button and the debug toolbar item appear only when
			// G_DebugInfo.DebugMode is on.
			btnPage3.Visible = G_DebugInfo.DebugMode;
			barbtnToDebug.Visibility = TAppDevExpress.DevBoolToVisible(G_DebugInfo.DebugMode);
			// Reparenting onto picBak lets the transparent pnlQBtn show the background image
			// behind the quick buttons.
			pnlQBtn.Parent = picBak;
			pnlWait.Visible = false;
			BindMainToolBar();
			// PutQBtn adds Click handlers each time it runs, so it must be called only once or
			// each quick button would fire its action repeatedly.
			PutQBtn();
			// Sets the initial enabled state of the connect and disconnect items and of the timers
			// from the current connection state.
			UpdateBtnZT();
		}

		private void DBUpgrade()
		{
			TUpgradeDB.UpMgrMeasure(G_DBMain.AfxdmDBMain);
			TUpgradeDB.UpMgrWork(G_DBWork.AfxdmDB);
			TUpgradeDB.UpDataFile(TDmDBFileNDAT.GetDefaultDBFile());
		}

		public override void EvtFormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks for confirmation only when FIsReg is set; declining cancels the close before
			// anything is stopped.
			if ((this.FIsReg) && (!PublicSys.ConfirmMsg("确定退出系统?")))
			{
				e.Cancel = true;
				return;
			}
			if (!DoDisconnect())
			{
				e.Cancel = true;
				return;
			}
			// Global objects are freed last, after the host has been stopped and disconnected.
			G_AppGlobal.FreeObj();
		}

		public override void EvtFormResize()
		{
			// Centers the quick-button panel with integer division. For example, a client width of
			// 1149 and a panel width of 505 give Left = 322.
			Size TmpC = pnlDisplay.ClientSize;
			pnlQBtn.Left = (TmpC.Width - pnlQBtn.Width) / 2;
			pnlQBtn.Top = (TmpC.Height - pnlQBtn.Height) / 2;
		}

		public override void DoShowed()
		{
		}

		private bool CheckRegInfo()
		{
			return true;
		}

		public override void ReceiveData(TMyWMDataTransfer value)
		{
			// Log items go to the log frame; any other non-null payload goes to the host frame;
			// null payloads are ignored.
			if (value.Data is TWXLogItem)
			{
				TWXLogItem TmpItem = ((TWXLogItem)(value.Data));
				this.FFraLog.PutShowLog(TmpItem, false);
			}
			else if (value.Data != null)
			{
				this.FFraHost.DoWMObject(value.Data);
			}
		}

		private void BindMainToolBar()
		{
			// The clear-error item is hidden here, although it is still wired to the dispatcher
			// below.
			barbtnBClearError.Visibility = TAppDevExpress.DevBoolToVisible(false);
			barbtnExit.ItemClick += new ItemClickEventHandler(this.mID_Exit_Click);
			barbtnAbout.ItemClick += new ItemClickEventHandler(this.mID_About_Click);
			barbtnToDebug.ItemClick += mID_ToDebug_Click;
			// These items share one handler, which forwards to mID_DIY_Click, where the action is
			// chosen by comparing the clicked item's reference.
			barbtnConnect.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnDisconnect.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnConfigChl.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnConfigSoftware.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnBClearError.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnHistory.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnConfigDevices.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnConfigAdv.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			
			barbtnShowInExplorer.ItemClick += new ItemClickEventHandler(this.barbtn_DIY_ItemClick);
			barbtnLanCheckEN.ItemClick += new ItemClickEventHandler(this.barbtnLanCheckEN_ItemClick);
			barbtnLanCheckCN.ItemClick += new ItemClickEventHandler(this.barbtnLanCheckCN_ItemClick);
			barbtnViewMenus.Visibility = TAppDevExpress.DevBoolToVisible(true);
		}

		private void mID_Exit_Click(object sender, ItemClickEventArgs e)
		{
			DoClose();
		}

		private void mID_About_Click(object sender, ItemClickEventArgs e)
		{
			if (EventClickAbout != null)
			{
				EventClickAbout.Invoke(sender, e);
			}
		}

		private void barbtn_DIY_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passes e.Item rather than sender, so the dispatcher receives the bar item that was
			// clicked.
			BarItem TmpObj = e.Item;
			this.mID_DIY_Click(TmpObj, e);
		}

		private void mID_DIY_Click(object sender, EventArgs e)
		{
			// Compares the sender by reference against each bar item; a sender that matches none
			// does nothing.
			if (sender == this.barbtnConnect)
			{
				DoConnect();
			}
			else if (sender == this.barbtnDisconnect)
			{
				DoDisconnect();
			}
			else if (sender == this.barbtnConfigChl)
			{
				ShowdlgConfigChl();
			}
			else if (sender == this.barbtnConfigSoftware)
			{
				ShowdlgConfigSoftware();
			}
			else if (sender == this.barbtnConfigDevices)
			{
				ShowDlgDevicesConfig();
			}
			else if (sender == this.barbtnHistory)
			{
				ShowdlgHistory();
			}
			else if (sender == this.barbtnConfigAdv)
			{
				ShowdlgConfigAdv();
			}
			else if (sender == this.barbtnBClearError)
			{
				this.FFraHost?.DoClearError();
			}
			else if (sender == this.barbtnShowInExplorer)
			{
				PublicSys.LauncherAppDir();
			}
		}

		private void EvtChangedViewMenus_Click(object sender, EventArgs e)
		{
			if (e is TEventSelectedItemArgs)
			{
				PopupMenu TmpMenu = null;
				// A null Selected value, or one that is not a PopupMenu, leaves TmpMenu null and
				// so removes the view button's drop-down.
				if ((e as TEventSelectedItemArgs).Selected != null)
				{
					TmpMenu = (e as TEventSelectedItemArgs).Selected as PopupMenu;
				}
				this.barbtnViewMenus.DropDownControl = TmpMenu;
			}
		}

		/// <summary>
		/// Keeps the two language check items mutually exclusive.
		/// </summary>
		private void UpdateLanBtn(bool IsEN)
		{
			this.barbtnLanCheckEN.Checked = IsEN;
			this.barbtnLanCheckCN.Checked = !IsEN;
		}

		private void barbtnLanCheckEN_ItemClick(object sender, ItemClickEventArgs e)
		{
			UpdateLanBtn(true);
			// The choice is saved with SaveChange but takes effect only after a restart, as the
			// message box tells the user.
			this.Lang.ToEn();
			this.Lang.SaveChange();
			MessageBox.Show("It takes effect after restarting the software.");
		}

		private void barbtnLanCheckCN_ItemClick(object sender, ItemClickEventArgs e)
		{
			UpdateLanBtn(false);
			this.Lang.ToChZh();
			this.Lang.SaveChange();
			MessageBox.Show("重启软件后生效！");
		}

		private void PutQBtn()
		{
			// The quick buttons reuse the toolbar captions, so their text always matches those
			// items.
			btnQ1.Text = this.barbtnConnect.Caption;
			btnQ1.Click += new EventHandler(EvtConnect_Click);
			btnQ2.Text = this.barbtnConfigDevices.Caption;
			btnQ2.Click += new EventHandler(EvtConfigDevices_Click);
			btnQ3.Text = this.barbtnConfigChl.Caption;
			btnQ3.Click += new EventHandler(EvtConfigChl_Click);
		}

		private void EvtConnect_Click(object sender, EventArgs e)
		{
			DoConnect();
		}

		private void EvtConfigChl_Click(object sender, EventArgs e)
		{
			ShowdlgConfigChl();
		}

		private void EvtConfigDevices_Click(object sender, EventArgs e)
		{
			ShowDlgDevicesConfig();
		}

		private void mID_ToDebug_Click(object sender, ItemClickEventArgs e)
		{
			if (FFrmToDebug == null)
			{
				FFrmToDebug = new UIDebug.FormToDebug();
				FFrmToDebug.OnMyClose += FrmToDebug_Close;
			}
			FFrmToDebug.Show();
		}

		private void FrmToDebug_Close(object sender, EventArgs e)
		{
			FFrmToDebug = null;
		}

		private void ShowdlgConfigChl()
		{
			Config.FormConfigChl TmpFrm = new Config.FormConfigChl();
			// Channel configuration can be edited only while disconnected. Channel names are
			// refreshed only when the dialog reports a change.
			TmpFrm.EnabledEdit = !G_AppGlobal.AfxHostObj.Connected;
			TmpFrm.ShowDialog();
			if (TmpFrm.IsUpdate)
			{
				G_AppGlobal.AfxHostObj.UpdateChlName();
			}
		}

        private void ShowDlgDevicesConfig()
        {
            Config.TDevicesConfigAll TmpDevicesConfigC = new Config.TDevicesConfigAll();
            TmpDevicesConfigC.ShowDlg(G_AppGlobal.AfxHostObj.Connected);
        }

		private void ShowdlgConfigAdv()
		{
			Config.FormConfigAdv TmpFrm = new Config.FormConfigAdv();
			TmpFrm.ShowDialog();
		}
		private void ShowdlgConfigSoftware()
		{
			Config.FormConfigSoftware TmpFrm = new Config.FormConfigSoftware();
			TmpFrm.ShowDialog();
		}

		private void ShowdlgHistory()
		{
			CPub.DataHistory.FormPubHistory TmpFrm = new CPub.DataHistory.FormPubHistory();
			TmpFrm.DataSaveDay = CPubBattery.Config.AfxAppConfig.DataSaveDay;
			TmpFrm.PutPRIRODOR(G_AppGlobal.GetPRIRODOR());
			TmpFrm.VisibleCH = true;
			TmpFrm.PutDateFS(1);
			TmpFrm.ShowDialog();
		}

		private void DoConnect()
		{
			// Shows the wait panel, and DoEvents lets it paint before the blocking connect. The
			// finally block hides it even if connecting throws.
			this.BeginWait();
			try
			{
				Application.DoEvents();
				string TmpHint;
				if (!PutConnect(out TmpHint))
				{
					PublicSys.InfMsg(TmpHint);
				}
				// Runs on both success and failure, so the buttons and timers match the real
				// connection state.
				this.UpdateBtnZT();
			}
			finally
			{
				this.EndWait();
			}
		}

		private bool PutConnect(out string AHint)
		{
			AHint = "";
			bool rBo = false;
			string vHint;
			// Success is judged by the Connected property, not by a return value. On failure,
			// Connect's hint is passed back to the caller.
			G_AppGlobal.AfxHostObj.Connect(out vHint);
			if (!G_AppGlobal.AfxHostObj.Connected)
			{
				AHint = vHint;
				return rBo;
			}
			//-- UpdateChlname
			FFraHost.UpdateChl();
			//-- StartProcess
			if (!G_AppGlobal.AfxHostObj.StartProcess())
			{
				AHint = CommonRs.FrameHostConnFailed;
				return rBo;
			}
			return true;
		}

		private bool DoDisconnect()
		{
			// Stops in order: the host frame's activity first, then the process, then the
			// connection. The method returns true in every case.
			this.FFraHost?.PutStopAll();
			//--
			G_AppGlobal.AfxHostObj.StopProcess();
			G_AppGlobal.AfxHostObj.Disconnect();
			//--
			UpdateBtnZT();
			return true;
		}

		/// <summary>
		/// 更新共有的按钮状态等...
		/// </summary>
		private void UpdateBtnZT()
		{
			bool TmpBo = G_AppGlobal.AfxHostObj.Connected;
			barbtnConnect.Enabled = !TmpBo;
			barbtnDisconnect.Enabled = TmpBo;
			this.FFraHost?.UpdateConnectZT(TmpBo);
			// Both timers run only while connected; tmrRefrash ticks every 1000 ms and tmrDataFile
			// uses the default Timer interval.
			tmrRefrash.Enabled = TmpBo;
			tmrDataFile.Enabled = TmpBo;
		}

		private void tmrRefrash_Tick(object sender, EventArgs e)
		{
			(sender as Timer).Enabled = false;
			try
			{
				FFraHost.DoTimerRefrash();
			}
			finally
			{
				(sender as Timer).Enabled = true;
			}
		}

		private void tmrDataFile_Tick(object sender, EventArgs e)
		{
			(sender as Timer).Enabled = false;
			try
			{
				FFraHost.DoTimerDataFile();
			}
			finally
			{
				(sender as Timer).Enabled = true;
			}
		}

		private void BeginWait()
		{
			Size TmpC = this.ClientSize;
			// Centers the wait panel over the whole form client area, and BringToFront lifts it
			// above pnlWork.
			pnlWait.Left = (TmpC.Width - pnlWait.Width) / 2;
			pnlWait.Top = (TmpC.Height - pnlWait.Height) / 2;
			lblWait.Text = "正在处理，请稍后……";
			pnlWait.Visible = true;
			pnlWait.BringToFront();
		}

		private void EndWait()
		{
			pnlWait.Visible = false;
		}
	}
}
