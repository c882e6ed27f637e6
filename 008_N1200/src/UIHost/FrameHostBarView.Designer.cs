namespace N1200.UIHost
{
	partial class FrameHostBarView
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraCharts.ChartControl chart1;
		private DevExpress.XtraEditors.PanelControl pnlWork;
		private DevExpress.XtraEditors.PanelControl pnlBarR;
		private DevExpress.XtraGrid.GridControl grdList;
		private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
		private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
		private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn0;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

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
		private void InitializeComponent() {
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N1200.UIHost.FrameHostBarView));
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			this.chart1 = new DevExpress.XtraCharts.ChartControl();
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.pnlBarR = new DevExpress.XtraEditors.PanelControl();
			this.grdList = new DevExpress.XtraGrid.GridControl();
			this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn0 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBarR)).BeginInit();
			this.pnlBarR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// xyDiagram1
			// 
			this.chart1.Diagram = xyDiagram1;
			resources.ApplyResources(this.chart1, "chart1");
			// 
			// xyDiagram1
			// 
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			// 
			// chart1
			// 
			this.chart1.Legend.Name = "Default Legend";
			this.chart1.Name = "chart1";
			this.chart1.PaletteBaseColorNumber = 6;
			// 
			// series1
			// 
			resources.ApplyResources(series1, "series1");
			this.chart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
			// 
			// pnlWork
			// 
			this.pnlWork.Controls.Add(this.chart1);
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Name = "pnlWork";
			// 
			// pnlBarR
			// 
			this.pnlBarR.Controls.Add(this.grdList);
			resources.ApplyResources(this.pnlBarR, "pnlBarR");
			this.pnlBarR.Name = "pnlBarR";
			// 
			// grdList
			// 
			resources.ApplyResources(this.grdList, "grdList");
			this.grdList.MainView = this.gtvList;
			this.grdList.Name = "grdList";
			this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
			// 
			// gtvList
			// 
			this.gtvList.Appearance.HeaderPanel.FontSizeDelta = ((int)(resources.GetObject("gtvList.Appearance.HeaderPanel.FontSizeDelta")));
			this.gtvList.Appearance.HeaderPanel.Options.UseFont = true;
			this.gtvList.Appearance.Row.FontSizeDelta = ((int)(resources.GetObject("gtvList.Appearance.Row.FontSizeDelta")));
			this.gtvList.Appearance.Row.Options.UseFont = true;
			this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList3,
            this.gridColumn0});
			this.gtvList.GridControl = this.grdList;
			this.gtvList.Name = "gtvList";
			this.gtvList.OptionsBehavior.Editable = false;
			this.gtvList.OptionsCustomization.AllowColumnMoving = false;
			this.gtvList.OptionsCustomization.AllowFilter = false;
			this.gtvList.OptionsCustomization.AllowGroup = false;
			this.gtvList.OptionsMenu.EnableColumnMenu = false;
			this.gtvList.OptionsMenu.EnableFooterMenu = false;
			this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
			this.gtvList.OptionsView.ColumnAutoWidth = false;
			this.gtvList.OptionsView.ShowGroupPanel = false;
			this.gtvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gtvList_CustomDrawCell);
			// 
			// gtvList1
			// 
			resources.ApplyResources(this.gtvList1, "gtvList1");
			this.gtvList1.Name = "gtvList1";
			// 
			// gtvList3
			// 
			resources.ApplyResources(this.gtvList3, "gtvList3");
			this.gtvList3.Name = "gtvList3";
			// 
			// gridColumn0
			// 
			this.gridColumn0.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn0.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumn0, "gridColumn0");
			this.gridColumn0.Name = "gridColumn0";
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// FrameHostBarView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.pnlBarR);
			this.Name = "FrameHostBarView";
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
			this.pnlWork.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBarR)).EndInit();
			this.pnlBarR.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
