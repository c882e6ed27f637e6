/*
 * Wraps a read-only DevExpress grid in a reusable control with a fixed set of 21 columns. Most of
 * the columns start visible with blank captions, and the first column starts hidden. Derived
 * controls label and align columns by position with _SetColumn and _SetAlign. They bind a
 * DataTable through PutDataSource and read it back with GetDataSource. The grid view is built in
 * InitializeComponent before the constructor passes it to TAppDevExpress.InitGrid, and subclasses
 * override GetSelection to report what is selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace CPub
{
    public class FrameCustomListViewGrid : UserControl
    {
        public EventPubLVSelectedItem OnMySelectedItem;

        public FrameCustomListViewGrid()
        {
            InitializeComponent();
            // With scaling turned off, the designer's pixel widths stay as they are instead of
            // being resized for font or DPI.
            AutoScaleMode = AutoScaleMode.None;
            TAppDevExpress.InitGrid(gtvList);

        }

        public GridView Grid
        {
            get
            {
                return gtvList;
            }
        }

        /// <summary>
        /// AColIndex is the position in the Columns collection, not the on-screen position, so
        /// index 0 is the designer's hidden first column. Calling this with 0 makes that column
        /// visible. A negative AWidth, such as the default -1, keeps the current width, which is 80
        /// for columns 1 to 16.
        /// </summary>
        protected void _SetColumn(int AColIndex,string ACaption,int AWidth=-1)
        {
            Grid.Columns[AColIndex].Caption =ACaption;
            if(AWidth>=0)
            {
                Grid.Columns[AColIndex].Width=AWidth;
            }
            Grid.Columns[AColIndex].Visible=true;
        }
        /// <summary>
        /// AFX 1 centers the cell text and AFX 2 right-aligns it; any other value, such as 0 or 3,
        /// resets it to the default alignment.
        /// </summary>
        protected void _SetAlign(int AColIndex,int AFX=0)
        {
            if (AFX == 1)
            {
                Grid.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            }
            else if (AFX == 2)
            {
                Grid.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
            else
            {
                Grid.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Default;
            }
        }

        /// <summary>
        /// Returns null when the grid has no source or when its source is some other type, so
        /// callers must check for null.
        /// </summary>
        protected DataTable GetDataSource()
        {
           if(grdList.DataSource is DataTable)
            {
                return (DataTable)grdList.DataSource;
            }
            return null;

        }
        protected void PutDataSource(DataTable AObj)
        {
            grdList.DataSource = AObj;
        }

        public bool MultiSelect
        {
            get
            {
                return gtvList.OptionsSelection.MultiSelect;
            }
            set
            {
                gtvList.OptionsSelection.MultiSelect = value;
            }
        }

        /// <summary>
        /// The base control has no selection to report and always returns null.
        /// </summary>
        public virtual object GetSelection()
        {
            return null;
        }                    

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList0;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn grdList4;
        private DevExpress.XtraGrid.Columns.GridColumn grdList5;
        private DevExpress.XtraGrid.Columns.GridColumn grdList6;
        private DevExpress.XtraGrid.Columns.GridColumn grdList7;
        private DevExpress.XtraGrid.Columns.GridColumn grdList8;
        private DevExpress.XtraGrid.Columns.GridColumn grdList9;
        private DevExpress.XtraGrid.Columns.GridColumn grdList10;
        private DevExpress.XtraGrid.Columns.GridColumn grdList11;
        private DevExpress.XtraGrid.Columns.GridColumn grdList12;
        private DevExpress.XtraGrid.Columns.GridColumn grdList13;
        private DevExpress.XtraGrid.Columns.GridColumn grdList14;
        private DevExpress.XtraGrid.Columns.GridColumn grdList15;
        private DevExpress.XtraGrid.Columns.GridColumn grdList16;
        private DevExpress.XtraGrid.Columns.GridColumn grdList17;
        private DevExpress.XtraGrid.Columns.GridColumn grdList18;
        private DevExpress.XtraGrid.Columns.GridColumn grdList19;
        private DevExpress.XtraGrid.Columns.GridColumn grdList20;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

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

        /// <summary>
        /// The order of the AddRange call sets the column indexes used by _SetColumn and _SetAlign.
        /// The BeginInit and EndInit calls bracket the setup so the grid applies its settings
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdList20 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.grdList.Size = new System.Drawing.Size(1036, 573);
            this.grdList.TabIndex = 3;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Appearance.HeaderPanel.FontSizeDelta = 1;
            this.gtvList.Appearance.HeaderPanel.Options.UseFont = true;
            this.gtvList.Appearance.Row.FontSizeDelta = 1;
            this.gtvList.Appearance.Row.Options.UseFont = true;
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList0,
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.grdList4,
            this.grdList5,
            this.grdList6,
            this.grdList7,
            this.grdList8,
            this.grdList9,
            this.grdList10,
            this.grdList11,
            this.grdList12,
            this.grdList13,
            this.grdList14,
            this.grdList15,
            this.grdList16,
            this.grdList17,
            this.grdList18,
            this.grdList19,
            this.grdList20});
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
            // 
            // gtvList0
            // 
            this.gtvList0.Caption = "gridColumn1";
            this.gtvList0.Name = "gtvList0";
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = " ";
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 80;
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = " ";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 80;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = " ";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 80;
            // 
            // grdList4
            // 
            this.grdList4.AppearanceCell.Options.UseTextOptions = true;
            this.grdList4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdList4.Caption = " ";
            this.grdList4.Name = "grdList4";
            this.grdList4.Visible = true;
            this.grdList4.VisibleIndex = 3;
            this.grdList4.Width = 80;
            // 
            // grdList5
            // 
            this.grdList5.AppearanceCell.Options.UseTextOptions = true;
            this.grdList5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList5.Caption = " ";
            this.grdList5.Name = "grdList5";
            this.grdList5.Visible = true;
            this.grdList5.VisibleIndex = 4;
            this.grdList5.Width = 80;
            // 
            // grdList6
            // 
            this.grdList6.AppearanceCell.Options.UseTextOptions = true;
            this.grdList6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList6.Caption = " ";
            this.grdList6.Name = "grdList6";
            this.grdList6.Visible = true;
            this.grdList6.VisibleIndex = 5;
            this.grdList6.Width = 80;
            // 
            // grdList7
            // 
            this.grdList7.AppearanceCell.Options.UseTextOptions = true;
            this.grdList7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList7.Caption = " ";
            this.grdList7.Name = "grdList7";
            this.grdList7.Visible = true;
            this.grdList7.VisibleIndex = 6;
            this.grdList7.Width = 80;
            // 
            // grdList8
            // 
            this.grdList8.AppearanceCell.Options.UseTextOptions = true;
            this.grdList8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdList8.Caption = " ";
            this.grdList8.Name = "grdList8";
            this.grdList8.Visible = true;
            this.grdList8.VisibleIndex = 7;
            this.grdList8.Width = 80;
            // 
            // grdList9
            // 
            this.grdList9.AppearanceCell.Options.UseTextOptions = true;
            this.grdList9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdList9.Caption = " ";
            this.grdList9.Name = "grdList9";
            this.grdList9.Visible = true;
            this.grdList9.VisibleIndex = 8;
            this.grdList9.Width = 80;
            // 
            // grdList10
            // 
            this.grdList10.Caption = " ";
            this.grdList10.Name = "grdList10";
            this.grdList10.Visible = true;
            this.grdList10.VisibleIndex = 9;
            this.grdList10.Width = 80;
            // 
            // grdList11
            // 
            this.grdList11.Caption = " ";
            this.grdList11.Name = "grdList11";
            this.grdList11.Visible = true;
            this.grdList11.VisibleIndex = 10;
            this.grdList11.Width = 80;
            // 
            // grdList12
            // 
            this.grdList12.Caption = " ";
            this.grdList12.Name = "grdList12";
            this.grdList12.Visible = true;
            this.grdList12.VisibleIndex = 11;
            this.grdList12.Width = 80;
            // 
            // grdList13
            // 
            this.grdList13.Caption = " ";
            this.grdList13.Name = "grdList13";
            this.grdList13.Visible = true;
            this.grdList13.VisibleIndex = 12;
            this.grdList13.Width = 80;
            // 
            // grdList14
            // 
            this.grdList14.Caption = " ";
            this.grdList14.Name = "grdList14";
            this.grdList14.Visible = true;
            this.grdList14.VisibleIndex = 13;
            this.grdList14.Width = 80;
            // 
            // grdList15
            // 
            this.grdList15.Caption = " ";
            this.grdList15.Name = "grdList15";
            this.grdList15.Visible = true;
            this.grdList15.VisibleIndex = 14;
            this.grdList15.Width = 80;
            // 
            // grdList16
            // 
            this.grdList16.Caption = " ";
            this.grdList16.Name = "grdList16";
            this.grdList16.Visible = true;
            this.grdList16.VisibleIndex = 15;
            this.grdList16.Width = 80;
            // 
            // grdList17
            // 
            this.grdList17.Caption = " ";
            this.grdList17.Name = "grdList17";
            this.grdList17.Visible = true;
            this.grdList17.VisibleIndex = 16;
            // 
            // grdList18
            // 
            this.grdList18.Caption = " ";
            this.grdList18.Name = "grdList18";
            this.grdList18.Visible = true;
            this.grdList18.VisibleIndex = 17;
            // 
            // grdList19
            // 
            this.grdList19.Caption = " ";
            this.grdList19.Name = "grdList19";
            this.grdList19.Visible = true;
            this.grdList19.VisibleIndex = 18;
            // 
            // grdList20
            // 
            this.grdList20.Caption = " ";
            this.grdList20.Name = "grdList20";
            this.grdList20.Visible = true;
            this.grdList20.VisibleIndex = 19;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // FrameCustomListViewGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Name = "FrameCustomListViewGrid";
            this.Size = new System.Drawing.Size(1036, 573);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
