namespace N61100.UIHost.SEQ_CC
{
    partial class FrameListMFileList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameListMFileList));
            this.pnlDevWork = new System.Windows.Forms.Panel();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvListIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barTool1 = new DevExpress.XtraBars.Bar();
            this.barbtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilTool16 = new DevExpress.Utils.ImageCollection();
            this.pnlDevWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDevWork
            // 
            this.pnlDevWork.Controls.Add(this.grdList);
            resources.ApplyResources(this.pnlDevWork, "pnlDevWork");
            this.pnlDevWork.Name = "pnlDevWork";
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("grdList.EmbeddedNavigator.Margin")));
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvListIndex,
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5,
            this.gtvList6,
            this.gtvList7,
            this.gtvList8,
            this.gtvList9,
            this.gtvList10,
            this.gtvList11,
            this.gtvList12,
            this.gtvList13,
            this.gtvList14});
            this.gtvList.DetailHeight = 437;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            // 
            // gtvListIndex
            // 
            resources.ApplyResources(this.gtvListIndex, "gtvListIndex");
            this.gtvListIndex.MinWidth = 27;
            this.gtvListIndex.Name = "gtvListIndex";
            // 
            // gtvList1
            // 
            resources.ApplyResources(this.gtvList1, "gtvList1");
            this.gtvList1.MinWidth = 27;
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList2
            // 
            resources.ApplyResources(this.gtvList2, "gtvList2");
            this.gtvList2.MinWidth = 27;
            this.gtvList2.Name = "gtvList2";
            // 
            // gtvList3
            // 
            resources.ApplyResources(this.gtvList3, "gtvList3");
            this.gtvList3.MinWidth = 27;
            this.gtvList3.Name = "gtvList3";
            // 
            // gtvList4
            // 
            resources.ApplyResources(this.gtvList4, "gtvList4");
            this.gtvList4.MinWidth = 27;
            this.gtvList4.Name = "gtvList4";
            // 
            // gtvList5
            // 
            resources.ApplyResources(this.gtvList5, "gtvList5");
            this.gtvList5.MinWidth = 27;
            this.gtvList5.Name = "gtvList5";
            // 
            // gtvList6
            // 
            resources.ApplyResources(this.gtvList6, "gtvList6");
            this.gtvList6.MinWidth = 27;
            this.gtvList6.Name = "gtvList6";
            // 
            // gtvList7
            // 
            resources.ApplyResources(this.gtvList7, "gtvList7");
            this.gtvList7.MinWidth = 27;
            this.gtvList7.Name = "gtvList7";
            // 
            // gtvList8
            // 
            resources.ApplyResources(this.gtvList8, "gtvList8");
            this.gtvList8.MinWidth = 27;
            this.gtvList8.Name = "gtvList8";
            // 
            // gtvList9
            // 
            resources.ApplyResources(this.gtvList9, "gtvList9");
            this.gtvList9.MinWidth = 27;
            this.gtvList9.Name = "gtvList9";
            // 
            // gtvList10
            // 
            resources.ApplyResources(this.gtvList10, "gtvList10");
            this.gtvList10.MinWidth = 27;
            this.gtvList10.Name = "gtvList10";
            // 
            // gtvList11
            // 
            resources.ApplyResources(this.gtvList11, "gtvList11");
            this.gtvList11.MinWidth = 27;
            this.gtvList11.Name = "gtvList11";
            // 
            // gtvList12
            // 
            resources.ApplyResources(this.gtvList12, "gtvList12");
            this.gtvList12.MinWidth = 27;
            this.gtvList12.Name = "gtvList12";
            // 
            // gtvList13
            // 
            resources.ApplyResources(this.gtvList13, "gtvList13");
            this.gtvList13.MinWidth = 27;
            this.gtvList13.Name = "gtvList13";
            // 
            // gtvList14
            // 
            resources.ApplyResources(this.gtvList14, "gtvList14");
            this.gtvList14.MinWidth = 27;
            this.gtvList14.Name = "gtvList14";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTool1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilTool16;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtnEdit});
            this.barManager1.MaxItemId = 121;
            // 
            // barTool1
            // 
            this.barTool1.BarName = "ToolEdit";
            this.barTool1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barTool1.DockCol = 0;
            this.barTool1.DockRow = 0;
            this.barTool1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTool1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnEdit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barTool1.OptionsBar.AllowQuickCustomization = false;
            this.barTool1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barTool1, "barTool1");
            // 
            // barbtnEdit
            // 
            resources.ApplyResources(this.barbtnEdit, "barbtnEdit");
            this.barbtnEdit.Id = 117;
            this.barbtnEdit.ImageOptions.ImageIndex = ((int)(resources.GetObject("barbtnEdit.ImageOptions.ImageIndex")));
            this.barbtnEdit.Name = "barbtnEdit";
            this.barbtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnEdit_ItemClick);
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
            this.ilTool16.Images.SetKeyName(0, "add.png");
            this.ilTool16.Images.SetKeyName(1, "Edit.png");
            this.ilTool16.Images.SetKeyName(2, "exchange.png");
            this.ilTool16.Images.SetKeyName(3, "减去.png");
            // 
            // FrameListMFileList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDevWork);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameListMFileList";
            this.pnlDevWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlDevWork;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList6;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList7;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList8;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList9;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList10;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList11;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList12;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList13;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList14;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barTool1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barbtnEdit;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

    }
}
