namespace N6140.UIHost.SEQ
{
    partial class FrameSEQStepEditor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSEQStepEditor));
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
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.edtSEQRunCount = new DevExpress.XtraEditors.TextEdit();
            this.lblSEQRunCount = new System.Windows.Forms.Label();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barTool1 = new DevExpress.XtraBars.Bar();
            this.barbtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnUp = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnDown = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnClear = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemOnther = new DevExpress.XtraBars.BarSubItem();
            this.BarbtnExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.BarbtnImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilTool16 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlDevWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSEQRunCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDevWork
            // 
            this.pnlDevWork.Controls.Add(this.grdList);
            this.pnlDevWork.Controls.Add(this.pnlBottom);
            this.pnlDevWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDevWork.Location = new System.Drawing.Point(0, 28);
            this.pnlDevWork.Name = "pnlDevWork";
            this.pnlDevWork.Size = new System.Drawing.Size(964, 582);
            this.pnlDevWork.TabIndex = 1;
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(964, 547);
            this.grdList.TabIndex = 10;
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
            this.gtvListIndex.Caption = "gridColumn1";
            this.gtvListIndex.Name = "gtvListIndex";
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = " ";
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 70;
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = " ";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 70;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = " ";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 70;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = " ";
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 3;
            this.gtvList4.Width = 70;
            // 
            // gtvList5
            // 
            this.gtvList5.Caption = " ";
            this.gtvList5.Name = "gtvList5";
            this.gtvList5.Visible = true;
            this.gtvList5.VisibleIndex = 4;
            this.gtvList5.Width = 70;
            // 
            // gtvList6
            // 
            this.gtvList6.Caption = " ";
            this.gtvList6.Name = "gtvList6";
            this.gtvList6.Visible = true;
            this.gtvList6.VisibleIndex = 5;
            this.gtvList6.Width = 70;
            // 
            // gtvList7
            // 
            this.gtvList7.Caption = " ";
            this.gtvList7.Name = "gtvList7";
            this.gtvList7.Visible = true;
            this.gtvList7.VisibleIndex = 6;
            this.gtvList7.Width = 70;
            // 
            // gtvList8
            // 
            this.gtvList8.Caption = " ";
            this.gtvList8.Name = "gtvList8";
            this.gtvList8.Visible = true;
            this.gtvList8.VisibleIndex = 7;
            this.gtvList8.Width = 70;
            // 
            // gtvList9
            // 
            this.gtvList9.Caption = " ";
            this.gtvList9.Name = "gtvList9";
            this.gtvList9.Visible = true;
            this.gtvList9.VisibleIndex = 8;
            this.gtvList9.Width = 70;
            // 
            // gtvList10
            // 
            this.gtvList10.Caption = " ";
            this.gtvList10.Name = "gtvList10";
            this.gtvList10.Visible = true;
            this.gtvList10.VisibleIndex = 9;
            this.gtvList10.Width = 70;
            // 
            // gtvList11
            // 
            this.gtvList11.Caption = " ";
            this.gtvList11.Name = "gtvList11";
            this.gtvList11.Visible = true;
            this.gtvList11.VisibleIndex = 10;
            this.gtvList11.Width = 70;
            // 
            // gtvList12
            // 
            this.gtvList12.Caption = " ";
            this.gtvList12.Name = "gtvList12";
            this.gtvList12.Visible = true;
            this.gtvList12.VisibleIndex = 11;
            this.gtvList12.Width = 70;
            // 
            // gtvList13
            // 
            this.gtvList13.Caption = " ";
            this.gtvList13.Name = "gtvList13";
            this.gtvList13.Visible = true;
            this.gtvList13.VisibleIndex = 12;
            this.gtvList13.Width = 70;
            // 
            // gtvList14
            // 
            this.gtvList14.Caption = " ";
            this.gtvList14.Name = "gtvList14";
            this.gtvList14.Visible = true;
            this.gtvList14.VisibleIndex = 13;
            this.gtvList14.Width = 70;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.edtSEQRunCount);
            this.pnlBottom.Controls.Add(this.lblSEQRunCount);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 547);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(964, 35);
            this.pnlBottom.TabIndex = 11;
            // 
            // edtSEQRunCount
            // 
            this.edtSEQRunCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtSEQRunCount.EditValue = "0";
            this.edtSEQRunCount.Location = new System.Drawing.Point(856, 6);
            this.edtSEQRunCount.Name = "edtSEQRunCount";
            this.edtSEQRunCount.Size = new System.Drawing.Size(100, 20);
            this.edtSEQRunCount.TabIndex = 1;
            // 
            // lblSEQRunCount
            // 
            this.lblSEQRunCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSEQRunCount.Location = new System.Drawing.Point(554, 6);
            this.lblSEQRunCount.Name = "lblSEQRunCount";
            this.lblSEQRunCount.Size = new System.Drawing.Size(296, 20);
            this.lblSEQRunCount.TabIndex = 0;
            this.lblSEQRunCount.Text = "运行次数";
            this.lblSEQRunCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.barbtnAdd,
            this.barbtnEdit,
            this.barbtnDelete,
            this.barbtnUp,
            this.barbtnDown,
            this.barbtnCopy,
            this.barbtnClear,
            this.barSubItemOnther,
            this.BarbtnExportCSV,
            this.BarbtnImportCSV});
            this.barManager1.MaxItemId = 128;
            // 
            // barTool1
            // 
            this.barTool1.BarName = "ToolEdit";
            this.barTool1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barTool1.DockCol = 0;
            this.barTool1.DockRow = 0;
            this.barTool1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTool1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnEdit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnDown, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnCopy, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbtnClear, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemOnther)});
            this.barTool1.OptionsBar.AllowQuickCustomization = false;
            this.barTool1.OptionsBar.UseWholeRow = true;
            this.barTool1.Text = "Tool1";
            // 
            // barbtnAdd
            // 
            this.barbtnAdd.Caption = "添加";
            this.barbtnAdd.Id = 117;
            this.barbtnAdd.ImageOptions.ImageIndex = 0;
            this.barbtnAdd.Name = "barbtnAdd";
            // 
            // barbtnEdit
            // 
            this.barbtnEdit.Caption = "编辑";
            this.barbtnEdit.Id = 118;
            this.barbtnEdit.ImageOptions.ImageIndex = 1;
            this.barbtnEdit.Name = "barbtnEdit";
            // 
            // barbtnDelete
            // 
            this.barbtnDelete.Caption = "删除";
            this.barbtnDelete.Id = 119;
            this.barbtnDelete.ImageOptions.ImageIndex = 3;
            this.barbtnDelete.Name = "barbtnDelete";
            // 
            // barbtnUp
            // 
            this.barbtnUp.Caption = "上移";
            this.barbtnUp.Id = 121;
            this.barbtnUp.ImageOptions.ImageIndex = 4;
            this.barbtnUp.Name = "barbtnUp";
            // 
            // barbtnDown
            // 
            this.barbtnDown.Caption = "下移";
            this.barbtnDown.Id = 122;
            this.barbtnDown.ImageOptions.ImageIndex = 5;
            this.barbtnDown.Name = "barbtnDown";
            // 
            // barbtnCopy
            // 
            this.barbtnCopy.Caption = "复制";
            this.barbtnCopy.Id = 123;
            this.barbtnCopy.ImageOptions.ImageIndex = 6;
            this.barbtnCopy.Name = "barbtnCopy";
            // 
            // barbtnClear
            // 
            this.barbtnClear.Caption = "清空";
            this.barbtnClear.Id = 124;
            this.barbtnClear.ImageOptions.ImageIndex = 7;
            this.barbtnClear.Name = "barbtnClear";
            // 
            // barSubItemOnther
            // 
            this.barSubItemOnther.Caption = "其它";
            this.barSubItemOnther.Id = 125;
            this.barSubItemOnther.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarbtnExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarbtnImportCSV)});
            this.barSubItemOnther.Name = "barSubItemOnther";
            // 
            // BarbtnExportCSV
            // 
            this.BarbtnExportCSV.Caption = "导出CSV文件";
            this.BarbtnExportCSV.Id = 126;
            this.BarbtnExportCSV.Name = "BarbtnExportCSV";
            // 
            // BarbtnImportCSV
            // 
            this.BarbtnImportCSV.Caption = "导入CSV文件";
            this.BarbtnImportCSV.Id = 127;
            this.BarbtnImportCSV.Name = "BarbtnImportCSV";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlTop.Size = new System.Drawing.Size(964, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 610);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlBottom.Size = new System.Drawing.Size(964, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 582);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(964, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 582);
            // 
            // ilTool16
            // 
            this.ilTool16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilTool16.ImageStream")));
            this.ilTool16.Images.SetKeyName(0, "add.png");
            this.ilTool16.Images.SetKeyName(1, "Edit.png");
            this.ilTool16.Images.SetKeyName(2, "exchange.png");
            this.ilTool16.Images.SetKeyName(3, "减去.png");
            this.ilTool16.Images.SetKeyName(4, "双箭头3.png");
            this.ilTool16.Images.SetKeyName(5, "双箭头4.png");
            this.ilTool16.Images.SetKeyName(6, "复制.png");
            this.ilTool16.Images.SetKeyName(7, "删除_2.png");
            this.ilTool16.Images.SetKeyName(8, "菜单栏.png");
            // 
            // FrameSEQStepEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDevWork);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameSEQStepEditor";
            this.Size = new System.Drawing.Size(964, 610);
            this.pnlDevWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtSEQRunCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilTool16)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlDevWork;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barTool1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection ilTool16;
        private DevExpress.XtraBars.BarButtonItem barbtnAdd;
        private DevExpress.XtraBars.BarButtonItem barbtnEdit;
        private DevExpress.XtraBars.BarButtonItem barbtnDelete;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem barbtnUp;
        private DevExpress.XtraBars.BarButtonItem barbtnDown;
        private DevExpress.XtraBars.BarButtonItem barbtnCopy;
        private DevExpress.XtraBars.BarButtonItem barbtnClear;
        private DevExpress.XtraBars.BarSubItem barSubItemOnther;
        private DevExpress.XtraBars.BarButtonItem BarbtnExportCSV;
        private DevExpress.XtraBars.BarButtonItem BarbtnImportCSV;
        private System.Windows.Forms.Panel pnlBottom;
        private DevExpress.XtraEditors.TextEdit edtSEQRunCount;
        private System.Windows.Forms.Label lblSEQRunCount;
    }
}
