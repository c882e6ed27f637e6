namespace N9000
{
	partial class FrameMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMain));
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barMainTools = new DevExpress.XtraBars.Bar();
			this.barbtnConnect = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnDisconnect = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnConfigChl = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnConfigSoftware = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnBClearError = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnHistory = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnViewMenus = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barbtnToDebug = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barMainMenus = new DevExpress.XtraBars.Bar();
			this.barbtnMainMenus = new DevExpress.XtraBars.BarLargeButtonItem();
			this.pmMainMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barbtnConfigDevices = new DevExpress.XtraBars.BarButtonItem();
			this.barbtnConfigAdv = new DevExpress.XtraBars.BarButtonItem();
			this.barbtnShowInExplorer = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemLang = new DevExpress.XtraBars.BarSubItem();
			this.barbtnLanCheckCN = new DevExpress.XtraBars.BarCheckItem();
			this.barbtnLanCheckEN = new DevExpress.XtraBars.BarCheckItem();
			this.barbtnAbout = new DevExpress.XtraBars.BarButtonItem();
			this.barbtnExit = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
			this.ilTool32 = new DevExpress.Utils.ImageCollection(this.components);
			this.pnlWork = new System.Windows.Forms.Panel();
			this.pnlDisplay = new DevExpress.XtraEditors.PanelControl();
			this.pnlWait = new DevExpress.XtraEditors.PanelControl();
			this.lblWait = new DevExpress.XtraEditors.LabelControl();
			this.pnlQBtn = new System.Windows.Forms.Panel();
			this.btnQ2 = new DevExpress.XtraEditors.SimpleButton();
			this.btnQ3 = new DevExpress.XtraEditors.SimpleButton();
			this.btnQ1 = new DevExpress.XtraEditors.SimpleButton();
			this.picBak = new System.Windows.Forms.PictureBox();
			this.pnlDebug = new System.Windows.Forms.Panel();
			this.pnlLog = new System.Windows.Forms.Panel();
			this.pnlMainToolbar = new System.Windows.Forms.Panel();
			this.pnlMainTools = new System.Windows.Forms.Panel();
			this.pnlMainMenus = new System.Windows.Forms.Panel();
			this.pnlStatusBar = new System.Windows.Forms.Panel();
			this.pnlBtnPages = new System.Windows.Forms.Panel();
			this.btnPage3 = new DevExpress.XtraEditors.SimpleButton();
			this.btnPage2 = new DevExpress.XtraEditors.SimpleButton();
			this.btnPage1 = new DevExpress.XtraEditors.SimpleButton();
			this.pnlstaInfo = new System.Windows.Forms.Panel();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.tmrShowed = new System.Windows.Forms.Timer(this.components);
			this.tmrRefrash = new System.Windows.Forms.Timer(this.components);
			this.tmrDataFile = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMainMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilTool32)).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDisplay)).BeginInit();
			this.pnlDisplay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
			this.pnlWait.SuspendLayout();
			this.pnlQBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBak)).BeginInit();
			this.pnlMainToolbar.SuspendLayout();
			this.pnlMainTools.SuspendLayout();
			this.pnlMainMenus.SuspendLayout();
			this.pnlStatusBar.SuspendLayout();
			this.pnlBtnPages.SuspendLayout();
			this.SuspendLayout();
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1153, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 823);
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barMainTools,
			this.barMainMenus});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
			this.barManager1.Form = this;
			this.barManager1.Images = this.ilTool16;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barbtnConnect,
			this.barbtnDisconnect,
			this.barbtnMainMenus,
			this.barbtnAbout,
			this.barbtnExit,
			this.barbtnShowInExplorer,
			this.barbtnConfigChl,
			this.barbtnConfigSoftware,
			this.barbtnHistory,
			this.barbtnConfigAdv,
			this.barbtnConfigDevices,
			this.barbtnViewMenus,
			this.barbtnBClearError,
			this.barSubItemLang,
			this.barbtnLanCheckCN,
			this.barbtnLanCheckEN,
			this.barbtnToDebug});
			this.barManager1.LargeImages = this.ilTool32;
			this.barManager1.MaxItemId = 95;
			// 
			// barMainTools
			// 
			this.barMainTools.BarName = "Tools";
			this.barMainTools.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.barMainTools.DockCol = 0;
			this.barMainTools.DockRow = 0;
			this.barMainTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barMainTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConnect, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnDisconnect),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnConfigChl, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnConfigSoftware, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnBClearError, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnHistory, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnViewMenus, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnToDebug)});
			this.barMainTools.OptionsBar.AllowQuickCustomization = false;
			this.barMainTools.OptionsBar.DrawBorder = false;
			this.barMainTools.OptionsBar.DrawDragBorder = false;
			this.barMainTools.OptionsBar.UseWholeRow = true;
			this.barMainTools.StandaloneBarDockControl = this.standaloneBarDockControl2;
			this.barMainTools.Text = "MainTools";
			// 
			// barbtnConnect
			// 
			this.barbtnConnect.Caption = "联机";
			this.barbtnConnect.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnConnect.Id = 2;
			this.barbtnConnect.ImageOptions.LargeImageIndex = 2;
			this.barbtnConnect.Name = "barbtnConnect";
			// 
			// barbtnDisconnect
			// 
			this.barbtnDisconnect.Caption = "断开";
			this.barbtnDisconnect.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnDisconnect.Id = 3;
			this.barbtnDisconnect.ImageOptions.LargeImageIndex = 3;
			this.barbtnDisconnect.Name = "barbtnDisconnect";
			// 
			// barbtnConfigChl
			// 
			this.barbtnConfigChl.Caption = "通道配置";
			this.barbtnConfigChl.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnConfigChl.Id = 49;
			this.barbtnConfigChl.ImageOptions.LargeImageIndex = 4;
			this.barbtnConfigChl.Name = "barbtnConfigChl";
			// 
			// barbtnConfigSoftware
			// 
			this.barbtnConfigSoftware.Caption = "系统配置";
			this.barbtnConfigSoftware.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnConfigSoftware.Id = 50;
			this.barbtnConfigSoftware.ImageOptions.LargeImageIndex = 5;
			this.barbtnConfigSoftware.Name = "barbtnConfigSoftware";
			// 
			// barbtnBClearError
			// 
			this.barbtnBClearError.Caption = "清除故障";
			this.barbtnBClearError.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnBClearError.Id = 63;
			this.barbtnBClearError.ImageOptions.LargeImageIndex = 14;
			this.barbtnBClearError.Name = "barbtnBClearError";
			// 
			// barbtnHistory
			// 
			this.barbtnHistory.Caption = "历史数据";
			this.barbtnHistory.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnHistory.Id = 51;
			this.barbtnHistory.ImageOptions.LargeImageIndex = 6;
			this.barbtnHistory.Name = "barbtnHistory";
			// 
			// barbtnViewMenus
			// 
			this.barbtnViewMenus.ActAsDropDown = true;
			this.barbtnViewMenus.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barbtnViewMenus.Caption = "视图";
			this.barbtnViewMenus.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnViewMenus.Id = 57;
			this.barbtnViewMenus.ImageOptions.LargeImageIndex = 7;
			this.barbtnViewMenus.Name = "barbtnViewMenus";
			// 
			// barbtnToDebug
			// 
			this.barbtnToDebug.Caption = "调试";
			this.barbtnToDebug.Id = 94;
			this.barbtnToDebug.Name = "barbtnToDebug";
			// 
			// standaloneBarDockControl2
			// 
			this.standaloneBarDockControl2.CausesValidation = false;
			this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl2.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl2.Manager = this.barManager1;
			this.standaloneBarDockControl2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
			this.standaloneBarDockControl2.Size = new System.Drawing.Size(1033, 44);
			this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
			// 
			// barMainMenus
			// 
			this.barMainMenus.BarName = "MainMenus";
			this.barMainMenus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.barMainMenus.DockCol = 0;
			this.barMainMenus.DockRow = 0;
			this.barMainMenus.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barMainMenus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnMainMenus)});
			this.barMainMenus.OptionsBar.AllowQuickCustomization = false;
			this.barMainMenus.OptionsBar.DrawBorder = false;
			this.barMainMenus.OptionsBar.DrawDragBorder = false;
			this.barMainMenus.OptionsBar.UseWholeRow = true;
			this.barMainMenus.StandaloneBarDockControl = this.standaloneBarDockControl1;
			this.barMainMenus.Text = "MainMenus";
			// 
			// barbtnMainMenus
			// 
			this.barbtnMainMenus.ActAsDropDown = true;
			this.barbtnMainMenus.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barbtnMainMenus.Caption = "主菜单";
			this.barbtnMainMenus.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
			this.barbtnMainMenus.DropDownControl = this.pmMainMenu;
			this.barbtnMainMenus.Id = 6;
			this.barbtnMainMenus.ImageOptions.LargeImageIndex = 0;
			this.barbtnMainMenus.Name = "barbtnMainMenus";
			this.barbtnMainMenus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// pmMainMenu
			// 
			this.pmMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConfigDevices, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConfigAdv),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnShowInExplorer),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLang, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnAbout),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnExit, true)});
			this.pmMainMenu.Manager = this.barManager1;
			this.pmMainMenu.Name = "pmMainMenu";
			// 
			// barbtnConfigDevices
			// 
			this.barbtnConfigDevices.Caption = "硬件配置";
			this.barbtnConfigDevices.Id = 53;
			this.barbtnConfigDevices.Name = "barbtnConfigDevices";
			// 
			// barbtnConfigAdv
			// 
			this.barbtnConfigAdv.Caption = "高级配置";
			this.barbtnConfigAdv.Id = 52;
			this.barbtnConfigAdv.Name = "barbtnConfigAdv";
			// 
			// barbtnShowInExplorer
			// 
			this.barbtnShowInExplorer.Caption = "打开软件目录";
			this.barbtnShowInExplorer.Id = 21;
			this.barbtnShowInExplorer.Name = "barbtnShowInExplorer";
			// 
			// barSubItemLang
			// 
			this.barSubItemLang.Caption = "语言";
			this.barSubItemLang.Id = 75;
			this.barSubItemLang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnLanCheckCN),
			new DevExpress.XtraBars.LinkPersistInfo(this.barbtnLanCheckEN)});
			this.barSubItemLang.Name = "barSubItemLang";
			// 
			// barbtnLanCheckCN
			// 
			this.barbtnLanCheckCN.Caption = "中文(简体)";
			this.barbtnLanCheckCN.Id = 79;
			this.barbtnLanCheckCN.Name = "barbtnLanCheckCN";
			// 
			// barbtnLanCheckEN
			// 
			this.barbtnLanCheckEN.Caption = "英语";
			this.barbtnLanCheckEN.Id = 80;
			this.barbtnLanCheckEN.Name = "barbtnLanCheckEN";
			// 
			// barbtnAbout
			// 
			this.barbtnAbout.Caption = "关于";
			this.barbtnAbout.Id = 18;
			this.barbtnAbout.Name = "barbtnAbout";
			// 
			// barbtnExit
			// 
			this.barbtnExit.Caption = "退出";
			this.barbtnExit.Id = 19;
			this.barbtnExit.Name = "barbtnExit";
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.CausesValidation = false;
			this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl1.Manager = this.barManager1;
			this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new System.Drawing.Size(120, 44);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.barDockControlTop.Size = new System.Drawing.Size(1153, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 823);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.barDockControlBottom.Size = new System.Drawing.Size(1153, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 823);
			// 
			// ilTool16
			// 
			this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
			// 
			// ilTool32
			// 
			this.ilTool32.ImageSize = new System.Drawing.Size(32, 32);
			this.ilTool32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool32.ImageStream")));
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.pnlDisplay);
			this.pnlWork.Controls.Add(this.pnlDebug);
			this.pnlWork.Controls.Add(this.pnlLog);
			this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWork.Location = new System.Drawing.Point(0, 44);
			this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlWork.Name = "pnlWork";
			this.pnlWork.Size = new System.Drawing.Size(1153, 755);
			this.pnlWork.TabIndex = 23;
			// 
			// pnlDisplay
			// 
			this.pnlDisplay.Controls.Add(this.pnlQBtn);
			this.pnlDisplay.Controls.Add(this.picBak);
			this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDisplay.Location = new System.Drawing.Point(0, 0);
			this.pnlDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlDisplay.Name = "pnlDisplay";
			this.pnlDisplay.Size = new System.Drawing.Size(1153, 755);
			this.pnlDisplay.TabIndex = 3;
			// 
			// pnlWait
			// 
			this.pnlWait.Controls.Add(this.lblWait);
			this.pnlWait.Location = new System.Drawing.Point(12, 98);
			this.pnlWait.Name = "pnlWait";
			this.pnlWait.Size = new System.Drawing.Size(435, 373);
			this.pnlWait.TabIndex = 20;
			// 
			// lblWait
			// 
			this.lblWait.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblWait.Appearance.Options.UseFont = true;
			this.lblWait.Appearance.Options.UseTextOptions = true;
			this.lblWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblWait.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWait.Location = new System.Drawing.Point(2, 2);
			this.lblWait.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(431, 369);
			this.lblWait.TabIndex = 0;
			this.lblWait.Text = "正在连接,请稍后...";
			// 
			// pnlQBtn
			// 
			this.pnlQBtn.BackColor = System.Drawing.Color.Transparent;
			this.pnlQBtn.Controls.Add(this.btnQ2);
			this.pnlQBtn.Controls.Add(this.btnQ3);
			this.pnlQBtn.Controls.Add(this.btnQ1);
			this.pnlQBtn.Location = new System.Drawing.Point(276, 92);
			this.pnlQBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlQBtn.Name = "pnlQBtn";
			this.pnlQBtn.Size = new System.Drawing.Size(505, 412);
			this.pnlQBtn.TabIndex = 2;
			// 
			// btnQ2
			// 
			this.btnQ2.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnQ2.ImageOptions.ImageIndex = 8;
			this.btnQ2.ImageOptions.ImageList = this.ilTool32;
			this.btnQ2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.btnQ2.Location = new System.Drawing.Point(188, 156);
			this.btnQ2.Name = "btnQ2";
			this.btnQ2.Size = new System.Drawing.Size(150, 65);
			this.btnQ2.TabIndex = 7;
			this.btnQ2.Text = "QBtn";
			// 
			// btnQ3
			// 
			this.btnQ3.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnQ3.ImageOptions.ImageIndex = 4;
			this.btnQ3.ImageOptions.ImageList = this.ilTool32;
			this.btnQ3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.btnQ3.Location = new System.Drawing.Point(188, 237);
			this.btnQ3.Name = "btnQ3";
			this.btnQ3.Size = new System.Drawing.Size(150, 65);
			this.btnQ3.TabIndex = 6;
			this.btnQ3.Text = "QBtn";
			// 
			// btnQ1
			// 
			this.btnQ1.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnQ1.ImageOptions.ImageIndex = 2;
			this.btnQ1.ImageOptions.ImageList = this.ilTool32;
			this.btnQ1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.btnQ1.Location = new System.Drawing.Point(188, 74);
			this.btnQ1.Name = "btnQ1";
			this.btnQ1.Size = new System.Drawing.Size(150, 65);
			this.btnQ1.TabIndex = 5;
			this.btnQ1.Text = "QBtn";
			// 
			// picBak
			// 
			this.picBak.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picBak.Image = ((System.Drawing.Image)(resources.GetObject("picBak.Image")));
			this.picBak.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picBak.Location = new System.Drawing.Point(2, 2);
			this.picBak.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.picBak.Name = "picBak";
			this.picBak.Size = new System.Drawing.Size(1149, 751);
			this.picBak.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBak.TabIndex = 0;
			this.picBak.TabStop = false;
			// 
			// pnlDebug
			// 
			this.pnlDebug.Location = new System.Drawing.Point(833, 52);
			this.pnlDebug.Name = "pnlDebug";
			this.pnlDebug.Size = new System.Drawing.Size(200, 100);
			this.pnlDebug.TabIndex = 20;
			// 
			// pnlLog
			// 
			this.pnlLog.Location = new System.Drawing.Point(833, 166);
			this.pnlLog.Name = "pnlLog";
			this.pnlLog.Size = new System.Drawing.Size(200, 100);
			this.pnlLog.TabIndex = 21;
			// 
			// pnlMainToolbar
			// 
			this.pnlMainToolbar.Controls.Add(this.pnlMainTools);
			this.pnlMainToolbar.Controls.Add(this.pnlMainMenus);
			this.pnlMainToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMainToolbar.Location = new System.Drawing.Point(0, 0);
			this.pnlMainToolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlMainToolbar.Name = "pnlMainToolbar";
			this.pnlMainToolbar.Size = new System.Drawing.Size(1153, 44);
			this.pnlMainToolbar.TabIndex = 24;
			// 
			// pnlMainTools
			// 
			this.pnlMainTools.Controls.Add(this.standaloneBarDockControl2);
			this.pnlMainTools.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainTools.Location = new System.Drawing.Point(0, 0);
			this.pnlMainTools.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlMainTools.Name = "pnlMainTools";
			this.pnlMainTools.Size = new System.Drawing.Size(1033, 44);
			this.pnlMainTools.TabIndex = 0;
			// 
			// pnlMainMenus
			// 
			this.pnlMainMenus.Controls.Add(this.standaloneBarDockControl1);
			this.pnlMainMenus.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlMainMenus.Location = new System.Drawing.Point(1033, 0);
			this.pnlMainMenus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlMainMenus.Name = "pnlMainMenus";
			this.pnlMainMenus.Size = new System.Drawing.Size(120, 44);
			this.pnlMainMenus.TabIndex = 1;
			// 
			// pnlStatusBar
			// 
			this.pnlStatusBar.Controls.Add(this.pnlBtnPages);
			this.pnlStatusBar.Controls.Add(this.pnlstaInfo);
			this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlStatusBar.Location = new System.Drawing.Point(0, 799);
			this.pnlStatusBar.Name = "pnlStatusBar";
			this.pnlStatusBar.Size = new System.Drawing.Size(1153, 24);
			this.pnlStatusBar.TabIndex = 25;
			// 
			// pnlBtnPages
			// 
			this.pnlBtnPages.Controls.Add(this.btnPage3);
			this.pnlBtnPages.Controls.Add(this.btnPage2);
			this.pnlBtnPages.Controls.Add(this.btnPage1);
			this.pnlBtnPages.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlBtnPages.Location = new System.Drawing.Point(0, 0);
			this.pnlBtnPages.Name = "pnlBtnPages";
			this.pnlBtnPages.Size = new System.Drawing.Size(299, 24);
			this.pnlBtnPages.TabIndex = 2;
			// 
			// btnPage3
			// 
			this.btnPage3.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPage3.Location = new System.Drawing.Point(180, 0);
			this.btnPage3.Name = "btnPage3";
			this.btnPage3.Size = new System.Drawing.Size(90, 24);
			this.btnPage3.TabIndex = 3;
			this.btnPage3.Tag = "2";
			this.btnPage3.Text = "调试";
			// 
			// btnPage2
			// 
			this.btnPage2.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPage2.Location = new System.Drawing.Point(90, 0);
			this.btnPage2.Name = "btnPage2";
			this.btnPage2.Size = new System.Drawing.Size(90, 24);
			this.btnPage2.TabIndex = 2;
			this.btnPage2.Tag = "1";
			this.btnPage2.Text = "日志";
			// 
			// btnPage1
			// 
			this.btnPage1.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPage1.Location = new System.Drawing.Point(0, 0);
			this.btnPage1.Name = "btnPage1";
			this.btnPage1.Size = new System.Drawing.Size(90, 24);
			this.btnPage1.TabIndex = 1;
			this.btnPage1.Tag = "0";
			this.btnPage1.Text = "常规";
			// 
			// pnlstaInfo
			// 
			this.pnlstaInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlstaInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlstaInfo.Name = "pnlstaInfo";
			this.pnlstaInfo.Size = new System.Drawing.Size(1153, 24);
			this.pnlstaInfo.TabIndex = 1;
			// 
			// bar1
			// 
			this.bar1.BarName = "Custom 4";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.Text = "Custom 4";
			// 
			// tmrRefrash
			// 
			this.tmrRefrash.Interval = 1000;
			this.tmrRefrash.Tick += new System.EventHandler(this.tmrRefrash_Tick);
			// 
			// tmrDataFile
			// 
			this.tmrDataFile.Tick += new System.EventHandler(this.tmrDataFile_Tick);
			// 
			// FrameMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlWait);
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.pnlMainToolbar);
			this.Controls.Add(this.pnlStatusBar);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FrameMain";
			this.Size = new System.Drawing.Size(1153, 823);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMainMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilTool32)).EndInit();
			this.pnlWork.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlDisplay)).EndInit();
			this.pnlDisplay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlWait)).EndInit();
			this.pnlWait.ResumeLayout(false);
			this.pnlQBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBak)).EndInit();
			this.pnlMainToolbar.ResumeLayout(false);
			this.pnlMainTools.ResumeLayout(false);
			this.pnlMainMenus.ResumeLayout(false);
			this.pnlStatusBar.ResumeLayout(false);
			this.pnlBtnPages.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar barMainTools;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnConnect;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnDisconnect;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigChl;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigSoftware;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnBClearError;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnHistory;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnViewMenus;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
		private DevExpress.XtraBars.Bar barMainMenus;
		private DevExpress.XtraBars.BarLargeButtonItem barbtnMainMenus;
		private DevExpress.XtraBars.PopupMenu pmMainMenu;
		private DevExpress.XtraBars.BarButtonItem barbtnConfigDevices;
		private DevExpress.XtraBars.BarButtonItem barbtnConfigAdv;
		private DevExpress.XtraBars.BarButtonItem barbtnShowInExplorer;
		private DevExpress.XtraBars.BarSubItem barSubItemLang;
		private DevExpress.XtraBars.BarCheckItem barbtnLanCheckCN;
		private DevExpress.XtraBars.BarCheckItem barbtnLanCheckEN;
		private DevExpress.XtraBars.BarButtonItem barbtnAbout;
		private DevExpress.XtraBars.BarButtonItem barbtnExit;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private System.Windows.Forms.Panel pnlWork;
		private DevExpress.XtraEditors.PanelControl pnlDisplay;
		private DevExpress.XtraEditors.PanelControl pnlWait;
		private DevExpress.XtraEditors.LabelControl lblWait;
		private System.Windows.Forms.Panel pnlQBtn;
		private DevExpress.Utils.ImageCollection ilTool32;
		private DevExpress.XtraEditors.SimpleButton btnQ2;
		private DevExpress.XtraEditors.SimpleButton btnQ3;
		private DevExpress.XtraEditors.SimpleButton btnQ1;
		private System.Windows.Forms.PictureBox picBak;
		private System.Windows.Forms.Panel pnlDebug;
		private System.Windows.Forms.Panel pnlLog;
		private System.Windows.Forms.Panel pnlMainToolbar;
		private System.Windows.Forms.Panel pnlMainTools;
		private System.Windows.Forms.Panel pnlMainMenus;
		private System.Windows.Forms.Panel pnlStatusBar;
		private System.Windows.Forms.Panel pnlBtnPages;
		private DevExpress.XtraEditors.SimpleButton btnPage3;
		private DevExpress.XtraEditors.SimpleButton btnPage2;
		private DevExpress.XtraEditors.SimpleButton btnPage1;
		private System.Windows.Forms.Panel pnlstaInfo;
		private DevExpress.Utils.ImageCollection ilTool16;
		private DevExpress.XtraBars.Bar bar1;
		private System.Windows.Forms.Timer tmrShowed;
		private DevExpress.XtraBars.BarButtonItem barbtnToDebug;
		private System.Windows.Forms.Timer tmrRefrash;
		private System.Windows.Forms.Timer tmrDataFile;
	}
}
