/*
 * Provides a grid editor for the step list of a TSOCFile, plus its initial-value and file-number
 * fields. The host calls LoadData first, then UpdateCtrl(true) to fill the controls and
 * UpdateCtrl(false) to write the two fields back. Every toolbar action edits FScripts.Steps
 * directly. It then rebuilds the grid with RefrashList and raises DoChanged. Most paths
 * dereference FScripts without a null check, so LoadData must run before any of them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IXSATRA.UIHost.SOC
{
	internal partial class FrameSOCStepEditor : UserControl
	{
		/// <summary>
		/// The edited object, set only by LoadData and shared by every action; steps are never
		/// copied into the grid, only displayed.
		/// </summary>
		private TSOCFile FScripts;
		
		private CPub.TPubLabelHint FLabelHint;

		#region --列定义

		/// <summary>
		/// These names serve both as DataTable column names and, through InitDataSource, as grid
		/// column FieldNames.
		/// </summary>
		private const string CCol_Index = "CCol_Index";
		private const string CCol_XH = "CCol_XH";
		private const string CCol_Cap = "CCol_Cap";
		private const string CCol_VSet = "CCol_VSet";
		private const string CCol_LimitA = "CCol_LimitA";
		private const string CCol_RSet = "CCol_RSet";

		#endregion

		#region --索引

		/// <summary>
		/// Positions in gtvList.Columns; InitDataSource binds DataTable column i to grid column i,
		/// so these must follow the order of the Columns.Add calls.
		/// </summary>
		private const int CCol_Index_n = 0;

		private const int CCol_XH_n = 1;

		private const int CCol_Cap_n = 2;

		private const int CCol_VSet_n = 3;

		private const int CCol_LimitA_n = 4;
		
		private const int CCol_RSet_n = 5;

		#endregion

		private bool FVisibleFileBH;
		
		public FrameSOCStepEditor()
		{
			InitializeComponent();

			CPub.TAppDevExpress.InitBarManager(barManager1);
			BindBarBtnEvent();
			InitDataSource();
			CPub.TAppDevExpress.PutdxBarImgTxt(barTool1, (CPub.TAppPublic.LangID == 0));

			FLabelHint = new CPub.TPubLabelHint();
			FLabelHint.PutLabelHint(this);

			lblInitV.Text += G_AppGlobal.GetDWV(true);
			
			gtvList.DoubleClick += gtvList_DoubleClick;
			gtvList.KeyDown += gtvList_KeyDown;

			// Offers the choices "1" to "8"; UpdateCtrl(false) parses the text and falls back to 1
			// if parsing fails.
			cbbFileBH.Properties.Items.Clear();
			for (int i = 1; i <= 8; i++)
			{
				cbbFileBH.Properties.Items.Add(i.ToString());
			}
		}
		
		/// <summary>
		/// All designer columns start hidden and read-only; only those passed to _SetColumn become
		/// visible, so the index column stays hidden.
		/// </summary>
		private void InitDataSource()
		{
			for (int i = 0; i < gtvList.Columns.Count; i++)
			{
				gtvList.Columns[i].Visible = false;
				gtvList.Columns[i].OptionsColumn.AllowEdit = false;
			}

			var LTable = new DataTable("ChlList");
			LTable.Columns.Add(CCol_Index, typeof(int));
			LTable.Columns.Add(CCol_XH, typeof(string));
			LTable.Columns.Add(CCol_Cap, typeof(string));
			LTable.Columns.Add(CCol_VSet, typeof(string));
			LTable.Columns.Add(CCol_LimitA, typeof(string));
			LTable.Columns.Add(CCol_RSet, typeof(string));

			// Only the six DataTable columns are bound (gtvListIndex to gtvList5); the remaining
			// designer columns keep no field and stay hidden.
			for (int i = 0; i < LTable.Columns.Count; i++)
			{
				DataColumn LColumn = LTable.Columns[i];
				gtvList.Columns[i].FieldName = LColumn.ColumnName;
			}
			grdList.DataSource = LTable;

			_SetColumn(CCol_XH_n, LangMRs.CSV_XH, 50);
			_SetColumn(CCol_Cap_n, LangMRs.CSV_Capa + G_AppGlobal.GetDWAh(true), 90);
			_SetColumn(CCol_VSet_n, LangMRs.CSV_Volt + G_AppGlobal.GetDWV(true), 90);
			_SetColumn(CCol_LimitA_n, LangMRs.CSV_OutA + G_AppGlobal.GetDWA(true), 90);
			_SetColumn(CCol_RSet_n, LangMRs.CSV_R + G_AppGlobal.GetInRDW(true), 90);
			
			CPub.TAppDevExpress.DisabledGridSort(gtvList);
			CPub.TAppDevExpress.PutEvenRowColor(gtvList);
		}

		/// <summary>
		/// A negative width, the default, keeps the designer width; the column is always made
		/// visible.
		/// </summary>
		private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
		{
			gtvList.Columns[AColIndex].Caption = ACaption;
			if (AWidth >= 0)
			{
				gtvList.Columns[AColIndex].Width = AWidth;
			}
			gtvList.Columns[AColIndex].Visible = true;
		}
		
		/// <summary>
		/// Returns null when the source is not a DataTable; RefrashList uses the result unchecked
		/// and relies on InitDataSource having run in the constructor.
		/// </summary>
		private DataTable GetDataSource()
		{
			if (grdList.DataSource is DataTable)
			{
				return (DataTable)grdList.DataSource;
			}
			else
			{
				return null;
			}
		}

		private void BindBarBtnEvent()
		{
			barbtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			barbtnClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			BarbtnExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
			BarbtnImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barbtnDIY_ItemClick);
		}

		/// <summary>
		/// One handler serves every toolbar button, matched by reference; the submenu itself has no
		/// handler, only its two entries.
		/// </summary>
		private void barbtnDIY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var iBarItem = e.Item;
			if (iBarItem == barbtnAdd)
			{
				AddItem();
				return;
			}
			if (iBarItem == barbtnEdit)
			{
				EditItem();
				return;
			}
			if (iBarItem == barbtnDelete)
			{
				DeleteItem();
				return;
			}
			if (iBarItem == barbtnUp)
			{
				MoveItem(-1);
				return;
			}
			if (iBarItem == barbtnDown)
			{
				MoveItem(1);
				return;
			}
			if (iBarItem == barbtnCopy)
			{
				CopyItem();
				return;
			}
			if (iBarItem == barbtnClear)
			{
				ClearItem();
				return;
			}
			if (iBarItem == BarbtnExportCSV)
			{
				ExportCSV();
				return;
			}
			if (iBarItem == BarbtnImportCSV)
			{
				ImportCSV();
				return;
			}
		}

		public bool VisibleFileBH
		{
			get { return FVisibleFileBH; }
			set
			{
				FVisibleFileBH = value;
				cbbFileBH.Visible = FVisibleFileBH;
				lblFileBH.Visible = FVisibleFileBH;
			}
		}

		#region --公共方法

		public void LoadData(TSOCFile AObj)
		{
			FScripts = AObj;
		}

		/// <summary>
		/// True pushes model to controls; false reads back InitV (default 0 on bad text) and FileBH
		/// (default 1). Steps are not read back because actions already edit them in place.
		/// </summary>
		public void UpdateCtrl(bool AToCtrl)
		{
			if (AToCtrl)
			{
				RefrashList();
				edtInitV.Text = FScripts.Config.InitV.ToString();
				cbbFileBH.Text = FScripts.Config.FileBH.ToString();
			}
			else
			{
				FScripts.Config.InitV = FenveDor.PublicSys.StrToFloatDef(edtInitV.Text, 0d);
				FScripts.Config.FileBH = FenveDor.PublicSys.StrToIntDef(cbbFileBH.Text, 1);
			}
		}

		/// <summary>
		/// Rebuilds every row from scratch in Steps order, so row handle N always matches Steps[N];
		/// EndUpdate sits in finally so the grid resumes even if a step accessor throws.
		/// </summary>
		private void RefrashList()
		{
			grdList.BeginUpdate();
			try
			{
				var LDT = GetDataSource();
				LDT.Rows.Clear();
				for (int iIndex = 0; iIndex < FScripts.Steps.Count; iIndex++)
				{
					var LItem = FScripts.Steps[iIndex];
					var LDR = LDT.NewRow();
					{
						LDR[CCol_Index] = iIndex;
						// Shown number is one-based: the step at index 0 shows 1.
						LDR[CCol_XH] = iIndex + 1;
						LDR[CCol_Cap] = LItem.DTCap();
						LDR[CCol_VSet] = LItem.DTSetV();
						LDR[CCol_RSet] = LItem.DTSetR();
						LDR[CCol_LimitA] = LItem.DTLimitA();
					}
					LDT.Rows.Add(LDR);
				}
			}
			finally
			{
				grdList.EndUpdate();
			}
		}

		#region --处理方法

		/// <summary>
		/// The dialog gets null so it opens empty; the model changes only when the dialog reports
		/// IsUpdate.
		/// </summary>
		public void AddItem()
		{
			if (!CheckList())
			{
				return;
			}
			int iIndex = -1;
			var LDialog = new FormSOCEditItem();
			LDialog.PutData(null);
			LDialog.ShowDialog();
			if (LDialog.IsUpdate)
			{
				var LItem = FScripts.AddItem(iIndex);
				LDialog.GetData(LItem);
				RefrashList();
				DoChanged();
			}
		}

		public void EditItem()
		{
			var LItem = SelectedListItem;
			if (LItem == null)
			{
				return;
			}
			var LDialog = new FormSOCEditItem();
			LDialog.PutData(LItem);
			LDialog.ShowDialog();
			if (LDialog.IsUpdate)
			{
				LDialog.GetData(LItem);
				RefrashList();
				DoChanged();
			}
		}

		public void DeleteItem()
		{
			var LItem = SelectedListItem;
			if (LItem == null)
			{
				return;
			}
			FScripts.DeleteItem2(LItem);
			RefrashList();
			DoChanged();
		}

		/// <summary>
		/// APos 1 moves the focused step down, any other value moves it up. Example with 3 steps:
		/// focus 1 and APos -1 swaps steps 0 and 1; focus 2 and APos 1 gives index 3, which is out
		/// of range, so nothing happens.
		/// </summary>
		private void MoveItem(int APos)
		{
			if (FScripts.Steps.Count == 0)
			{
				return;
			}

			int iIndex1, iIndex2;
			iIndex1 = this.SelectedListIndex;
			if (APos == 1)
			{
				iIndex2 = iIndex1 + 1;
				if (iIndex2 >= FScripts.Steps.Count)
				{
					return;
				}
			}
			else
			{
				iIndex2 = iIndex1 - 1;
				if (iIndex2 < 0)
				{
					return;
				}
			}

			var LItem = FScripts.Steps[iIndex2];
			FScripts.Steps[iIndex2] = FScripts.Steps[iIndex1];
			FScripts.Steps[iIndex1] = LItem;
			RefrashList();
			DoChanged();
			// Focus is set after the rebuild so it follows the moved step.
			this.SelectedListIndex = iIndex2;
		}

		private void CopyItem()
		{
			var LItem = SelectedListItem;
			if (LItem == null)
			{
				return;
			}

			if (!CheckList())
			{
				return;
			}

			// Assign fills a fresh object, so editing the copy later does not touch the source
			// step.
			var LCopyItem = new TSOCStepItem();
			LCopyItem.Assign(LItem);
			FScripts.AddItem(LCopyItem);

			RefrashList();
			DoChanged();
			// Count is one past the last row; the setter clamps it, so the last row gets focus.
			this.SelectedListIndex = FScripts.Steps.Count;
		}

		private void ClearItem()
		{
			bool bo = (FenveDor.PublicSys.ConfirmMsg(LangMRs.StepEditerClearItem));
			if (!bo)
			{
				return;
			}
			FScripts.ClearItems();
			RefrashList();
			DoChanged();
		}

		private void ImportCSV()
		{
			var LOpenFileDialog = new OpenFileDialog();
			LOpenFileDialog.Filter = "csv|*.csv";
			LOpenFileDialog.DefaultExt = "csv";
			if (LOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				string sRet = "";
				// On failure the reason in sRet is shown and the grid and change flag are left
				// untouched.
				if (!FScripts.LoadCSVFile(LOpenFileDialog.FileName, ref sRet))
				{
					FenveDor.PublicSys.InfMsg(LangMRs.StepEditer_Fail + FenveDor.PubTypes.NewLines + sRet);
					return;
				}
				RefrashList();
				DoChanged();
			}
		}

		private void ExportCSV()
		{
			var LSSDialog = new SaveFileDialog();
			LSSDialog.Filter = "csv|*.csv";
			LSSDialog.DefaultExt = "csv";
			if (LSSDialog.ShowDialog() == DialogResult.OK)
			{
				FScripts.SaveCSVFile(LSSDialog.FileName);
				FenveDor.PublicSys.InfMsg(LangMRs.StepEditer_Success);
			}
		}

		#endregion

		#region --事件

		private void gtvList_DoubleClick(object sender, EventArgs e)
		{
			EditItem();
		}

		private void gtvList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DeleteItem();
			}
		}

		#endregion

		/// <summary>
		/// Add and Copy refuse once the list holds 200 steps; the message appends the limit after a
		/// dash.
		/// </summary>
		private bool CheckList()
		{
			if (FScripts.Steps.Count >= 200)
			{
				string s = LangMRs.FrameSEQStepEditor_CheckList;
				FenveDor.PublicSys.InfMsg(string.Format("{0}-{1}", s, 200));
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Forwards the change notice to the model; does nothing before LoadData.
		/// </summary>
		private void DoChanged()
		{
			if (FScripts != null)
			{
				FScripts.DoChanged();
			}
		}

		#endregion

		#region --属性

		/// <summary>
		/// Getter gives the focused row handle, or -1 when the grid is empty. Setter clamps values
		/// past the end to the last row and ignores any exception from setting focus.
		/// </summary>
		private int SelectedListIndex
		{
			get
			{
				int iRet = -1;
				if (gtvList.RowCount > 0)
				{
					iRet = gtvList.FocusedRowHandle;
				}
				return iRet;
			}
			set
			{
				if (gtvList.RowCount == 0)
				{
					return;
				}
				try
				{
					int iIndex = value;
					if (iIndex >= gtvList.RowCount)
					{
						iIndex = gtvList.RowCount - 1;
					}
					gtvList.FocusedRowHandle = iIndex;
				}
				catch
				{ }
			}
		}
		
		/// <summary>
		/// Uses the row handle directly as a Steps index, valid because RefrashList adds rows in
		/// Steps order.
		/// </summary>
		private TSOCStepItem SelectedListItem
		{
			get
			{
				TSOCStepItem LRet = null;
				if (FScripts == null)
				{
					return LRet;
				}
				if (gtvList.RowCount > 0)
				{
					int iIndex = gtvList.FocusedRowHandle;
					LRet = FScripts.Steps[iIndex];
				}
				return LRet;
			}
		}

		/// <summary>
		/// Fails when InitV is below zero; -99 is the fallback passed to GetEdtValue. The hint is
		/// built from the label's hint plus an error text; AHint is left unchanged on success.
		/// </summary>
		public bool TryCheckTJ(ref string AHint)
		{
			bool bNext = false;

			if (CPub.TAppDevExpress.GetEdtValue(edtInitV, -99) < 0)
			{
				AHint = FLabelHint.GetLabelHint(lblInitV) + "," + CPub.TAppPublic.C_Error;
				return bNext;
			}

			return true;
		}

		#endregion
	}
}
