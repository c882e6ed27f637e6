/*
 * Shows a list of channel pages in a read-only DevExpress grid, one row per TChlPage, with the
 * grid bound to an in-memory DataTable. InitDataSource runs from the constructor: it creates the
 * table columns and binds them to the grid columns by position. InitList then makes one row per
 * page and stores only the page's list index. RefrashList fills the other cells from the same
 * pages. The stored index links each row back to FChlList: the focus handler uses it to raise
 * OnMySelectedItem with the page, and the draw handler uses it to color the ON cell. InitList must
 * run before RefrashList and before any row is focused or drawn, because all three read FChlList.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using CPub;
using FenveDor;
using ALSAVIA.Host;

namespace ALSAVIA.UIHost
{
	internal class FrameHostListView : UserControl
	{
		private IContainer components;
		/// <summary>
		/// grdList is the hosted control and gtvList its only view. The designer adds 21 columns,
		/// gtvList0 through grdList20, and their order in gtvList.Columns is the position that the
		/// *_n constants index.
		/// </summary>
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
		/// These names become both the DataTable column names and the grid columns' FieldName
		/// values. Row cells are read and written through them.
		/// </summary>
		private const string CCol_Index = "CCol_Index";
		private const string CCol_ON = "CCol_ON";
		private const string CCol_PortName = "CCol_PortName";
		private const string CCol_ChlName = "CCol_ChlName";
		private const string CCol_FunMode = "CCol_FunMode";
		private const string CCol_V = "CCol_V";
		private const string CCol_A = "CCol_A";
		private const string CCol_P = "CCol_P";
		private const string CCol_R = "CCol_R";
		private const string CCol_T = "CCol_T";
		private const string CCol_AH = "CCol_AH";
		private const string CCol_ZTExp = "CCol_ZTExp";
		private const string CCol_OnTime = "CCol_OnTime";
		private const string CCol_ZHRet = "CCol_ZHRet";
		private const string CCol_ZHRet2 = "CCol_ZHRet2";
		private const string CCol_ZHRet3 = "CCol_ZHRet3";
		private const string CCol_ZHRet4 = "CCol_ZHRet4";
		private const string CCol_ZHRet5 = "CCol_ZHRet5";
		private const string CCol_ZHRet6 = "CCol_ZHRet6";
		private const string CCol_DataFile = "CCol_DataFile";

		/// <summary>
		/// Each constant is a position in both the DataTable and gtvList.Columns, so it must match
		/// the order in which InitDataSource adds table columns. Reordering one list without the
		/// other shows data under the wrong caption.
		/// </summary>
		private const int CCol_Index_n = 0;
		private const int CCol_ON_n = 1;
		private const int CCol_PortName_n = 2;
		private const int CCol_ChlName_n = 3;
		private const int CCol_FunMode_n = 4;
		private const int CCol_V_n = 5;
		private const int CCol_A_n = 6;
		private const int CCol_P_n = 7;
		private const int CCol_R_n = 8;
		private const int CCol_T_n = 9;
		private const int CCol_AH_n = 10;
		private const int CCol_ZTExp_n = 11;
		private const int CCol_OnTime_n = 12;
		private const int CCol_ZHRet_n = 13;
		private const int CCol_ZHRet2_n = 14;
		private const int CCol_ZHRet3_n = 15;
		private const int CCol_ZHRet4_n = 16;
		private const int CCol_ZHRet5_n = 17;
		private const int CCol_ZHRet6_n = 18;
		private const int CCol_DataFile_n = 19;

		/// <summary>
		/// Set by InitList. A row's CCol_Index value is its index into this list.
		/// </summary>
		private ALSAVIA.Host.TChlPageList FChlList;

		public event EventPubLVSelectedItem OnMySelectedItem;

		/// <summary>
		/// InitDataSource needs the columns that InitializeComponent creates. The port column is
		/// hidden after InitDataSource because _SetColumn has just made it visible.
		/// </summary>
		public FrameHostListView()
		{
			InitializeComponent();
			InitDataSource();

			this.VisibleColumnPortName = false;

			this.gtvList.CustomDrawCell += this.gtvList_CustomDrawCell;
			this.gtvList.FocusedRowChanged += this.gtvList_FocusedRowChanged;
		}

		public bool VisibleColumnPortName
		{
			get
			{
				return this.gtvList.Columns[CCol_PortName_n].Visible;
			}
			set
			{
				this.gtvList.Columns[CCol_PortName_n].Visible = value;
			}
		}

		/// <summary>
		/// Builds the 20-column table and shows only the columns that get a caption here. Index 0
		/// (row index), index 10 (CCol_AH) and grid column 20, which has no table column, stay
		/// hidden.
		/// </summary>
		private void InitDataSource()
		{
			DataColumn vDataCol;
			// Every column starts hidden and non-editable, so only the columns later passed to
			// _SetColumn appear.
			for (int i = 0; i < this.gtvList.Columns.Count; i++)
			{
				this.gtvList.Columns[i].Visible = false;
				this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
			}

			DataTable VDataTable = new System.Data.DataTable("ChlList");
			VDataTable.Columns.Add(CCol_Index, typeof(int));
			VDataTable.Columns.Add(CCol_ON, typeof(string));
			VDataTable.Columns.Add(CCol_PortName, typeof(string));
			VDataTable.Columns.Add(CCol_ChlName, typeof(string));
			VDataTable.Columns.Add(CCol_FunMode, typeof(string));
			VDataTable.Columns.Add(CCol_V, typeof(string));
			VDataTable.Columns.Add(CCol_A, typeof(string));
			VDataTable.Columns.Add(CCol_P, typeof(string));
			VDataTable.Columns.Add(CCol_R, typeof(string));
			VDataTable.Columns.Add(CCol_T, typeof(string));
			VDataTable.Columns.Add(CCol_AH, typeof(string));
			VDataTable.Columns.Add(CCol_ZTExp, typeof(string));
			VDataTable.Columns.Add(CCol_OnTime, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet2, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet3, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet4, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet5, typeof(string));
			VDataTable.Columns.Add(CCol_ZHRet6, typeof(string));
			VDataTable.Columns.Add(CCol_DataFile, typeof(string));

			// Binding is by position: grid column i takes the name of table column i. The 21st
			// grid column is never bound.
			for (int i = 0; i < VDataTable.Columns.Count; i++)
			{
				vDataCol = VDataTable.Columns[i];
				this.gtvList.Columns[i].FieldName = vDataCol.ColumnName;
			}

			this.grdList.DataSource = VDataTable;

			this._SetColumn(CCol_ON_n, "ON", 40);
			this._SetColumn(CCol_PortName_n, "通信端口", 100);
			this._SetColumn(CCol_ChlName_n, "通道", 90);
			this._SetColumn(CCol_FunMode_n, "功能模式", 90);	

			this._SetColumn(CCol_V_n, "电压" + TAppPublic.GetVDW(true), 90);
			this._SetColumn(CCol_A_n, "电流" + TAppPublic.GetADW(true), 90);
			this._SetColumn(CCol_P_n, "功率" + TAppPublic.GetPDW(true), 90);	
			this._SetColumn(CCol_R_n, "电阻" + TAppPublic.GetRDW(true), 80);
			this._SetColumn(CCol_T_n, "温度" + TAppPublic.GetTDW(true), 70);
			this._SetColumn(CCol_ZTExp_n, "状态", 80);
			// No width is passed, so this column keeps the width set in the designer.
			this._SetColumn(CCol_OnTime_n, "运行时间");
			this._SetColumn(CCol_ZHRet_n, "运行信息", 80);
			this._SetColumn(CCol_ZHRet2_n, " ", 80);
			this._SetColumn(CCol_ZHRet3_n, " ", 80);
			this._SetColumn(CCol_ZHRet4_n, " ", 80);
			this._SetColumn(CCol_ZHRet5_n, " ", 80);
			this._SetColumn(CCol_ZHRet6_n, " ", 80);
			this._SetColumn(CCol_DataFile_n, "数据文件", 200);

			// Style 2 right-aligns and style 1 centres. CCol_AH is aligned here but stays hidden.
			this._SetAlign(CCol_V_n, 2);
			this._SetAlign(CCol_A_n, 2);
			this._SetAlign(CCol_P_n, 2);
			this._SetAlign(CCol_R_n, 2);
			this._SetAlign(CCol_T_n, 2);
			this._SetAlign(CCol_AH_n, 2);
			this._SetAlign(CCol_OnTime_n, 1);

			TAppDevExpress.DisabledGridSort(this.gtvList);
			TAppDevExpress.PutEvenRowColor(this.gtvList);
		}

		/// <summary>
		/// A negative AWidth, the default, leaves the current width. The column is always made
		/// visible.
		/// </summary>
		private void _SetColumn(int AColIndex, string ACaption, int AWidth=-1)
		{
			this.gtvList.Columns[AColIndex].Caption = ACaption;
			if (AWidth >= 0)
			{
				this.gtvList.Columns[AColIndex].Width = AWidth;
			}
			this.gtvList.Columns[AColIndex].Visible = true;
		}

		/// <summary>
		/// Any AFX other than 1 or 2 leaves the existing alignment as it is; it does not reset it
		/// to default.
		/// </summary>
		private void _SetAlign(int AColIndex, int AFX=0)
		{/* 0-默认 1-居中 2-右 */
			if (AFX == 1)
			{
				this.gtvList.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			}
			else if (AFX == 2)
			{
				this.gtvList.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			}
		}

		/// <summary>
		/// Returns null when DataSource has been set to anything other than a DataTable.
		/// </summary>
		private DataTable GetDataSource()
		{
			if (this.grdList.DataSource is DataTable)
			{
				return (System.Data.DataTable)this.grdList.DataSource;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Replaces all rows with AList.Count new rows. Each row gets its list index and empty ON,
		/// port and channel text. The other cells stay DBNull until RefrashList runs, and an empty
		/// list gives an empty grid.
		/// </summary>
		public void InitList(ALSAVIA.Host.TChlPageList AList)
		{
			this.FChlList = AList;

			DataTable VDataTable = this.GetDataSource();
			VDataTable.Rows.Clear();

			ALSAVIA.Host.TChlPage VPage;
			DataRow VRow;
			for (int i = 0; i < AList.Count; i++)
			{
				VPage = AList[i];
				VRow = VDataTable.NewRow();
				VRow[CCol_Index] = i;
				VRow[CCol_ON] = "";
				VRow[CCol_PortName] = "";
				VRow[CCol_ChlName] = "";
				VDataTable.Rows.Add(VRow);
			} 
		}

		/// <summary>
		/// Rewrites every cell of row i from FChlList[i], so the rows must still match the list
		/// that InitList was given. If the list changes size, InitList has to be called again.
		/// EndUpdate sits in finally, so the grid resumes painting even after the early return or a
		/// throwing page call.
		/// </summary>
		public void RefrashList()
		{
			this.grdList.BeginUpdate();
			try
			{
				DataTable VDataTable = this.GetDataSource();
				if (VDataTable == null)
				{
					return;
				}

				ALSAVIA.Host.TChlPage VPage;
				DataRow VRow;
				string SFileName;

				for (int i = 0; i < VDataTable.Rows.Count; i++)
				{
					VPage = FChlList[i];
					VRow = VDataTable.Rows[i];

					VRow[CCol_PortName] = VPage.HostChl.PortName;
					VRow[CCol_ChlName] = VPage.DevID.GetCaption();
					VRow[CCol_FunMode] = VPage.DTModeFunc();
					VRow[CCol_V] = VPage.DTVValue(false);
					VRow[CCol_A] = VPage.DTAValue(false);
					VRow[CCol_P] = VPage.DTPValue(false);
					VRow[CCol_R] = VPage.DTRValue(false);
					VRow[CCol_T] = VPage.DTTEMPValue(false);
					VRow[CCol_ZTExp] = VPage.DTDevState();
					VRow[CCol_OnTime] = VPage.DTOnTime();
					VRow[CCol_ZHRet] = VPage.DTRetToLine(0, false);
					VRow[CCol_ZHRet2] = VPage.DTRetToLine(1, false);
					VRow[CCol_ZHRet3] = VPage.DTRetToLine(2, false);
					VRow[CCol_ZHRet4] = VPage.DTRetToLine(3, false);
					VRow[CCol_ZHRet5] = VPage.DTRetToLine(4, false);
					VRow[CCol_ZHRet6] = VPage.DTRetToLine(5, false);
					// The data file name is shown only while recording runs; otherwise the cell is
					// emptied.
					if (VPage.RecordDAT.IsRun)
					{
						SFileName = VPage.RecordDAT.FileName;
					}
					else
					{
						SFileName = "";
					}
					VRow[CCol_DataFile] = SFileName;
				}
			}
			finally
			{
				this.grdList.EndUpdate();
			}
		}
		public void SetPopMenus(System.Windows.Forms.ContextMenuStrip AObj)
		{
			this.grdList.ContextMenuStrip = AObj;
		}

		/// <summary>
		/// Reads the page index from the row's CCol_Index cell rather than using the row handle.
		/// Handles that are not valid, such as when no row is focused, are ignored. The page is
		/// looked up only when someone is subscribed.
		/// </summary>
		private void gtvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			ALSAVIA.Host.TChlPage VPage = null;
			DevExpress.XtraGrid.Views.Grid.GridView VGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (VGridView == null)
			{
				return;
			}

			if (!VGridView.IsValidRowHandle(e.FocusedRowHandle))
			{
				return;
			}

			int VIndex = Convert.ToInt32(VGridView.GetRowCellValue(e.FocusedRowHandle, CCol_Index));
			if (this.OnMySelectedItem != null)
			{
				VPage = this.FChlList[VIndex];
				this.OnMySelectedItem(this, new PubLVSelectedItemArgs(VPage));
			}
		}
		/// <summary>
		/// The ON column's background takes the color from the page's DTOnColor, and the returned
		/// text is not used. The state column is always drawn in red. Columns are matched by
		/// AbsoluteIndex against the position constants.
		/// </summary>
		private void gtvList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView VGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (VGridView == null)
			{
				return;
			}

			if (e.Column.AbsoluteIndex == CCol_ON_n)
			{
				int VIndex = Convert.ToInt32(VGridView.GetRowCellValue(e.RowHandle, CCol_Index));
				Color VColor;
				string SText;
				this.FChlList[VIndex].DTOnColor(out VColor, out SText);
				e.Appearance.BackColor = VColor;
			}
			else if (e.Column.AbsoluteIndex == CCol_ZTExp_n)
			{
				e.Appearance.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// AIndex is an offset from the first running-info column, so 0 to 5 maps to columns 13 to
		/// 18; for example, AIndex 2 sets column 15 (CCol_ZHRet3). A null or empty text becomes a
		/// single space.
		/// </summary>
		public void PutHeadStr(int AIndex, string AText)
		{
			if(string.IsNullOrEmpty(AText))
			{
				this.gtvList.Columns[CCol_ZHRet_n + AIndex].Caption = " ";
			}
			else
			{
				this.gtvList.Columns[CCol_ZHRet_n + AIndex].Caption = AText;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer settings make the view non-editable and turn off column moving, filtering,
		/// grouping, sorting and the column and footer menus. ColumnAutoWidth is off, so the widths
		/// set in _SetColumn are used as given.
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
			this.grdList.Size = new System.Drawing.Size(1248, 505);
			this.grdList.TabIndex = 2;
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
			// FrameHostListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grdList);
			this.Name = "FrameHostListView";
			this.Size = new System.Drawing.Size(1248, 505);
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
