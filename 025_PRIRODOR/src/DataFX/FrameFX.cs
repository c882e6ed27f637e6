/*
 * Hosts a viewer for one data file: a toolbar, a plot panel and a table panel split by a splitter,
 * and a status label showing the file path. OpenFile is the central path. It loads the file
 * through the owned TFXDataMgr and rebuilds the plot and table controls. It then feeds the same
 * manager's ranges and sample list into both, raising OnOpenBefore and OnOpenAfter around the
 * work. The toolbar buttons route to DoOpenFile, DoExport and DoLocalFile, and the last two assume
 * a file has already been opened.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace PRIRODOR.DataFX
{
    /// <summary>
    /// 数据文件浏览框架
    /// </summary>
    public class FrameFX : UserControl
    {
        #region 数据成员

        /// <summary>
        /// Owned by this control: created in the constructor and released only through Free, not in
        /// Dispose.
        /// </summary>
        private TFXDataMgr FDataMgr;
        /// <summary>
        /// Replaced on every OpenFile; the concrete type depends on the loaded file's
        /// SciChartEnabled flag.
        /// </summary>
        private IPlot FFraPlot;
        /// <summary>
        /// Created only in CreateFrame, so it is null until the first OpenFile gets that far;
        /// DoExport needs it.
        /// </summary>
        private FrameFXDataView FFraDataView;
        #endregion

        #region 界面控件

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager BarMgr1;
        private DevExpress.XtraBars.Bar barMainTools;
        private DevExpress.XtraBars.StandaloneBarDockControl bdcTools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlStatus;
        private DevExpress.XtraEditors.PanelControl pnlPage;
        private DevExpress.XtraEditors.PanelControl pnlTools;
        private System.Windows.Forms.Label lblFileName;
        private DevExpress.XtraBars.BarButtonItem barBtnOpen;
        private DevExpress.XtraBars.BarButtonItem barBtnExport;
        private DevExpress.XtraBars.BarButtonItem barBtnLocalFile;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.PanelControl pnlPlot;
        private DevExpress.XtraEditors.PanelControl pnlDataView;
        private System.Windows.Forms.Splitter splitter1;

        #endregion

        public FrameFX()
        {
            InitializeComponent();
            // Stays hidden until OpenFile succeeds and sets Visible to true.
            this.Visible = false;
            this.FDataMgr = new TFXDataMgr();
            // Overrides the captions that InitializeComponent applied from resources with the
            // language strings.
            barBtnOpen.Caption = LangPRIRODOR.barBtnOpen;
            barBtnExport.Caption = LangPRIRODOR.barBtnExport;
            barBtnLocalFile.Caption = LangPRIRODOR.barBtnLocalFile;
            // Passes whether the language ID is 0; the bar's image and text arrangement follows
            // that flag.
            CPub.TAppDevExpress.PutdxBarImgTxt(this.barMainTools, AfxPRIRODOR.GetLangID() == 0);
        }

        /// <summary>
        /// Owners must call this to release the data manager, because Dispose only disposes
        /// designer components.
        /// </summary>
        public void Free()
        {
            this.FDataMgr.Free();
        }

        /// <summary>
        /// 选择要浏览的文件
        /// </summary>
        public void DoOpenFile()
        {
            //建立文件加载对话框
            if (!CPub.DataFile.TNDATFile.ShowOpenDlg_ndat(out string LFileName))
            {
                // A cancelled dialog leaves the current view untouched.
                return;
            }
             
            //执行加载数据文件，并验证数据 
            OpenFile(LFileName);
        }

        /// <summary>
        /// 执行浏览文件的加载
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public bool OpenFile(string AFileName)
        {
            bool Result = false;
            // A missing file returns false before any event fires, so OnOpenBefore and OnOpenAfter
            // come as a pair only for existing paths.
            if (!System.IO.File.Exists(AFileName))
            {
                return Result;
            }
            if (this.OnOpenBefore != null)
            { 
                this.OnOpenBefore(this, new EventArgs());
            }
            // Exceptions from loading are not caught here; they propagate to the caller after
            // OnOpenAfter has fired, and Result stays false.
            try
            { 
                FDataMgr.DatFileName = AFileName;
                FDataMgr.Execute();

                // Frames must exist before InitShow and the Load calls, and the plot type is known
                // only after Execute has read the file.
                CreateFrame(FDataMgr.DmFile.SciChartEnabled);
                FFraPlot.InitShow(FDataMgr);

                // The plot and the table read the same manager, so both show the same sample list.
                this.LoadDataPlot(FDataMgr);
                this.LoadDataView(FDataMgr);

                this.Visible = true;
                this.BringToFront();
                lblFileName.Text = FDataMgr.DatFileName;
                Result = true;
            }
            finally
            {
                if (this.OnOpenAfter != null)
                {
                    this.OnOpenAfter(this, new EventArgs());
                }
            }
            return Result;
        }

        /// <summary>
        /// 显示指定的图表布局
        /// </summary>
        private void CreateFrame(bool AsciChart)
        {
            if (FFraPlot != null)
            {
                FFraPlot.PutParent(null); 
            }
            FFraPlot = null;
            if (AsciChart)
            {
                FFraPlot = new FramePlotWPF();
            }
            else
            {
                FFraPlot = new FramePlot();
            }

            FFraPlot.PutParent(this.pnlPlot);
             
            if (FFraDataView != null)
            {
                FFraDataView.Parent = null;
            }
            FFraDataView = null;
            FFraDataView = new FrameFXDataView();
            FFraDataView.Parent = this.pnlDataView;
            FFraDataView.Dock = DockStyle.Fill;

        }

        /// <summary>
        /// 加载图表数据
        /// </summary>
        /// <param name="AMgr"></param>
        private void LoadDataPlot(TFXDataMgr AMgr)
        {
            FFraPlot.BeginUpdate();
            try
            { 
                FFraPlot.InitPlotYRange(AMgr.VMin, AMgr.VMax, AMgr.AMin, AMgr.AMax);
                FFraPlot.InitPlotYRangeP(AMgr.PMin, AMgr.PMax);
                FFraPlot.InitPlotYRangeR(AMgr.RMin, AMgr.RMax);
                // With zero samples the X range is left as InitShow set it, since MinDRTime and
                // MaxDRTime would mean nothing.
                if (AMgr.SampItems.Count > 0)
                {
                    FFraPlot.UpdateXRange(AMgr.MinDRTime, AMgr.MaxDRTime);
                }
                FFraPlot.ClearData(); 
                
                // Each sample adds one point at its SysTime to each of the four series V, A, P and
                // R.
                for (int I = 0; I < AMgr.SampItems.Count; I++)
                {
                    TFXDItemSamp LSamp = AMgr.SampItems[I];
                    FFraPlot.AddLineV(LSamp.SysTime, LSamp.VValue);
                    FFraPlot.AddLineA(LSamp.SysTime, LSamp.AValue);
                    FFraPlot.AddLineP(LSamp.SysTime, LSamp.PValue);
                    FFraPlot.AddLineR(LSamp.SysTime, LSamp.RValue); 
                }
                FFraPlot.UpdateLayout();

            }
            finally
            {
                FFraPlot.EndUpdate(); 
            }
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        private void LoadDataView(TFXDataMgr AMgr)
        {
            FFraDataView.PutVdw(AMgr);
            FFraDataView.PutAdw(AMgr);
            // A column shows if either the file or the host asks for it; for example, VisibleP_WL
            // false with VisiblePSetting true still shows the P column.
            FFraDataView.VisiblePCol = AMgr.DmFile.VisibleP_WL || this.VisiblePSetting;
            FFraDataView.VisibleRCol = AMgr.DmFile.VisibleR_WL || this.VisibleRSetting;
            FFraDataView.SetColConfigAh(AMgr);
            FFraDataView.SetColConfigWh(AMgr);
            FFraDataView.LoadData(AMgr);
        }

        /// <summary>
        /// 导出数据到EXCEL
        /// </summary>
        public void DoExport()
        {
            FFraDataView.DoExport();
        }

        /// <summary>
        /// Read only inside OpenFile, so a change takes effect on the next file opened.
        /// </summary>
        public bool VisibleRSetting { get; set; }
        public bool VisiblePSetting { get; set; }

        /// <summary>
        /// Uses the path from the last successful load and opens Explorer with that file selected.
        /// </summary>
        public void DoLocalFile()
        {
            ProcessStartInfo LPsInfo = new ProcessStartInfo("Explorer.exe");
            string LCurrDir = this.FDataMgr.DatFileName;
            // Explorer's /select switch takes the path in quotes so that paths with spaces stay a
            // single argument.
            LPsInfo.Arguments = @" /select,""" + LCurrDir + @""""; //定位选中文件
            Process.Start(LPsInfo);
        }


        #region 过程/函数

        /// <summary>
        /// 功能:响应【选择浏览文件】
        /// 路径:Menu->选择浏览文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoOpenFile();
        }

        /// <summary>
        /// 功能:响应【导出数据到EXCEL】
        /// 路径:Menu->导出数据到EXCEL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            DoExport();
        }
        /// <summary>
        /// 功能:响应【定位到本地文件】
        /// 路径:Menu->定位到本地文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnLocalFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoLocalFile();
        }

        #endregion

        #region  自定义事件

        /// <summary>
        /// 加载文件之前发生
        /// </summary>
        public event EventHandler OnOpenBefore;

        /// <summary>
        /// 加载文件之后发生
        /// </summary>
        public event EventHandler OnOpenAfter;

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Disposes only designer components; FDataMgr is released through Free.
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
        /// The toolbar is a standalone bar docked into bdcTools inside pnlTools. pnlPage holds the
        /// plot, the splitter and the data view panels. Button captions set here from resources are
        /// replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFX));
            this.BarMgr1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainTools = new DevExpress.XtraBars.Bar();
            this.barBtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLocalFile = new DevExpress.XtraBars.BarButtonItem();
            this.bdcTools = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlTools = new DevExpress.XtraEditors.PanelControl();
            this.pnlPage = new DevExpress.XtraEditors.PanelControl();
            this.pnlPlot = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlDataView = new DevExpress.XtraEditors.PanelControl();
            this.pnlStatus = new DevExpress.XtraEditors.PanelControl();
            this.lblFileName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.BarMgr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTools)).BeginInit();
            this.pnlTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).BeginInit();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStatus)).BeginInit();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarMgr1
            // 
            this.BarMgr1.AllowCustomization = false;
            this.BarMgr1.AllowMoveBarOnToolbar = false;
            this.BarMgr1.AllowQuickCustomization = false;
            this.BarMgr1.AllowShowToolbarsPopup = false;
            this.BarMgr1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainTools});
            this.BarMgr1.DockControls.Add(this.barDockControlTop);
            this.BarMgr1.DockControls.Add(this.barDockControlBottom);
            this.BarMgr1.DockControls.Add(this.barDockControlLeft);
            this.BarMgr1.DockControls.Add(this.barDockControlRight);
            this.BarMgr1.DockControls.Add(this.bdcTools);
            this.BarMgr1.Form = this;
            this.BarMgr1.Images = this.ilTool16;
            this.BarMgr1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnOpen,
            this.barBtnExport,
            this.barBtnLocalFile});
            this.BarMgr1.MaxItemId = 26;
            // 
            // barMainTools
            // 
            this.barMainTools.BarName = "Tools";
            this.barMainTools.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barMainTools.DockCol = 0;
            this.barMainTools.DockRow = 0;
            this.barMainTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMainTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnOpen, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnExport, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnLocalFile)});
            this.barMainTools.OptionsBar.AllowQuickCustomization = false;
            this.barMainTools.OptionsBar.DrawDragBorder = false;
            this.barMainTools.OptionsBar.UseWholeRow = true;
            this.barMainTools.StandaloneBarDockControl = this.bdcTools;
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
            // bdcTools
            // 
            this.bdcTools.CausesValidation = false;
            resources.ApplyResources(this.bdcTools, "bdcTools");
            this.bdcTools.Manager = this.BarMgr1;
            this.bdcTools.Name = "bdcTools";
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
            // 
            // pnlTools
            // 
            this.pnlTools.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTools.Controls.Add(this.bdcTools);
            resources.ApplyResources(this.pnlTools, "pnlTools");
            this.pnlTools.Name = "pnlTools";
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            this.pnlPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPage.Controls.Add(this.pnlPlot);
            this.pnlPage.Controls.Add(this.splitter1);
            this.pnlPage.Controls.Add(this.pnlDataView);
            this.pnlPage.Name = "pnlPage";
            // 
            // pnlPlot
            // 
            resources.ApplyResources(this.pnlPlot, "pnlPlot");
            this.pnlPlot.Name = "pnlPlot";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlDataView
            // 
            resources.ApplyResources(this.pnlDataView, "pnlDataView");
            this.pnlDataView.Name = "pnlDataView";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblFileName);
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            this.pnlStatus.Name = "pnlStatus";
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // FrameFX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlTools);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameFX";
            ((System.ComponentModel.ISupportInitialize)(this.BarMgr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTools)).EndInit();
            this.pnlTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).EndInit();
            this.pnlPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStatus)).EndInit();
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
