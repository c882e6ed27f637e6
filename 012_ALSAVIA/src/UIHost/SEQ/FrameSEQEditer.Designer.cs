using System.Collections.Generic;
using System.Windows.Forms;

namespace ALSAVIA.UIHost.SEQ
{
	partial class FrameSEQEditer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSEQEditer));
            this.imgList16 = new DevExpress.Utils.ImageCollection(this.components);
            this.barBtnEditItem = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.dlgOpenXML = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveXML = new System.Windows.Forms.SaveFileDialog();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_SEQSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_SEQLoadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlSEQTools = new System.Windows.Forms.Panel();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barBtnAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnClearItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barbtnUp = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnDown = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.imgList16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlSEQTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgList16
            // 
            this.imgList16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgList16.ImageStream")));
            this.imgList16.Images.SetKeyName(0, "双箭头3.png");
            this.imgList16.Images.SetKeyName(1, "双箭头4.png");
            this.imgList16.Images.SetKeyName(2, "剪切.png");
            this.imgList16.Images.SetKeyName(3, "复制.png");
            this.imgList16.Images.SetKeyName(4, "减去.png");
            this.imgList16.Images.SetKeyName(5, "Edit.png");
            this.imgList16.Images.SetKeyName(6, "删除_2.png");
            this.imgList16.Images.SetKeyName(7, "Preview.png");
            this.imgList16.Images.SetKeyName(8, "删除.png");
            this.imgList16.Images.SetKeyName(9, "导出文件.png");
            this.imgList16.Images.SetKeyName(10, "导入文件.png");
            this.imgList16.Images.SetKeyName(11, "add.png");
            // 
            // barBtnEditItem
            // 
            this.barBtnEditItem.Caption = "编辑";
            this.barBtnEditItem.Id = 1;
            this.barBtnEditItem.ImageOptions.ImageIndex = 5;
            this.barBtnEditItem.Name = "barBtnEditItem";
            // 
            // barBtnOpenFile
            // 
            this.barBtnOpenFile.Caption = "打开文件";
            this.barBtnOpenFile.Id = 3;
            this.barBtnOpenFile.Name = "barBtnOpenFile";
            // 
            // barBtnSaveFile
            // 
            this.barBtnSaveFile.Caption = "保存文件";
            this.barBtnSaveFile.Id = 4;
            this.barBtnSaveFile.Name = "barBtnSaveFile";
            // 
            // dlgOpenXML
            // 
            this.dlgOpenXML.DefaultExt = "xml";
            this.dlgOpenXML.Filter = "XML|*.xml";
            // 
            // dlgSaveXML
            // 
            this.dlgSaveXML.DefaultExt = "xml";
            this.dlgSaveXML.Filter = "XML|*.xml";
            // 
            // grdList
            // 
            this.grdList.ContextMenuStrip = this.pmList;
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 28);
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
            this.grdList.Size = new System.Drawing.Size(802, 476);
            this.grdList.TabIndex = 2;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_SEQSaveFile,
            this.mID_SEQLoadFile});
            this.pmList.Name = "pmList";
            this.pmList.Size = new System.Drawing.Size(181, 70);
            // 
            // mID_SEQSaveFile
            // 
            this.mID_SEQSaveFile.Name = "mID_SEQSaveFile";
            this.mID_SEQSaveFile.Size = new System.Drawing.Size(180, 22);
            this.mID_SEQSaveFile.Text = "导出序列文件(CSV)";
            // 
            // mID_SEQLoadFile
            // 
            this.mID_SEQLoadFile.Name = "mID_SEQLoadFile";
            this.mID_SEQLoadFile.Size = new System.Drawing.Size(180, 22);
            this.mID_SEQLoadFile.Text = "导入序列文件(CSV)";
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvList3});
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gtvList_CustomDrawRowIndicator);
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = "开关状态";
            this.gtvList1.ColumnEdit = this.repositoryItemComboBox1;
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 120;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = "SetValue";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 120;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "OnTime";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 120;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlSEQTools
            // 
            this.pnlSEQTools.Controls.Add(this.standaloneBarDockControl1);
            this.pnlSEQTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSEQTools.Location = new System.Drawing.Point(0, 0);
            this.pnlSEQTools.Name = "pnlSEQTools";
            this.pnlSEQTools.Size = new System.Drawing.Size(802, 28);
            this.pnlSEQTools.TabIndex = 0;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(802, 28);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imgList16;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAddItem,
            this.barBtnEditItem,
            this.barBtnDeleteItem,
            this.barBtnOpenFile,
            this.barBtnSaveFile,
            this.barBtnClearItem,
            this.barbtnUp,
            this.barbtnDown,
            this.barbtnCopy,
            this.barbtnInsert});
            this.barManager1.MainMenu = this.barTools;
            this.barManager1.MaxItemId = 10;
            // 
            // barTools
            // 
            this.barTools.BarName = "Main menu";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.FloatLocation = new System.Drawing.Point(-922, 156);
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnAddItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnClearItem)});
            this.barTools.OptionsBar.MultiLine = true;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.barTools.Text = "Main menu";
            // 
            // barBtnAddItem
            // 
            this.barBtnAddItem.Caption = "添加";
            this.barBtnAddItem.Id = 0;
            this.barBtnAddItem.Name = "barBtnAddItem";
            this.barBtnAddItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barbtnInsert
            // 
            this.barbtnInsert.Caption = "插入";
            this.barbtnInsert.Id = 9;
            this.barbtnInsert.Name = "barbtnInsert";
            this.barbtnInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnDeleteItem
            // 
            this.barBtnDeleteItem.Caption = "删除";
            this.barBtnDeleteItem.Id = 2;
            this.barBtnDeleteItem.Name = "barBtnDeleteItem";
            this.barBtnDeleteItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barbtnCopy
            // 
            this.barbtnCopy.Caption = "复制";
            this.barbtnCopy.Id = 8;
            this.barbtnCopy.Name = "barbtnCopy";
            this.barbtnCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barBtnClearItem
            // 
            this.barBtnClearItem.Caption = "清空";
            this.barBtnClearItem.Id = 5;
            this.barBtnClearItem.Name = "barBtnClearItem";
            this.barBtnClearItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(802, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 504);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(802, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 504);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(802, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 504);
            // 
            // barbtnUp
            // 
            this.barbtnUp.Caption = "上移";
            this.barbtnUp.Id = 6;
            this.barbtnUp.ImageOptions.ImageIndex = 0;
            this.barbtnUp.Name = "barbtnUp";
            this.barbtnUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barbtnDown
            // 
            this.barbtnDown.Caption = "上移";
            this.barbtnDown.Id = 7;
            this.barbtnDown.ImageOptions.ImageIndex = 1;
            this.barbtnDown.Name = "barbtnDown";
            this.barbtnDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // FrameSEQEditer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.pnlSEQTools);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrameSEQEditer";
            this.Size = new System.Drawing.Size(802, 504);
            ((System.ComponentModel.ISupportInitialize)(this.imgList16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlSEQTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private DevExpress.Utils.ImageCollection imgList16;
		private DevExpress.XtraBars.BarButtonItem barBtnEditItem;
		private DevExpress.XtraBars.BarButtonItem barBtnOpenFile;
		private DevExpress.XtraBars.BarButtonItem barBtnSaveFile;
		private System.Windows.Forms.OpenFileDialog dlgOpenXML;
		private System.Windows.Forms.SaveFileDialog dlgSaveXML;
		private DevExpress.XtraGrid.GridControl grdList;
		private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
		private System.Windows.Forms.Panel pnlSEQTools;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar barTools;
		private DevExpress.XtraBars.BarButtonItem barBtnAddItem;
		private DevExpress.XtraBars.BarButtonItem barBtnDeleteItem;
		private DevExpress.XtraBars.BarButtonItem barbtnCopy;
		private DevExpress.XtraBars.BarButtonItem barbtnUp;
		private DevExpress.XtraBars.BarButtonItem barbtnDown;
		private DevExpress.XtraBars.BarButtonItem barBtnClearItem;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barbtnInsert;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private ContextMenuStrip pmList;
        private ToolStripMenuItem mID_SEQSaveFile;
        private ToolStripMenuItem mID_SEQLoadFile;
    }
}
