namespace N3918.UIHost
{
    partial class FrameHostListView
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

        private void InitializeComponent()
        {
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvListIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(1027, 505);
            this.grdList.TabIndex = 1;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Appearance.HeaderPanel.FontSizeDelta = 3;
            this.gtvList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gtvList.Appearance.Row.FontSizeDelta = 3;
            this.gtvList.Appearance.Row.Options.UseFont = true;
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvListIP,
            this.gtvList3,
            this.grdList4,
            this.grdList5,
            this.grdList6,
            this.grdList7,
            this.grdList10,
            this.grdList12,
            this.grdList11});
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsBehavior.Editable = false;
            this.gtvList.OptionsCustomization.AllowColumnMoving = false;
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            this.gtvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gtvList_CustomDrawCell);
            this.gtvList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gtvList_FocusedRowChanged);
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = "gridColumn1";
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = "ON";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 0;
            this.gtvList2.Width = 42;
            // 
            // gtvListIP
            // 
            this.gtvListIP.Caption = "通信端口";
            this.gtvListIP.Name = "gtvListIP";
            this.gtvListIP.Visible = true;
            this.gtvListIP.VisibleIndex = 1;
            this.gtvListIP.Width = 140;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "通道名称";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 138;
            // 
            // grdList4
            // 
            this.grdList4.Caption = "功能模式";
            this.grdList4.Name = "grdList4";
            this.grdList4.Visible = true;
            this.grdList4.VisibleIndex = 3;
            this.grdList4.Width = 110;
            // 
            // grdList5
            // 
            this.grdList5.AppearanceCell.Options.UseTextOptions = true;
            this.grdList5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList5.Caption = "电压";
            this.grdList5.Name = "grdList5";
            this.grdList5.Visible = true;
            this.grdList5.VisibleIndex = 4;
            this.grdList5.Width = 100;
            // 
            // grdList6
            // 
            this.grdList6.AppearanceCell.Options.UseTextOptions = true;
            this.grdList6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList6.Caption = "电流";
            this.grdList6.Name = "grdList6";
            this.grdList6.Visible = true;
            this.grdList6.VisibleIndex = 5;
            this.grdList6.Width = 100;
            // 
            // grdList7
            // 
            this.grdList7.AppearanceCell.Options.UseTextOptions = true;
            this.grdList7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList7.Caption = "功率";
            this.grdList7.Name = "grdList7";
            this.grdList7.Visible = true;
            this.grdList7.VisibleIndex = 6;
            this.grdList7.Width = 100;
            // 
            // grdList10
            // 
            this.grdList10.Caption = "状态";
            this.grdList10.Name = "grdList10";
            this.grdList10.Visible = true;
            this.grdList10.VisibleIndex = 7;
            this.grdList10.Width = 100;
            // 
            // grdList12
            // 
            this.grdList12.Caption = "运行信息";
            this.grdList12.Name = "grdList12";
            this.grdList12.Visible = true;
            this.grdList12.VisibleIndex = 8;
            this.grdList12.Width = 240;
            // 
            // grdList11
            // 
            this.grdList11.Caption = "数据文件";
            this.grdList11.Name = "grdList11";
            this.grdList11.Visible = true;
            this.grdList11.VisibleIndex = 9;
            this.grdList11.Width = 200;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FrameHostListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Name = "FrameHostListView";
            this.Size = new System.Drawing.Size(1027, 505);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn grdList4;
        private DevExpress.XtraGrid.Columns.GridColumn grdList5;
        private DevExpress.XtraGrid.Columns.GridColumn grdList6;
        private DevExpress.XtraGrid.Columns.GridColumn grdList7;
        private DevExpress.XtraGrid.Columns.GridColumn grdList10;
        private DevExpress.XtraGrid.Columns.GridColumn grdList11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdList12;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListIP;
    }
}
