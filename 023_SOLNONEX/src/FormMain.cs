/*
 * Hosts one device-specific frame inside a fixed shell window and routes all toolbar, menu,
 * quick-button and window-message input to it. The constructor picks the host and debug frames
 * from TAppPublic.DevLX, then docks them, together with a log frame, into three page panels that
 * the status-bar buttons switch between. On load, BindMainToolBar asks the host which commands
 * exist, shows or hides them and wires their clicks; PutQBtn then copies the resulting captions
 * onto the centred quick buttons. After every connect or disconnect, UpdateBtnZT re-reads the
 * host's connection state to refresh button states and the two view menus. Closing is refused
 * until the host agrees to disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using DevExpress.Utils;
using DevExpress.XtraBars;
using FenveDor;
using SymeRel;
using N3918;
using N6140;
using N6148;
using ALSAVIA;
using N1200;
using N3410;
using N61100;
using N6900;
using N69200;
using N8330;
using N8350;
using N8352;
using IXSATRA;
using NXI3200;
using DevExpress.XtraEditors;
using System.Drawing;

namespace SOLNONEX
{
    public partial class FormMain : XtraForm
    {
        /// <summary>
        /// Device-specific main frame; it stays null when DevLX matches no branch in
        /// CreateFrameHost, and most handlers below dereference it.
        /// </summary>
        private TCustomFrameHostV2 FraHost;
        /// <summary>
        /// Device-specific debug frame, shown only on the third page.
        /// </summary>
        private TCustomFrameDebugV2 FraDebug;
        /// <summary>
        /// Log page; ReceiveData pushes log items into it.
        /// </summary>
        private FrameLog FraLog;

        /// <summary>
        /// 通讯通道菜单
        /// </summary>
        List<BarButtonItem> FVT1_MenusList;
        /// <summary>
        /// 通道菜单
        /// </summary>
        List<BarButtonItem> FVT2_MenusList;
        /// <summary>
        /// 构造
        /// </summary>
        public FormMain()
        {
            // Designer controls must exist before the lists are filled and frames are docked into
            // the panels below.
            InitializeComponent();
            FVT1_MenusList = new List<BarButtonItem>();
            FVT2_MenusList = new List<BarButtonItem>();
            // The AfxNTS objects are loaded before the host is created, and AfxNTS.FreeObj in
            // FormMain_FormClosing releases them.
            AfxNTS.LoadObj();
            AfxNTS.UpDBFile();
            // The log and debug pages start hidden, so the display page is the only one visible
            // until a page button is clicked.
            this.pnlDebug.Visible = false;
            this.pnlLog.Visible = false;
            CreateFrameHost();
            // With no host, the message is shown and the constructor returns early, so FraLog is
            // never created and no frame is docked.
            if (FraHost == null)
            {
                PublicSys.InfMsg("FraHost=null");
                return;
            }
            if (FraHost != null)
            {//显示主入口
                // The language ID is taken from AfxNTS once a host exists, before it is shown.
                TAppPublic.LangID = AfxNTS.GetLangID();
                FraHost.Parent = this.pnlDisplay;
                FraHost.Dock = DockStyle.Fill;
            }
            if (FraDebug != null)
            {
                FraDebug.Parent = this.pnlDebug;
                FraDebug.Dock = DockStyle.Fill;
            }
            // The log frame is created whatever the device type, unlike the host and debug frames.
            this.FraLog = new FrameLog();
            this.FraLog.Parent = this.pnlLog;
            this.FraLog.Dock = DockStyle.Fill;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Fixed start size, centred; a saved maximised state then overrides it.
            Width = 1400;
            Height = 800;
            TCustomDlgFormV2.AfxSetFormShowCenter(this);
            // Reads the flag that FormMain_FormClosing writes under the same section and key; with
            // the default 0 the window opens at normal size.
            if (PublicSys.MyIntToBool(PublicSys.ReadIniInt(this.Name, "WindowState", 0)))
                this.WindowState = FormWindowState.Maximized;

            // Stores this window's handle globally, presumably so other code can post to it the
            // messages WndProc handles.
            PublicSys.G_MainMessageHandle = this.Handle;

            // The third page button, which shows the debug frame, appears only in debug mode.
            this.btnPage3.Visible = G_DebugInfo.DebugMode;
            // Reparenting the quick buttons onto the background picture places them over it;
            // FormMain_Resize keeps them centred.
            this.pnlQBtn.Parent = this.picBak;
            this.pnlWait.Visible = false;
            this.Text = AfxNTS.C_AppTitle;
            string TempStr = AfxNTS.GetVerStr();
            this.Text += " " + TempStr;//...标题

            // Order matters: BindMainToolBar sets the bar captions that PutQBtn copies, and both
            // must run before UpdateBtnZT reads the view menu lists.
            BindMainToolBar();
            PutQBtn();
            UpdateBtnZT();
            //===20220517设置显示语言
            if (!G_DebugInfo.DebugMode)//非调试模式隐藏
            {
                // The language submenu is hidden outside debug mode, though its check items are
                // still synced below.
                barSubItemLang.Visibility = BarItemVisibility.Never;
            }
            // Any language string containing "en" counts as English; everything else is treated as
            // Chinese.
            bool IsEn = AfxNTS.Lang.LanStr.Contains("en");
            UpdateLanBtn(IsEn);
            // Both suffixes start from the same saved title, so when DebugTXRun is set its suffix
            // replaces the debug-mode one instead of adding to it.
            string MyTile = Text;
            if (G_DebugInfo.DebugMode)
            {
                Text = MyTile + " -(调试模式)";
            }
            if (G_DebugInfo.DebugTXRun)
            {
                Text = MyTile + " -(调试模式+模拟通信)";
            }

            // One-shot timer: tmrShowed_Tick only switches it off again.
            tmrShowed.Enabled = true;
        }

        /// <summary>
        /// Keeps the two language check items mutually exclusive.
        /// </summary>
        private void UpdateLanBtn(bool IsEN)
        {
            barbtnLanCheckEN.Checked = IsEN;
            barbtnLanCheckCN.Checked = !IsEN;
        }

        /// <summary>
        /// Closing runs in a fixed order: the host must agree to disconnect, the user must confirm,
        /// then the host disconnects and is freed before the AfxNTS objects.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string strInfo;
            // If the host refuses to disconnect, its reason is shown and the window stays open
            // without asking the user.
            bool V = FraHost.TryDisconnect(out strInfo);
            if (!V)
            {
                PublicSys.InfMsg(strInfo);
                e.Cancel = true;
                return;
            }
            if (!PublicSys.ConfirmMsg(LangNTS.FormMain_FormClosing))
            {//关闭吗？
                e.Cancel = true;
                return;
            }
            FraHost.PutDisconnect();
            // Sets a global flag marking that the application is exiting.
            PublicSys.G_AppExit = true;

            V = WindowState == FormWindowState.Maximized;
            // Saves 1 if maximised, otherwise 0, for FormMain_Load to read on the next start.
            PublicSys.WriteIniInt(this.Name, "WindowState", PublicSys.MyBoolToInt(V));

            if (FraHost != null)
                FraHost.Free();

            AfxNTS.FreeObj();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Centres the quick-button panel in the display panel's client area; for example, a
            // 1000-pixel client width and a 400-pixel panel give Left = 300.
            Size V = this.pnlDisplay.ClientSize;
            this.pnlQBtn.Left = (V.Width - this.pnlQBtn.Width) / 2;
            this.pnlQBtn.Top = (V.Height - this.pnlQBtn.Height) / 2;
        }

        /// <summary>
        /// Only the first matching branch runs, so device codes claimed by two properties go to the
        /// earlier one; with no match both frames stay null.
        /// </summary>
        private void CreateFrameHost()
        {
            if (IsN3918)
            {
                FraHost = new N3918.TFrameHost();
                FraDebug = new N3918.TFrameDebug();
            }
            else if (IsN6140 || IsN8091)
            {
                FraHost = new N6140.TFrameHost();
                FraDebug = new N6140.TFrameDebug();
            }
            else if (IsN6148)
            {
                FraHost = new N6148.TFrameHost();
                FraDebug = new N6148.TFrameDebug();
            }
            else if (IsALSAVIA)
            {
                FraHost = new ALSAVIA.TFrameHost();
                FraDebug = new ALSAVIA.TFrameDebug();
            }
            else if (IsN1200)
            {
                FraHost = new N1200.TFrameHost();
                FraDebug = new N1200.TFrameDebug();
            }
            else if (IsN3410)
            {
                FraHost = new N3410.TFrameHost();
                FraDebug = new N3410.TFrameDebug();
            }
            else if (IsN61100)
            {
                FraHost = new N61100.TFrameHost();
                FraDebug = new N61100.TFrameDebug();
            }
            else if (IsN6900)
            {
                FraHost = new N6900.TFrameHost();
                FraDebug = new N6900.TFrameDebug();
            }
            else if (IsN69200)
            {
                FraHost = new N69200.TFrameHost();
                FraDebug = new N69200.TFrameDebug();
            }
            else if (IsN69100)
            {
                // Code 69100 reuses the N69200 frames instead of having its own.
                FraHost = new N69200.TFrameHost();
                FraDebug = new N69200.TFrameDebug();
            }
            else if (IsN8330)
            {
                FraHost = new N8330.TFrameHost();
                FraDebug = new N8330.TFrameDebug();
            }
            else if (IsN8350)
            {
                FraHost = new N8350.TFrameHost();
                FraDebug = new N8350.TFrameDebug();
            }
            else if (IsN8352)
            {
                FraHost = new N8352.TFrameHost();
                FraDebug = new N8352.TFrameDebug();
            }
            else if (IsIXSATRA)
            {
                FraHost = new IXSATRA.TFrameHost();
                FraDebug = new IXSATRA.TFrameDebug();
            }
            else if (IsNXI3200)
            {
                FraHost = new NXI3200.TFrameHost();
                FraDebug = new NXI3200.TFrameDebug();
            }
        }

        public bool IsN3918
        {
            get { return TAppPublic.DevLX == 3918; }
        }
        public bool IsN8330
        {
            get { return TAppPublic.DevLX == 8330; }
        }
        public bool IsN8350
        {
            get { return TAppPublic.DevLX == 8350; }
        }
        public bool IsN8352
        {
            // Six device codes are routed to the N8352 frames.
            get { return TAppPublic.DevLX == 8352 || TAppPublic.DevLX == 8342 || TAppPublic.DevLX == 8361 || TAppPublic.DevLX == 83580|| TAppPublic.DevLX == 83586 || TAppPublic.DevLX == 83524; }
        }
        /// <summary>
        /// Several device codes map to the IXSATRA module.
        /// </summary>
        public bool IsIXSATRA
        {
            get { return TAppPublic.DevLX == 83624 || TAppPublic.DevLX == 8336 || TAppPublic.DevLX == 23010 || TAppPublic.DevLX == 23020; }
        }
        public bool IsN6148
        {
            get { return TAppPublic.DevLX == 6148; }
        }
        public bool IsN6140
        {
            get { return TAppPublic.DevLX == 6140; }
        }
        public bool IsN8091
        {
            get { return TAppPublic.DevLX == 8091; }
        }
        public bool IsALSAVIA
        {
            get { return TAppPublic.DevLX == 6112; }
        }
        public bool IsN61100
        {
            get { return TAppPublic.DevLX == 61100 || TAppPublic.DevLX == 62100; }
        }
        public bool IsN6900
        {
            get { return TAppPublic.DevLX == 6900; }
        }
        public bool IsN69200
        {
            get { return TAppPublic.DevLX == 69200; }
        }
        public bool IsN69100
        {
            get { return TAppPublic.DevLX == 69100; }
        }
        public bool IsN1200
        {
            get { return TAppPublic.DevLX == 1200; }
        }
        public bool IsN3410
        {
            get { return TAppPublic.DevLX == 3410; }
        }
        public bool IsNXI3200
        {
            // Unlike the others, this match also needs TAppPublic.IsNXI; code 3200 without it
            // matches no branch.
            get { return TAppPublic.DevLX == 3200 && TAppPublic.IsNXI; }
        }

        protected override void WndProc(ref Message m)
        {
            // For this one message number, WParam is handed to TMyWMTransferDataHelper to fetch
            // the transferred object; every message, handled or not, still reaches the base
            // WndProc.
            if (m.Msg == 3025)
            {
                ReceiveData(FenveDor.TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()));
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Log items are shown in the log frame and still forwarded; every value, log item or not,
        /// goes on to the host.
        /// </summary>
        private void ReceiveData(TMyWMDataTransfer value)
        {
            if (value.Data is TWXLogItem)
            {
                TWXLogItem tmpLgItem = (TWXLogItem)value.Data;
                FraLog.PutShowLog(tmpLgItem, false);
            }
            FraHost.ReceiveData(value);
        }

        private void BindMainToolBar()
        {
            // Without a host the toolbar keeps its designer settings and no click handlers are
            // attached.
            if (FraHost == null) return;

            // The serial-port device commands exist in both the toolbar and the main menu, and
            // both copies follow this one flag.
            bool b = FraHost.EnabledConfigDevicesCOM;

            this.barbtnConfigDevices_COM.Visibility = TAppDevExpress.DevBoolToVisible(b);
            this.barbtnConfigDevices_COM2.Visibility = TAppDevExpress.DevBoolToVisible(b);

            // Only when serial config is offered are the device captions split into LAN and COM
            // variants; otherwise they keep their resource text.
            if (b)
            {
                barbtnConfigDevices.Caption = LangNTS.btnQConfigDevices_LAN;
                barbtnConfigDevices2.Caption = LangNTS.btnQConfigDevices_LAN;
                barbtnConfigDevices_COM.Caption = LangNTS.btnQConfigDevices_COM;
                barbtnConfigDevices_COM2.Caption = LangNTS.btnQConfigDevices_COM;
            }
            this.barbtnConfigSoftware.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EnabledConfigSoftware);
            this.barbtnConfigChl.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EnabledConfigChl);
            this.barbtnHistory.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EnabledHistory);
            this.barbtnConfigAdv.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EnabledConfigAdv);
            // Handlers are added with +=, so this method must run once; a second call would make
            // every click act twice.
            this.barbtnConnect.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnDisconnect.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigChl.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigSoftware.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigDevices.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigDevices2.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigDevices_COM.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigDevices_COM2.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnHistory.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnConfigAdv.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnShowInExplorer.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnAbout.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnExit.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnBClearError.ItemClick += new ItemClickEventHandler(barbtn_DIY_ItemClick);
            this.barbtnViewMenus.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EndabledViewMenus);
            // Each list position becomes the item's Tag, which barbtnViewVT_ItemClick passes to
            // the host as the view index.
            this.FVT1_MenusList.Clear();
            this.FVT1_MenusList.Add(barbtnVT1);
            this.FVT1_MenusList.Add(barbtnVT2);
            for (int i = 0; i < this.FVT1_MenusList.Count; i++)
            {
                this.FVT1_MenusList[i].Tag = i;
                // Check style and group are set here for every item, whatever the designer gave
                // them; group 100 makes VT1 items a radio group and group 200 does the same for
                // VT2.
                this.FVT1_MenusList[i].ButtonStyle = BarButtonStyle.Check;
                this.FVT1_MenusList[i].GroupIndex = 100;
                this.FVT1_MenusList[i].ItemClick += new ItemClickEventHandler(barbtnViewVT_ItemClick);
            }
            this.FVT2_MenusList.Clear();
            this.FVT2_MenusList.Add(barbtnVT2_1);
            this.FVT2_MenusList.Add(barbtnVT2_2);
            this.FVT2_MenusList.Add(barbtnVT2_3);
            this.FVT2_MenusList.Add(barbtnVT2_4);
            for (int i = 0; i < this.FVT2_MenusList.Count; i++)
            {
                this.FVT2_MenusList[i].Tag = i;
                this.FVT2_MenusList[i].ButtonStyle = BarButtonStyle.Check;
                this.FVT2_MenusList[i].GroupIndex = 200;
                this.FVT2_MenusList[i].ItemClick += new ItemClickEventHandler(barbtnViewVT_ItemClick);
            }
        }
        //处理工具栏动态创建的按钮
        private void barbtn_DIY_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Items are matched by reference, so several bar items, such as the toolbar and menu
            // copies of a command, can share one branch.
            BarItem V = e.Item;
            if (V == barbtnConnect)
            {
                PutConnect();
            }
            else if (V == barbtnDisconnect)
            {
                PutDisconnect();
            }
            else if (V == barbtnConfigChl)
            {
                if (FraHost != null)
                    FraHost.ShowdlgConfigChl();
            }
            else if (V == this.barbtnConfigSoftware)
            {
                if (FraHost != null)
                    FraHost.ShowdlgConfigSoftware();
            }
            else if (V == this.barbtnConfigDevices || V == this.barbtnConfigDevices2)
            {
                if (FraHost != null)
                    FraHost.ShowDlgConfigDevices();
            }
            else if (V == this.barbtnConfigDevices_COM || V == this.barbtnConfigDevices_COM2)
            {
                if (FraHost != null)
                    FraHost.ShowDlgConfigDevicesCOM();
            }
            else if (V == this.barbtnHistory)
            {
                if (FraHost != null)
                    FraHost.ShowdlgHistory();
            }
            else if (V == this.barbtnConfigAdv)
            {
                if (FraHost != null)
                    FraHost.ShowdlgConfigAdv();
            }
            else if (V == this.barbtnShowInExplorer)
            {
                // Opens the application folder through PublicSys.
                PublicSys.LauncherAppDir();
            }
            else if (V == this.barbtnAbout)
            {
                AfxNTS.AfxShowDlgAbout();
            }
            else if (V == this.barbtnExit)
            {
                // Goes through FormMain_FormClosing, so the disconnect check and confirmation
                // still apply.
                this.Close();
            }
            else if (V == this.barbtnBClearError)
            {
                FraHost.DoClearError();
            }
        }

        private void barbtnViewVT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The group index chooses which host view method gets the Tag index: 100 calls DoVT1,
            // 200 calls DoVT2, any other group does nothing.
            BarButtonItem V = e.Item as BarButtonItem;
            try
            {
                // Any exception here, including a null V when the item is not a BarButtonItem or a
                // Tag that won't convert, is swallowed and the click is ignored.
                int index = Convert.ToInt32(V.Tag);
                if (V.GroupIndex == 100)
                {
                    FraHost.DoVT1(index);
                }
                else if (V.GroupIndex == 200)
                {
                    FraHost.DoVT2(index);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shared by all three page buttons; Tag "0" shows the display page, "1" the log, "2" the
        /// debug frame. A Tag outside 0–2 throws when indexing the array.
        /// </summary>
        private void btnPage1_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt32(((Control)sender).Tag);

            // Exactly one flag is set, so exactly one page is visible and filled.
            bool[] ARR = new bool[3];
            ARR[index] = true;
            this.pnlDisplay.Visible = ARR[0];
            this.pnlLog.Visible = ARR[1];
            this.pnlDebug.Visible = ARR[2];

            if (ARR[0])
                this.pnlDisplay.Dock = DockStyle.Fill;
            if (ARR[1])
                this.pnlLog.Dock = DockStyle.Fill;
            if (ARR[2])
                this.pnlDebug.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Captions are copied from the bar items, so this must follow BindMainToolBar to pick up
        /// the LAN and COM captions.
        /// </summary>
        private void PutQBtn()
        {
            this.btnQConfigChl.Visible = FraHost.EnabledConfigChl;
            this.btnQConnect.Text = barbtnConnect.Caption;
            // Quick buttons call the same host methods as their toolbar counterparts.
            this.btnQConnect.Click += new EventHandler(EvtConnect_Click);
            this.btnQConfigDevices.Text = barbtnConfigDevices.Caption;
            this.btnQConfigDevices.Click += new EventHandler(EvtConfigDevices_Click);
            this.btnQConfigDevices_COM.Visible = FraHost.EnabledConfigDevicesCOM;
            this.btnQConfigDevices_COM.Text = barbtnConfigDevices_COM.Caption;
            this.btnQConfigDevices_COM.Click += new EventHandler(EvtConfigDevices_COM_Click);
            this.btnQConfigChl.Text = barbtnConfigChl.Caption;
            this.btnQConfigChl.Click += new EventHandler(EvtConfigChl_Click);
        }

        private void EvtConnect_Click(object sender, EventArgs e)
        {
            PutConnect();
        }

        private void EvtConfigChl_Click(object sender, EventArgs e)
        {
            FraHost.ShowdlgConfigChl();
        }

        private void EvtConfigDevices_Click(object sender, EventArgs e)
        {
            FraHost.ShowDlgConfigDevices();
        }

        private void EvtConfigDevices_COM_Click(object sender, EventArgs e)
        {
            FraHost.ShowDlgConfigDevicesCOM();
        }

        /// <summary>
        /// A failed connect, whether reported by the host or thrown, leaves V false; the finally
        /// block then hides the wait panel, resets the host with PutDisconnect and refreshes the
        /// buttons, and any exception propagates after that.
        /// </summary>
        private void PutConnect()
        {
            string strInfo = "";
            bool V = false;
            BeginWait();
            try
            {
                // Lets the wait panel paint before the connect call holds the UI thread.
                Application.DoEvents();
                V = FraHost.PutConnect(out strInfo);
                if (!V)
                {
                    _ShowHint(strInfo);
                }
            }
            finally
            {
                EndWait();
                if (!V)
                {
                    FraHost.PutDisconnect();
                }
                UpdateBtnZT();
            }
        }

        /// <summary>
        /// An empty message is not shown.
        /// </summary>
        private void _ShowHint(string AMsg)
        {
            if (AMsg != "")
            {
                PublicSys.InfMsg(AMsg);
            }
        }

        /// <summary>
        /// Covers the quick-button area with the wait panel at the same location and size, at font
        /// size 12.
        /// </summary>
        private void BeginWait()
        {
            this.pnlWait.Location = pnlQBtn.Location;
            this.pnlWait.Size = pnlQBtn.Size;
            lblWait.Font = new Font(lblWait.Font.Name, 12);
            lblWait.Text = LangNTS.FormBeginWait;
            this.pnlWait.Visible = true;
            this.pnlWait.BringToFront();
        }

        private void EndWait()
        {
            this.pnlWait.Visible = false;
        }

        /// <summary>
        /// Unlike PutConnect, a refused disconnect returns before UpdateBtnZT, so the buttons keep
        /// their connected state.
        /// </summary>
        private void PutDisconnect()
        {
            string strInfo;
            if (!FraHost.TryDisconnect(out strInfo))
            {
                PublicSys.InfMsg(strInfo);
                return;
            }
            FraHost.PutDisconnect();
            UpdateBtnZT();
        }

        /// <summary>
        /// Called after every connect and disconnect attempt and once on load; all button and view
        /// menu state is derived from FraHost.IsConnected.
        /// </summary>
        private void UpdateBtnZT()
        {
            bool value = FraHost.IsConnected;
            this.barbtnConnect.Enabled = !value;
            this.barbtnDisconnect.Enabled = value;
            //清除故障
            bool bShowClearError = value && FraHost.EnabledClearError;
            this.barbtnBClearError.Visibility = TAppDevExpress.DevBoolToVisible(bShowClearError);
            // While connected, each view item's caption and enabled state come from the host, and
            // disabled items are hidden as well.
            if (value)
            {
                for (int i = 0; i < FVT1_MenusList.Count; i++)
                {
                    this.FVT1_MenusList[i].Caption = FraHost.GetVT1Text(i);
                    this.FVT1_MenusList[i].Enabled = FraHost.GetVT1Enabled(i);
                    this.FVT1_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(this.FVT1_MenusList[i].Enabled);
                }
                for (int i = 0; i < FVT2_MenusList.Count; i++)
                {
                    this.FVT2_MenusList[i].Caption = FraHost.GetVT2Text(i);
                    this.FVT2_MenusList[i].Enabled = FraHost.GetVT2Enabled(i);
                    this.FVT2_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(this.FVT2_MenusList[i].Enabled);
                }
            }
            else
            {
                // While disconnected, every view item is hidden, leaving captions and enabled
                // state as they were.
                for (int i = 0; i < FVT1_MenusList.Count; i++)
                {
                    this.FVT1_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(false);
                }
                for (int i = 0; i < FVT2_MenusList.Count; i++)
                {
                    this.FVT2_MenusList[i].Visibility = TAppDevExpress.DevBoolToVisible(false);
                }
            }

            // The host is told the new state before the saved view selection is replayed below.
            FraHost.UpdateConnectZT(value);
            if (value)
            {
                this.barbtnViewMenus.Visibility = TAppDevExpress.DevBoolToVisible(FraHost.EndabledViewMenus);
                // PerformClick runs barbtnViewVT_ItemClick, so the host's stored view index is
                // reapplied through DoVT1 or DoVT2; indexes past the list end or on disabled items
                // are skipped.
                int index = FraHost.ReadVT1Index();
                if (index < FVT1_MenusList.Count && this.FVT1_MenusList[index].Enabled)
                {
                    this.FVT1_MenusList[index].PerformClick();
                }
                index = FraHost.ReadVT2Index();
                if (index < FVT2_MenusList.Count && this.FVT2_MenusList[index].Enabled)
                {
                    this.FVT2_MenusList[index].PerformClick();
                }
            }
            if (!value)
                Invalidate();//显示图片
        }

        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            // Disabling on the first tick makes the timer fire only once per enable.
            Timer T = sender as Timer;
            T.Enabled = false;
        }

        private void barbtnLanCheckEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateLanBtn(true);
            // The choice is saved through AfxNTS.Lang but applied only after a restart, as the
            // message says.
            AfxNTS.Lang.ToEn();
            AfxNTS.Lang.SaveChange();
            MessageBox.Show("It takes effect after restarting the software.");
        }

        private void barbtnLanCheckCN_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateLanBtn(false);
            // Same as the English handler, switching to Chinese.
            AfxNTS.Lang.ToChZh();
            AfxNTS.Lang.SaveChange();
            MessageBox.Show("重启软件后生效！");
        }
    }
}
