/*
 * Opens a data file, loads its channel list and work-list rows, and shows them in an embedded
 * FrameFXDataViewV2 inside pnlWork. _OpenFile is the entry point: it connects the file, then runs
 * LoadList and ShowPage in that order, because ShowPage hands the list that LoadList built to the
 * view before the rows. One TN1200DmDBFileV2 instance and one FChlList are shared by both steps
 * and reused on later opens. The frame stays hidden until a file opens. The toolbar buttons lead
 * to the base-class open and local-file actions, the view's export, and the OnMyExit event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenveDor;
using N1200.DataFile;
using N1200.DataFX;
using CPub;

namespace N1200
{
    public class FrameFXMain : CPub.TCustomFrameFXMainV2
    {
        /// <summary>
        /// LoadList rebuilds this from the channel-list table on every open, and ShowPage gives it
        /// to FFraMain as the data source.
        /// </summary>
        TFXChlPageList FChlList;
        /// <summary>
        /// Null until the first open. After that the same instance is reused, and each later open
        /// calls ConnFile on it again.
        /// </summary>
        TN1200DmDBFileV2 FDatFile;

        FrameFXDataViewV2 FFraMain;
        IContainer components;
        BarManager BarMgr1;
        Bar barMainTools;
        BarButtonItem barBtnOpen;
        BarButtonItem barBtnExport;
        BarButtonItem barBtnLocalFile;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        DevExpress.Utils.ImageCollection ilTool16;
        BarButtonItem barbtnExit;
        StandaloneBarDockControl standaloneBarDockControl1;
        System.Windows.Forms.Panel pnlWork;
        System.Windows.Forms.Panel pnlStatusBar;
        System.Windows.Forms.Label lblStatusFileName;
        System.Windows.Forms.Panel pnlToolbar;

        public FrameFXMain()
        {
            InitializeComponent();
            // Stays hidden until _OpenFile succeeds and sets Visible back to true.
            base.Visible = false;

            FChlList = new TFXChlPageList();

            // The view is created in code rather than in the designer and is docked to fill
            // pnlWork.
            FFraMain = new FrameFXDataViewV2();
            FFraMain.Parent = pnlWork;
            FFraMain.Dock = System.Windows.Forms.DockStyle.Fill;

            TAppDevExpress.InitBarManager(BarMgr1);
        }

        protected override bool _OpenFile(string AFileName)
        {
            bool Result = false;

            // A missing file returns false before anything changes, so the current file, list,
            // view and visibility stay as they were.
            if (!System.IO.File.Exists(AFileName)) return Result;

            if (FDatFile == null) FDatFile = new TN1200DmDBFileV2();
            FDatFile.ConnFile(AFileName);
            LoadList();
            ShowPage();

            // This is reached only after loading succeeds. If ConnFile or a query throws, the
            // previous file name and status text remain.
            FDatFileName = AFileName;

            base.Visible = true;
            base.BringToFront();
            lblStatusFileName.Text = FDatFileName;

            Result = true;

            return Result;
        }

        void LoadList()
        {
            // Cleared first so that reopening a file replaces the list instead of appending to it.
            ClearList();
            string sql = "Select * from " + TN1200DmDBFileV2.GetTableNameChlList();
            DataTable qryTable = FDatFile.OpenQrySQLDataTable(sql);
            for (int i = 0; i < qryTable.Rows.Count; i++)
            {
                TFXChlPage AChlData = new TFXChlPage();
                FChlList.Add(AChlData);

                DataRow qrRow = qryTable.Rows[i];
                // Each row's ChlNID and Caption build the DevID. The value-field name is then
                // derived from that DevID, so every page records which column holds its values.
                FenveDor.TDevID xDevID = FenveDor.TDevID.MakeDevID(qrRow["ChlNID"].ToString(), qrRow["Caption"].ToString());

                AChlData.DevID = xDevID;
                AChlData.DBVField = TN1200DmDBFileV2.GetValFieldName(xDevID);
            }
        }

        void ClearList()
        {
            FChlList.Clear();
        }

        void ShowPage()
        {
            // The begin/end pair brackets the rebuild, and the finally block ends the update even
            // if the query throws.
            FFraMain.ListBeginUpdate();
            try
            {
                // The channels from LoadList are bound before the work-list rows arrive, so
                // LoadList must already have run against the same file.
                FFraMain.InitDataSource(FChlList);
                string sql = "Select * from " + N1200.DataFile.TN1200DmDBFileV2.GetTableNameWorkList();
                DataTable qryTable = FDatFile.OpenQrySQLDataTable(sql);
                FFraMain.PutData(qryTable);
            }
            finally
            {
                FFraMain.ListEndUpdate();
            }
        }

        private void barBtnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenDlgFile();
        }

        private void barBtnLocalFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoLocalFile();
        }

        private void barbtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only a handler attached to OnMyExit acts on this button. With none attached, the
            // click does nothing.
            if (OnMyExit != null) OnMyExit(sender, new EventArgs());
        }

        private void barBtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            FFraMain.DoExport();
        }

        #region ......Designer代码......
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFXMain));
            this.BarMgr1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainTools = new DevExpress.XtraBars.Bar();
            this.barBtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLocalFile = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnExit = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatusFileName = new System.Windows.Forms.Label();
            this.pnlWork = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.BarMgr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarMgr1
            // 
            this.BarMgr1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainTools});
            this.BarMgr1.DockControls.Add(this.barDockControlTop);
            this.BarMgr1.DockControls.Add(this.barDockControlBottom);
            this.BarMgr1.DockControls.Add(this.barDockControlLeft);
            this.BarMgr1.DockControls.Add(this.barDockControlRight);
            this.BarMgr1.DockControls.Add(this.standaloneBarDockControl1);
            this.BarMgr1.Form = this;
            this.BarMgr1.Images = this.ilTool16;
            this.BarMgr1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnOpen,
            this.barBtnExport,
            this.barBtnLocalFile,
            this.barbtnExit});
            this.BarMgr1.MaxItemId = 27;
            // 
            // barMainTools
            // 
            this.barMainTools.BarName = "Tools";
            this.barMainTools.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMainTools.DockCol = 0;
            this.barMainTools.DockRow = 0;
            this.barMainTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMainTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnOpen, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnExport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnLocalFile, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnExit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMainTools.OptionsBar.AllowQuickCustomization = false;
            this.barMainTools.OptionsBar.DrawDragBorder = false;
            this.barMainTools.OptionsBar.UseWholeRow = true;
            this.barMainTools.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.barMainTools, "barMainTools");
            // 
            // barBtnOpen
            // 
            resources.ApplyResources(this.barBtnOpen, "barBtnOpen");
            this.barBtnOpen.Id = 23;
            this.barBtnOpen.ImageOptions.ImageIndex = ((int)(resources.GetObject("barBtnOpen.ImageOptions.ImageIndex")));
            this.barBtnOpen.Name = "barBtnOpen";
            this.barBtnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnOpen_ItemClick);
            // 
            // barBtnExport
            // 
            resources.ApplyResources(this.barBtnExport, "barBtnExport");
            this.barBtnExport.Id = 24;
            this.barBtnExport.ImageOptions.ImageIndex = ((int)(resources.GetObject("barBtnExport.ImageOptions.ImageIndex")));
            this.barBtnExport.Name = "barBtnExport";
            this.barBtnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExport_ItemClick);
            // 
            // barBtnLocalFile
            // 
            resources.ApplyResources(this.barBtnLocalFile, "barBtnLocalFile");
            this.barBtnLocalFile.Id = 25;
            this.barBtnLocalFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("barBtnLocalFile.ImageOptions.ImageIndex")));
            this.barBtnLocalFile.Name = "barBtnLocalFile";
            this.barBtnLocalFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLocalFile_ItemClick);
            // 
            // barbtnExit
            // 
            resources.ApplyResources(this.barbtnExit, "barbtnExit");
            this.barbtnExit.Id = 26;
            this.barbtnExit.ImageOptions.ImageIndex = ((int)(resources.GetObject("barbtnExit.ImageOptions.ImageIndex")));
            this.barbtnExit.Name = "barbtnExit";
            this.barbtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnExit_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.BarMgr1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.BarMgr1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.BarMgr1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.BarMgr1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.BarMgr1;
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "openFile.png");
            this.ilTool16.Images.SetKeyName(1, "Excel.png");
            this.ilTool16.Images.SetKeyName(2, "file32.png");
            this.ilTool16.Images.SetKeyName(3, "exit.png");
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.standaloneBarDockControl1);
            resources.ApplyResources(this.pnlToolbar, "pnlToolbar");
            this.pnlToolbar.Name = "pnlToolbar";
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Controls.Add(this.lblStatusFileName);
            resources.ApplyResources(this.pnlStatusBar, "pnlStatusBar");
            this.pnlStatusBar.Name = "pnlStatusBar";
            // 
            // lblStatusFileName
            // 
            resources.ApplyResources(this.lblStatusFileName, "lblStatusFileName");
            this.lblStatusFileName.Name = "lblStatusFileName";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // FrameFXMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameFXMain";
            ((System.ComponentModel.ISupportInitialize)(this.BarMgr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
