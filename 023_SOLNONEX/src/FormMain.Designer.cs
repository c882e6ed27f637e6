namespace SOLNONEX
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.barbtnMainMenus = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmMainMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barbtnConfigDevices2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnConfigDevices_COM2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnConfigAdv = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnShowInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemLang = new DevExpress.XtraBars.BarSubItem();
            this.barbtnLanCheckCN = new DevExpress.XtraBars.BarCheckItem();
            this.barbtnLanCheckEN = new DevExpress.XtraBars.BarCheckItem();
            this.barbtnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnExit = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainTools = new DevExpress.XtraBars.Bar();
            this.barbtnConnect = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnDisconnect = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnConfigChl = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnConfigSoftware = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnBClearError = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnHistory = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnViewMenus = new DevExpress.XtraBars.BarLargeButtonItem();
            this.pmView = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barbtnVT1 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_1 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_2 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_3 = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnVT2_4 = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barMainMenus = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.barbtnConfigDevices = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barbtnConfigDevices_COM = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ilTool32 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlWork = new System.Windows.Forms.Panel();
            this.pnlDisplay = new DevExpress.XtraEditors.PanelControl();
            this.pnlWait = new DevExpress.XtraEditors.PanelControl();
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.pnlQBtn = new System.Windows.Forms.Panel();
            this.btnQConfigDevices_COM = new DevExpress.XtraEditors.SimpleButton();
            this.btnQConfigDevices = new DevExpress.XtraEditors.SimpleButton();
            this.btnQConfigChl = new DevExpress.XtraEditors.SimpleButton();
            this.btnQConnect = new DevExpress.XtraEditors.SimpleButton();
            this.picBak = new System.Windows.Forms.PictureBox();
            this.pnlDebug = new System.Windows.Forms.Panel();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.pnlMainToolbar = new System.Windows.Forms.Panel();
            this.pnlMainTools = new System.Windows.Forms.Panel();
            this.pnlMainMenus = new System.Windows.Forms.Panel();
            this.tmrShowed = new System.Windows.Forms.Timer(this.components);
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.pnlBtnPages = new System.Windows.Forms.Panel();
            this.btnPage3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPage2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPage1 = new DevExpress.XtraEditors.SimpleButton();
            this.pnlstaInfo = new System.Windows.Forms.Panel();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pmMainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool32)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
            this.pnlDisplay.SuspendLayout();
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
            // barbtnMainMenus
            // 
            this.barbtnMainMenus.ActAsDropDown = true;
            this.barbtnMainMenus.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barbtnMainMenus, "barbtnMainMenus");
            this.barbtnMainMenus.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnMainMenus.DropDownControl = this.pmMainMenu;
            this.barbtnMainMenus.Id = 6;
            this.barbtnMainMenus.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnMainMenus.ImageOptions.LargeImageIndex")));
            this.barbtnMainMenus.Name = "barbtnMainMenus";
            this.barbtnMainMenus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // pmMainMenu
            // 
            this.pmMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConfigDevices2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConfigDevices_COM2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnConfigAdv),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnShowInExplorer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLang, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnExit, true)});
            this.pmMainMenu.Manager = this.barManager1;
            this.pmMainMenu.Name = "pmMainMenu";
            // 
            // barbtnConfigDevices2
            // 
            resources.ApplyResources(this.barbtnConfigDevices2, "barbtnConfigDevices2");
            this.barbtnConfigDevices2.Id = 53;
            this.barbtnConfigDevices2.Name = "barbtnConfigDevices2";
            // 
            // barbtnConfigDevices_COM2
            // 
            resources.ApplyResources(this.barbtnConfigDevices_COM2, "barbtnConfigDevices_COM2");
            this.barbtnConfigDevices_COM2.Id = 72;
            this.barbtnConfigDevices_COM2.Name = "barbtnConfigDevices_COM2";
            // 
            // barbtnConfigAdv
            // 
            resources.ApplyResources(this.barbtnConfigAdv, "barbtnConfigAdv");
            this.barbtnConfigAdv.Id = 52;
            this.barbtnConfigAdv.Name = "barbtnConfigAdv";
            // 
            // barbtnShowInExplorer
            // 
            resources.ApplyResources(this.barbtnShowInExplorer, "barbtnShowInExplorer");
            this.barbtnShowInExplorer.Id = 21;
            this.barbtnShowInExplorer.Name = "barbtnShowInExplorer";
            // 
            // barSubItemLang
            // 
            resources.ApplyResources(this.barSubItemLang, "barSubItemLang");
            this.barSubItemLang.Id = 75;
            this.barSubItemLang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnLanCheckCN),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnLanCheckEN)});
            this.barSubItemLang.Name = "barSubItemLang";
            // 
            // barbtnLanCheckCN
            // 
            resources.ApplyResources(this.barbtnLanCheckCN, "barbtnLanCheckCN");
            this.barbtnLanCheckCN.Id = 79;
            this.barbtnLanCheckCN.Name = "barbtnLanCheckCN";
            this.barbtnLanCheckCN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnLanCheckCN_ItemClick);
            // 
            // barbtnLanCheckEN
            // 
            resources.ApplyResources(this.barbtnLanCheckEN, "barbtnLanCheckEN");
            this.barbtnLanCheckEN.Id = 80;
            this.barbtnLanCheckEN.Name = "barbtnLanCheckEN";
            this.barbtnLanCheckEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnLanCheckEN_ItemClick);
            // 
            // barbtnAbout
            // 
            resources.ApplyResources(this.barbtnAbout, "barbtnAbout");
            this.barbtnAbout.Id = 18;
            this.barbtnAbout.Name = "barbtnAbout";
            // 
            // barbtnExit
            // 
            resources.ApplyResources(this.barbtnExit, "barbtnExit");
            this.barbtnExit.Id = 19;
            this.barbtnExit.Name = "barbtnExit";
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
            this.barbtnConfigDevices,
            this.barbtnConfigChl,
            this.barbtnConfigSoftware,
            this.barbtnHistory,
            this.barbtnConfigAdv,
            this.barbtnConfigDevices2,
            this.barbtnViewMenus,
            this.barbtnVT1,
            this.barbtnVT2,
            this.barbtnBClearError,
            this.barbtnConfigDevices_COM2,
            this.barbtnConfigDevices_COM,
            this.barSubItemLang,
            this.barbtnLanCheckCN,
            this.barbtnLanCheckEN,
            this.barbtnVT2_1,
            this.barbtnVT2_2,
            this.barbtnVT2_3,
            this.barbtnVT2_4});
            this.barManager1.LargeImages = this.ilTool32;
            this.barManager1.MaxItemId = 93;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnViewMenus, true)});
            this.barMainTools.OptionsBar.AllowQuickCustomization = false;
            this.barMainTools.OptionsBar.DrawBorder = false;
            this.barMainTools.OptionsBar.DrawDragBorder = false;
            this.barMainTools.OptionsBar.UseWholeRow = true;
            this.barMainTools.StandaloneBarDockControl = this.standaloneBarDockControl2;
            resources.ApplyResources(this.barMainTools, "barMainTools");
            // 
            // barbtnConnect
            // 
            resources.ApplyResources(this.barbtnConnect, "barbtnConnect");
            this.barbtnConnect.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnConnect.Id = 2;
            this.barbtnConnect.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnConnect.ImageOptions.LargeImageIndex")));
            this.barbtnConnect.Name = "barbtnConnect";
            // 
            // barbtnDisconnect
            // 
            resources.ApplyResources(this.barbtnDisconnect, "barbtnDisconnect");
            this.barbtnDisconnect.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnDisconnect.Id = 3;
            this.barbtnDisconnect.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnDisconnect.ImageOptions.LargeImageIndex")));
            this.barbtnDisconnect.Name = "barbtnDisconnect";
            // 
            // barbtnConfigChl
            // 
            resources.ApplyResources(this.barbtnConfigChl, "barbtnConfigChl");
            this.barbtnConfigChl.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnConfigChl.Id = 49;
            this.barbtnConfigChl.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnConfigChl.ImageOptions.LargeImageIndex")));
            this.barbtnConfigChl.Name = "barbtnConfigChl";
            // 
            // barbtnConfigSoftware
            // 
            resources.ApplyResources(this.barbtnConfigSoftware, "barbtnConfigSoftware");
            this.barbtnConfigSoftware.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnConfigSoftware.Id = 50;
            this.barbtnConfigSoftware.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnConfigSoftware.ImageOptions.LargeImageIndex")));
            this.barbtnConfigSoftware.Name = "barbtnConfigSoftware";
            // 
            // barbtnBClearError
            // 
            resources.ApplyResources(this.barbtnBClearError, "barbtnBClearError");
            this.barbtnBClearError.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnBClearError.Id = 63;
            this.barbtnBClearError.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnBClearError.ImageOptions.LargeImageIndex")));
            this.barbtnBClearError.Name = "barbtnBClearError";
            // 
            // barbtnHistory
            // 
            resources.ApplyResources(this.barbtnHistory, "barbtnHistory");
            this.barbtnHistory.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnHistory.Id = 51;
            this.barbtnHistory.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnHistory.ImageOptions.LargeImageIndex")));
            this.barbtnHistory.Name = "barbtnHistory";
            // 
            // barbtnViewMenus
            // 
            this.barbtnViewMenus.ActAsDropDown = true;
            this.barbtnViewMenus.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barbtnViewMenus, "barbtnViewMenus");
            this.barbtnViewMenus.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnViewMenus.DropDownControl = this.pmView;
            this.barbtnViewMenus.Id = 57;
            this.barbtnViewMenus.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnViewMenus.ImageOptions.LargeImageIndex")));
            this.barbtnViewMenus.Name = "barbtnViewMenus";
            // 
            // pmView
            // 
            this.pmView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnVT2_4)});
            this.pmView.Manager = this.barManager1;
            this.pmView.Name = "pmView";
            // 
            // barbtnVT1
            // 
            this.barbtnVT1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barbtnVT1, "barbtnVT1");
            this.barbtnVT1.GroupIndex = 100;
            this.barbtnVT1.Id = 58;
            this.barbtnVT1.Name = "barbtnVT1";
            // 
            // barbtnVT2
            // 
            this.barbtnVT2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barbtnVT2, "barbtnVT2");
            this.barbtnVT2.GroupIndex = 100;
            this.barbtnVT2.Id = 59;
            this.barbtnVT2.Name = "barbtnVT2";
            // 
            // barbtnVT2_1
            // 
            this.barbtnVT2_1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barbtnVT2_1, "barbtnVT2_1");
            this.barbtnVT2_1.GroupIndex = 200;
            this.barbtnVT2_1.Id = 84;
            this.barbtnVT2_1.Name = "barbtnVT2_1";
            // 
            // barbtnVT2_2
            // 
            this.barbtnVT2_2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barbtnVT2_2, "barbtnVT2_2");
            this.barbtnVT2_2.GroupIndex = 200;
            this.barbtnVT2_2.Id = 85;
            this.barbtnVT2_2.Name = "barbtnVT2_2";
            // 
            // barbtnVT2_3
            // 
            resources.ApplyResources(this.barbtnVT2_3, "barbtnVT2_3");
            this.barbtnVT2_3.GroupIndex = 200;
            this.barbtnVT2_3.Id = 86;
            this.barbtnVT2_3.Name = "barbtnVT2_3";
            // 
            // barbtnVT2_4
            // 
            this.barbtnVT2_4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barbtnVT2_4, "barbtnVT2_4");
            this.barbtnVT2_4.GroupIndex = 200;
            this.barbtnVT2_4.Id = 87;
            this.barbtnVT2_4.Name = "barbtnVT2_4";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl2, "standaloneBarDockControl2");
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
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
            resources.ApplyResources(this.barMainMenus, "barMainMenus");
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            // 
            // barbtnConfigDevices
            // 
            resources.ApplyResources(this.barbtnConfigDevices, "barbtnConfigDevices");
            this.barbtnConfigDevices.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnConfigDevices.Id = 32;
            this.barbtnConfigDevices.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnConfigDevices.ImageOptions.LargeImageIndex")));
            this.barbtnConfigDevices.Name = "barbtnConfigDevices";
            // 
            // barbtnConfigDevices_COM
            // 
            resources.ApplyResources(this.barbtnConfigDevices_COM, "barbtnConfigDevices_COM");
            this.barbtnConfigDevices_COM.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barbtnConfigDevices_COM.Id = 73;
            this.barbtnConfigDevices_COM.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barbtnConfigDevices_COM.ImageOptions.LargeImageIndex")));
            this.barbtnConfigDevices_COM.Name = "barbtnConfigDevices_COM";
            // 
            // ilTool32
            // 
            resources.ApplyResources(this.ilTool32, "ilTool32");
            this.ilTool32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool32.ImageStream")));
            this.ilTool32.Images.SetKeyName(0, "菜单栏32.png");
            this.ilTool32.Images.SetKeyName(1, "关于32.png");
            this.ilTool32.Images.SetKeyName(2, "联机32.png");
            this.ilTool32.Images.SetKeyName(3, "断开32.png");
            this.ilTool32.Images.SetKeyName(4, "通道配置32.png");
            this.ilTool32.Images.SetKeyName(5, "系统配置32.png");
            this.ilTool32.Images.SetKeyName(6, "历史数据32.png");
            this.ilTool32.Images.SetKeyName(7, "视图32.png");
            this.ilTool32.Images.SetKeyName(8, "硬件配置32.png");
            this.ilTool32.Images.SetKeyName(9, "exit32.png");
            this.ilTool32.Images.SetKeyName(10, "数据分析32.png");
            this.ilTool32.Images.SetKeyName(11, "file32.png");
            this.ilTool32.Images.SetKeyName(12, "openFile32.png");
            this.ilTool32.Images.SetKeyName(13, "保存32.png");
            this.ilTool32.Images.SetKeyName(14, "warning32.png");
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.pnlDisplay);
            this.pnlWork.Controls.Add(this.pnlDebug);
            this.pnlWork.Controls.Add(this.pnlLog);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Controls.Add(this.pnlWait);
            this.pnlDisplay.Controls.Add(this.pnlQBtn);
            this.pnlDisplay.Controls.Add(this.picBak);
            resources.ApplyResources(this.pnlDisplay, "pnlDisplay");
            this.pnlDisplay.Name = "pnlDisplay";
            // 
            // pnlWait
            // 
            this.pnlWait.Controls.Add(this.lblWait);
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Name = "pnlWait";
            // 
            // lblWait
            // 
            this.lblWait.Appearance.Options.UseTextOptions = true;
            this.lblWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // pnlQBtn
            // 
            this.pnlQBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlQBtn.Controls.Add(this.btnQConfigDevices_COM);
            this.pnlQBtn.Controls.Add(this.btnQConfigDevices);
            this.pnlQBtn.Controls.Add(this.btnQConfigChl);
            this.pnlQBtn.Controls.Add(this.btnQConnect);
            resources.ApplyResources(this.pnlQBtn, "pnlQBtn");
            this.pnlQBtn.Name = "pnlQBtn";
            // 
            // btnQConfigDevices_COM
            // 
            this.btnQConfigDevices_COM.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQConfigDevices_COM.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQConfigDevices_COM.ImageOptions.ImageIndex")));
            this.btnQConfigDevices_COM.ImageOptions.ImageList = this.ilTool32;
            this.btnQConfigDevices_COM.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQConfigDevices_COM, "btnQConfigDevices_COM");
            this.btnQConfigDevices_COM.Name = "btnQConfigDevices_COM";
            // 
            // btnQConfigDevices
            // 
            this.btnQConfigDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQConfigDevices.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQConfigDevices.ImageOptions.ImageIndex")));
            this.btnQConfigDevices.ImageOptions.ImageList = this.ilTool32;
            this.btnQConfigDevices.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQConfigDevices, "btnQConfigDevices");
            this.btnQConfigDevices.Name = "btnQConfigDevices";
            // 
            // btnQConfigChl
            // 
            this.btnQConfigChl.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQConfigChl.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQConfigChl.ImageOptions.ImageIndex")));
            this.btnQConfigChl.ImageOptions.ImageList = this.ilTool32;
            this.btnQConfigChl.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQConfigChl, "btnQConfigChl");
            this.btnQConfigChl.Name = "btnQConfigChl";
            // 
            // btnQConnect
            // 
            this.btnQConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnQConnect.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnQConnect.ImageOptions.ImageIndex")));
            this.btnQConnect.ImageOptions.ImageList = this.ilTool32;
            this.btnQConnect.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            resources.ApplyResources(this.btnQConnect, "btnQConnect");
            this.btnQConnect.Name = "btnQConnect";
            // 
            // picBak
            // 
            resources.ApplyResources(this.picBak, "picBak");
            this.picBak.Name = "picBak";
            this.picBak.TabStop = false;
            // 
            // pnlDebug
            // 
            resources.ApplyResources(this.pnlDebug, "pnlDebug");
            this.pnlDebug.Name = "pnlDebug";
            // 
            // pnlLog
            // 
            resources.ApplyResources(this.pnlLog, "pnlLog");
            this.pnlLog.Name = "pnlLog";
            // 
            // pnlMainToolbar
            // 
            this.pnlMainToolbar.Controls.Add(this.pnlMainTools);
            this.pnlMainToolbar.Controls.Add(this.pnlMainMenus);
            resources.ApplyResources(this.pnlMainToolbar, "pnlMainToolbar");
            this.pnlMainToolbar.Name = "pnlMainToolbar";
            // 
            // pnlMainTools
            // 
            this.pnlMainTools.Controls.Add(this.standaloneBarDockControl2);
            resources.ApplyResources(this.pnlMainTools, "pnlMainTools");
            this.pnlMainTools.Name = "pnlMainTools";
            // 
            // pnlMainMenus
            // 
            this.pnlMainMenus.Controls.Add(this.standaloneBarDockControl1);
            resources.ApplyResources(this.pnlMainMenus, "pnlMainMenus");
            this.pnlMainMenus.Name = "pnlMainMenus";
            // 
            // tmrShowed
            // 
            this.tmrShowed.Tick += new System.EventHandler(this.tmrShowed_Tick);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Controls.Add(this.pnlBtnPages);
            this.pnlStatusBar.Controls.Add(this.pnlstaInfo);
            resources.ApplyResources(this.pnlStatusBar, "pnlStatusBar");
            this.pnlStatusBar.Name = "pnlStatusBar";
            // 
            // pnlBtnPages
            // 
            this.pnlBtnPages.Controls.Add(this.btnPage3);
            this.pnlBtnPages.Controls.Add(this.btnPage2);
            this.pnlBtnPages.Controls.Add(this.btnPage1);
            resources.ApplyResources(this.pnlBtnPages, "pnlBtnPages");
            this.pnlBtnPages.Name = "pnlBtnPages";
            // 
            // btnPage3
            // 
            resources.ApplyResources(this.btnPage3, "btnPage3");
            this.btnPage3.Name = "btnPage3";
            this.btnPage3.Tag = "2";
            this.btnPage3.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage2
            // 
            resources.ApplyResources(this.btnPage2, "btnPage2");
            this.btnPage2.Name = "btnPage2";
            this.btnPage2.Tag = "1";
            this.btnPage2.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage1
            // 
            resources.ApplyResources(this.btnPage1, "btnPage1");
            this.btnPage1.Name = "btnPage1";
            this.btnPage1.Tag = "0";
            this.btnPage1.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // pnlstaInfo
            // 
            resources.ApplyResources(this.pnlstaInfo, "pnlstaInfo");
            this.pnlstaInfo.Name = "pnlstaInfo";
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 4";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.pnlMainToolbar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMain.IconOptions.Icon")));
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pmMainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmView)).EndInit();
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

        private DevExpress.XtraBars.BarLargeButtonItem barbtnMainMenus;
        private DevExpress.XtraBars.PopupMenu pmMainMenu;
        private DevExpress.XtraBars.BarButtonItem barbtnShowInExplorer;
        private DevExpress.XtraBars.BarButtonItem barbtnAbout;
        private DevExpress.XtraBars.BarButtonItem barbtnExit;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainTools;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnConnect;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnDisconnect;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Bar barMainMenus;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.PanelControl pnlDisplay;
        private System.Windows.Forms.Panel pnlQBtn;
        private DevExpress.Utils.ImageCollection ilTool32;
        private System.Windows.Forms.PictureBox picBak;
        private System.Windows.Forms.Panel pnlMainToolbar;
        private System.Windows.Forms.Panel pnlMainMenus;
        private System.Windows.Forms.Panel pnlMainTools;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigDevices;
        private System.Windows.Forms.Timer tmrShowed;
        private DevExpress.XtraEditors.SimpleButton btnQConfigChl;
        private DevExpress.XtraEditors.SimpleButton btnQConnect;
        private DevExpress.XtraEditors.SimpleButton btnQConfigDevices;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.Panel pnlDebug;
        private DevExpress.XtraEditors.PanelControl pnlWait;
        private DevExpress.XtraEditors.LabelControl lblWait;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Panel pnlBtnPages;
        private DevExpress.XtraEditors.SimpleButton btnPage3;
        private DevExpress.XtraEditors.SimpleButton btnPage2;
        private DevExpress.XtraEditors.SimpleButton btnPage1;
        private System.Windows.Forms.Panel pnlstaInfo;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigChl;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigSoftware;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnHistory;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barbtnConfigDevices2;
        private DevExpress.XtraBars.BarButtonItem barbtnConfigAdv;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnViewMenus;
        private DevExpress.XtraBars.BarButtonItem barbtnVT1;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2;
        private DevExpress.XtraBars.PopupMenu pmView;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnBClearError;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnQConfigDevices_COM;
        private DevExpress.XtraBars.BarLargeButtonItem barbtnConfigDevices_COM;
        private DevExpress.XtraBars.BarButtonItem barbtnConfigDevices_COM2;
        private DevExpress.XtraBars.BarSubItem barSubItemLang;
        private DevExpress.XtraBars.BarCheckItem barbtnLanCheckCN;
        private DevExpress.XtraBars.BarCheckItem barbtnLanCheckEN;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_1;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_2;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_3;
        private DevExpress.XtraBars.BarButtonItem barbtnVT2_4;
    }
}
