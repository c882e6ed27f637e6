/*
 * Hosts the main page and one channel page per enabled host channel, and links them to a global
 * host object. PutConnect connects the host, rebuilds the channel pages with UpdateChl and then
 * starts host processing. Incoming messages are routed to the channel page whose DevID matches.
 * While connected, a one-second timer drives each channel's recording and error listener and then
 * refreshes the main page. Free releases the channel pages, the main page and the global objects,
 * in that order.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using N8350.Host;
using DevExpress.Utils;
using CSTX;
using FenveDor;

namespace N8350
{
	public partial class TFrameHost : CPub.TCustomFrameHostV2
	{
		private UIHost.FrameHostPageMain FFraMainPage;
		private TChlPageList FChlList;

		public TFrameHost()
		{
			InitializeComponent();

			EnabledConfigSoftware = true;
			EnabledConfigAdv = true;
			EnabledHistory = true;
			EnabledConfigChl = true;
			EnabledClearError = true;
			EndabledViewMenus = true;

			// G_AppGlobal.LoadObj runs before the channel list and language texts are set up, and
			// is paired with FreeObj as the last step of Free.
			G_AppGlobal.LoadObj();
			FChlList = new TChlPageList();
			G_AppGlobal.Lang.ReadForm(this);

			FFraMainPage = new UIHost.FrameHostPageMain();
			FFraMainPage.Parent = this;
			FFraMainPage.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The channel pages are released first, then the main page, then the global objects last.
		/// </summary>
		public override void Free()
		{
			ClearChl();
			if (FFraMainPage != null)
			{
				FFraMainPage.Free();
			}
			FFraMainPage = null;
			G_AppGlobal.FreeObj();

		}


		public override bool IsConnected
		{
			get
			{
				return G_AppGlobal.AfxHostObj.Connected;
			}
		}

		public override void ReceiveData(TMyWMDataTransfer value)
		{
			DoWMObject(value.Data);
		}

		public override void ShowdlgConfigSoftware()
		{
			Config.FormConfigSoftware lfrm =
				new Config.FormConfigSoftware();
			lfrm.ShowDialog();
		}

		public override void ShowdlgConfigChl()
		{
			Config.FormConfigChl lfrm = new Config.FormConfigChl();
			lfrm.ShowDialog();
			// The host's channel names are refreshed only when the dialog reports a change.
			if (lfrm.IsUpdate)
			{
				G_AppGlobal.AfxHostObj.UpdateChlName();
			}
		}

		public override void ShowDlgConfigDevices()
		{
			Config.TDevicesConfig lobj = new Config.TDevicesConfig();
			lobj.ShowDlg(false);
			lobj.Free();
		}

		public override void ShowdlgConfigAdv()
		{
			Config.FormConfigAdv lfrm = new Config.FormConfigAdv();
			lfrm.ShowDialog();
			if (lfrm.IsUpdate)
			{
			}
		}

		public override void ShowdlgHistory()
		{
			CPub.DataHistory.FormPubHistory lfrm =
				new CPub.DataHistory.FormPubHistory();
			lfrm.DataSaveDay = Config.AfxAppConfig.DataSaveDay;
			lfrm.PutPRIRODOR(@"PRIRODOR.exe");
			lfrm.VisibleCH = true;
			lfrm.PutDateFS(1);
			lfrm.ShowDialog();
		}

		public override void DoClearError()
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				FChlList[i].ClearDevErr();
			}
		}

		public override void UpdateConnectZT(bool AbConnected)
		{
			// While disconnected the frame is hidden and the refresh timer is stopped, so no
			// per-channel timer work runs without a connection.
			Visible = AbConnected;
			if (Visible)
			{
				BringToFront();
			}
			tmrRefrash.Enabled = AbConnected;
		}

		public override string GetVT1Text(int AOP)
		{
			return base.GetVT1TextFromLang(AOP);
		}

		public override bool GetVT1Enabled(int AOP)
		{
			return true;
		}

		public override void DoVT1(int OP)
		{
			// The index is stored and written only when the main page accepts the page, so a
			// rejected OP leaves the previous index in place.
			if (FFraMainPage != null && FFraMainPage.PutViewPage(OP))
			{
				FViewVT1Index = OP;
				WriteVT1Index(OP);
			}
		}

		public override bool PutConnect(out string AHint)
		{
			AHint = "";
			bool lResult = false;
			string lHint;

			G_AppGlobal.AfxHostObj.Connect(out lHint);
			if (!G_AppGlobal.AfxHostObj.Connected)
			{
				AHint = lHint;
				return lResult;
			}
			// Channel pages are rebuilt before StartProcess, so that incoming data can find its
			// page. If StartProcess fails, the method returns false with a language hint, and the
			// host is not disconnected here.
			UpdateChl();
			if (!G_AppGlobal.AfxHostObj.StartProcess())
			{
				AHint = G_AppGlobal.Lang.ReadHint("PutConnect_Error",
					"联机失败,详情见日志");
				return lResult;
			}
			return true;
		}

		public override void PutDisconnect()
		{
			// Tests and recording stop before host processing stops and the host disconnects.
			PutStopAll();
			G_AppGlobal.AfxHostObj.StopProcess();
			G_AppGlobal.AfxHostObj.Disconnect();
		}

		public override void PutStopAll()
		{
			// lOut is true only when TXErrChlON equals 1. It is passed to every channel's
			// StopTest.
			bool lOut = Config.AfxAppConfig.TXErrChlON == 1;
			// 停止测试
			for (int i = 0; i < FChlList.Count; i++)
			{
				FChlList[i].StopTest(lOut);
			}

			// 停止记录
			for (int i = 0; i < FChlList.Count; i++)
			{
				FChlList[i].RecordDAT.Stop();
			}
		}


		private void DoWMObject(object AValue)
		{
			// Only TRXTimeSlice and TWMErrorObj payloads are handled. Other types, and any DevID
			// with no matching channel page, are dropped.
			if (AValue is TRXTimeSlice)
			{
				TRXTimeSlice lobj = AValue as TRXTimeSlice;
				TChlPage lChl = FChlList.FindItem(lobj.DevID);
				if (lChl != null)
				{
					lChl.DoCapData(lobj);
				}
			}
			else if (AValue is TWMErrorObj)
			{
				TWMErrorObj lobj = AValue as TWMErrorObj;
				TChlPage lChl = FChlList.FindItem(lobj.DevID);
				if (lChl != null)
				{
					lChl.DoError(lobj);
				}
			}
		}

		private void ClearChl()
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				FChlList[i].Free();
			}
			FChlList.Clear();
		}

		/// <summary>
		/// Old pages are freed first, then one page is made per enabled host channel. For example,
		/// four host channels with two enabled give two pages, and these replace the main page's
		/// channel set.
		/// </summary>
		public void UpdateChl()
		{
			ClearChl();
			for (int i = 0; i < G_AppGlobal.AfxHostObj.ChlList.Count; i++)
			{
				THostChl lChl = G_AppGlobal.AfxHostObj.ChlList[i];
				if (lChl.Enabled)
				{
					TChlPage lobj = new TChlPage();
					lobj.FHostChl = lChl;
					FChlList.Add(lobj);
				}
			}

			FFraMainPage.ClearChl();
			for (int i = 0; i < FChlList.Count; i++)
			{
				FFraMainPage.AddChl(FChlList[i]);
			}
			FFraMainPage.UpdateChl(false);
		}
		private void tmrRefrash_Tick(object sender, EventArgs e)
		{
			(sender as Timer).Enabled = false;
			// The timer stays off while this pass runs and is turned back on in finally, even if a
			// channel call throws.
			try
			{
				for (int i = 0; i < FChlList.Count; i++)
				{
					FChlList[i].RecordDAT.DoTimer();
					FChlList[i].TXErrObj.Listener();
				}

				if (FFraMainPage != null)
				{
					FFraMainPage.DoRefrash();
				}
			}
			finally
			{
				(sender as Timer).Enabled = true;
			}
		}
	}
}
