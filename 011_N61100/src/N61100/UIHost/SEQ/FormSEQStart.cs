/*
 * Shows a dialog where the user sets one number per channel page and then applies it. PutChl fills
 * FChlList and builds one grid row per channel with LoadList. MgrConfig(true) then fills each row
 * with the value held in that channel's INIMgr. On OK, CheckTJ rejects any value at or below zero.
 * Each channel is then stopped, put into SEQ mode and sent its value through register FRegRunFile
 * under a port lock. Afterwards the values are saved back to INIMgr, the tests restart and
 * FIsUpdate is set.
 */
using CPub;
using CPubN611.APIInstrument;
using FenveDor;
using N61100.Host;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace N61100.UIHost.SEQ
{
	internal class FormSEQStart : TCustomDlgFormV2, IFormMF
	{
		private TChlPageList FChlList;

		/// <summary>
		/// This register number is used both for the device write in btnOK_Click and as the key in
		/// each channel's INIMgr.
		/// </summary>
		private int FRegRunFile;

		private TDevModeFunc FMF;

        /// <summary>
        /// Grid columns are bound by position: column j of gtvList takes the name of DataTable
        /// column j. Adding or reordering columns here must therefore stay in step with the literal
        /// indexes 2, 3 and 4 used in InitDataSource and VisiblePortName.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_No = "CCol_No";
        private const string CCol_CH = "CCol_CH";
        private const string CCol_PortName = "CCol_PortName";
        private const string CCol_SEQRunBH = "CCol_SEQRunBH";

        private const int CCol_Index_n = 0;

		private const int CCol_No_n = 1;

		private const int CCol_CH_n = 2;

		private const int CCol_PortName_n = 3;

		private const int CCol_SEQRunBH_n = 4;

		private bool FVisiblePortName;

		public FormSEQStart()
		{
			InitializeComponent();
			FChlList = new TChlPageList();
			InitDataSource();
			FRegRunFile = 257;
			FMF = TDevModeFunc.SEQ;
		}

		private void InitDataSource()
		{
			// Hides all 15 designer columns and makes them read-only, so only the columns later
			// passed to _SetColumn show up.
			for (int i = 0; i < gtvList.Columns.Count; i++)
			{
				gtvList.Columns[i].Visible = false;
				gtvList.Columns[i].OptionsColumn.AllowEdit = false;
			}
			DataTable dataTable = new DataTable("ChlList");
			dataTable.Columns.Add(CCol_Index, typeof(int));
			dataTable.Columns.Add(CCol_No, typeof(int));
			dataTable.Columns.Add(CCol_CH, typeof(string));
			dataTable.Columns.Add(CCol_PortName, typeof(string));
			dataTable.Columns.Add(CCol_SEQRunBH, typeof(int));
			// The table has five columns, so only the first five grid columns get field names; the
			// others stay hidden and unbound.
			for (int j = 0; j < dataTable.Columns.Count; j++)
			{
				DataColumn dataColumn = dataTable.Columns[j];
				gtvList.Columns[j].FieldName = dataColumn.ColumnName;
			}
			grdList.DataSource = dataTable;
			_SetColumn(2, LangMRs.FormSEQStart_Col_CH, 70);
			_SetColumn(3, LangMRs.FormSEQStart_Col_PortName, 120);
			_SetColumn(4, LangMRs.FormSEQStart_Col_RunBH, 100);
			// The number column is the only cell the user can edit.
			gtvList.Columns[4].OptionsColumn.AllowEdit = true;
			TAppDevExpress.DisabledGridSort(gtvList);
			TAppDevExpress.PutEvenRowColor(gtvList);
		}

		/// <summary>
		/// A negative width keeps the width set in the designer.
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

		private DataTable GetDataSource()
		{
			if (grdList.DataSource is DataTable)
			{
				return grdList.DataSource as DataTable;
			}
			return null;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!CheckTJ())
			{
				return;
			}
			// Row i holds channel i because LoadList adds rows in FChlList order. The port is
			// unlocked in finally, so a failing write still releases it.
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage tchlPage = FChlList[i];
				int gridFileBH = GetGridFileBH(i);
				tchlPage.StopTest(true);
				tchlPage.HostChl.PutModeFunc(FMF);
				tchlPage.HostChl.LockPort();
				try
				{
					string errText;
					tchlPage.HostChl.WriteInt(FRegRunFile, gridFileBH, out errText);
				}
				finally
				{
					tchlPage.HostChl.UnlockPort();
				}
			}
			// All channels are written and saved before any test starts again.
			MgrConfig(false);
			for (int j = 0; j < FChlList.Count; j++)
			{
				FChlList[j].StartTest();
			}
			FIsUpdate = true;
			Close();
		}

		/// <summary>
		/// Stops at the first row whose value is zero or less and shows that channel's caption. For
		/// example, if a row is cleared, GetGridFileBH returns -1, the message appears and OK
		/// writes nothing.
		/// </summary>
		private bool CheckTJ()
		{
			bool result = false;
			DataTable dataSource = GetDataSource();
			for (int i = 0; i < dataSource.Rows.Count; i++)
			{
				int gridFileBH = GetGridFileBH(i);
				if (gridFileBH <= 0)
				{
					PublicSys.InfMsg(GetGridChlCaption(i) + PubTypes.NewLines + LangMRs.FormSEQStart_CheckTJ);
					return result;
				}
			}
			return true;
		}

		/// <summary>
		/// The mode applied on OK is FMF, which the constructor fixes to SEQ; this method leaves it
		/// as it is.
		/// </summary>
		public void PutMF(TDevModeFunc AMF)
		{
		}

		public bool VisiblePortName
		{
			get
			{
				return FVisiblePortName;
			}
			set
			{
				FVisiblePortName = value;
				gtvList.Columns[3].Visible = FVisiblePortName;
			}
		}

		/// <summary>
		/// If both arguments are given, AList replaces the single channel, because it clears the
		/// list again. If both are null, the previous list is kept. LoadList must run first, so
		/// that MgrConfig(true) has rows to fill.
		/// </summary>
		public void PutChl(TChlPage AChl, TChlPageList AList)
		{
			if (AChl != null)
			{
				FChlList.Clear();
				FChlList.Add(AChl);
			}
			if (AList != null)
			{
				FChlList.Clear();
				FChlList.AddRange(AList);
			}
			LoadList();
			MgrConfig(true);
		}

		private void LoadList()
		{
			grdList.BeginUpdate();
			try
			{
				DataTable dataSource = GetDataSource();
				if (dataSource == null)
				{
					return;
				}
				dataSource.Clear();
				for (int i = 0; i < FChlList.Count; i++)
				{
					TChlPage tchlPage = FChlList[i];
					DataRow dataRow = dataSource.NewRow();
					dataRow[CCol_Index] = i;
					dataRow[CCol_No] = i + 1;
					dataRow[CCol_CH] = tchlPage.DevID.GetCaption();
					dataRow[CCol_PortName] = tchlPage.HostChl.PortName;
					// This placeholder is replaced by the stored value when PutChl calls
					// MgrConfig(true).
					dataRow[CCol_SEQRunBH] = 1;
					dataSource.Rows.Add(dataRow);
				}
			}
			finally
			{
				grdList.EndUpdate();
			}
		}

		/// <summary>
		/// The return inside try still runs EndUpdate, and it keeps a read from falling through
		/// into the write loop. CCol_Index maps each row back to its channel in FChlList.
		/// </summary>
		private void MgrConfig(bool ARead)
		{
			if (ARead)
			{
				grdList.BeginUpdate();
				try
				{
					DataTable dataSource = GetDataSource();
					for (int i = 0; i < dataSource.Rows.Count; i++)
					{
						DataRow dataRow = dataSource.Rows[i];
						int chlIndex = Convert.ToInt32(dataRow[CCol_Index]);
						dataRow[CCol_SEQRunBH] = ReadChlFileBH(FChlList[chlIndex]);
					}
					return;
				}
				finally
				{
					grdList.EndUpdate();
				}
			}
			DataTable dataSource2 = GetDataSource();
			for (int j = 0; j < dataSource2.Rows.Count; j++)
			{
				int chlIndex = Convert.ToInt32(dataSource2.Rows[j][CCol_Index]);
				int gridFileBH = GetGridFileBH(j);
				WriteChlFileBH(FChlList[chlIndex], gridFileBH);
			}
		}

		private int ReadChlFileBH(TChlPage AChl)
		{
			// Passes 1 as the second argument, the same value LoadList puts in new rows.
			return AChl.INIMgr.ReadRegValueInt(FRegRunFile, 1);
		}

		private void WriteChlFileBH(TChlPage AChl, int AValue)
		{
			AChl.INIMgr.WriteRegValue(FRegRunFile, AValue);
		}

		/// <summary>
		/// Returns -1 when there is no table or the index is past the last row. It also returns -1
		/// when the cell cannot be converted to an int, such as DBNull, because the exception is
		/// swallowed. A negative index throws inside the try and also yields -1.
		/// </summary>
		private int GetGridFileBH(int ARowIndex)
		{
			int result = -1;
			try
			{
				DataTable dataSource = GetDataSource();
				if (dataSource != null && dataSource.Rows.Count > 0 && ARowIndex < dataSource.Rows.Count)
				{
					result = Convert.ToInt32(dataSource.Rows[ARowIndex][CCol_SEQRunBH]);
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern as GetGridFileBH but returns an empty string on failure.
		/// </summary>
		private string GetGridChlCaption(int ARowIndex)
		{
			string result = "";
			try
			{
				DataTable dataSource = GetDataSource();
				if (dataSource != null && dataSource.Rows.Count > 0 && ARowIndex < dataSource.Rows.Count)
				{
					result = Convert.ToString(dataSource.Rows[ARowIndex][CCol_CH]);
				}
			}
			catch
			{
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSEQStart));
			panel1 = new Panel();
			grdList = new DevExpress.XtraGrid.GridControl();
			gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
			gtvListIndex = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList6 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList7 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList8 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList9 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList10 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList11 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList12 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList13 = new DevExpress.XtraGrid.Columns.GridColumn();
			gtvList14 = new DevExpress.XtraGrid.Columns.GridColumn();
			repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			panel1.SuspendLayout();
			((ISupportInitialize)grdList).BeginInit();
			((ISupportInitialize)gtvList).BeginInit();
			((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
			SuspendLayout();
			resources.ApplyResources(panel1, "panel1");
			panel1.Controls.Add(grdList);
			panel1.Name = "panel1";
			resources.ApplyResources(grdList, "grdList");
			grdList.MainView = gtvList;
			grdList.Name = "grdList";
			grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1 });
			grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gtvList });
			gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gtvListIndex, gtvList1, gtvList2, gtvList3, gtvList4, gtvList5, gtvList6, gtvList7, gtvList8, gtvList9, gtvList10, gtvList11, gtvList12, gtvList13, gtvList14 });
			gtvList.GridControl = grdList;
			gtvList.Name = "gtvList";
			gtvList.OptionsCustomization.AllowColumnMoving = false;
			gtvList.OptionsCustomization.AllowFilter = false;
			gtvList.OptionsCustomization.AllowGroup = false;
			gtvList.OptionsMenu.EnableColumnMenu = false;
			gtvList.OptionsMenu.EnableFooterMenu = false;
			gtvList.OptionsMenu.EnableGroupPanelMenu = false;
			gtvList.OptionsView.ColumnAutoWidth = false;
			gtvList.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(gtvListIndex, "gtvListIndex");
			gtvListIndex.Name = "gtvListIndex";
			resources.ApplyResources(gtvList1, "gtvList1");
			gtvList1.Name = "gtvList1";
			resources.ApplyResources(gtvList2, "gtvList2");
			gtvList2.Name = "gtvList2";
			resources.ApplyResources(gtvList3, "gtvList3");
			gtvList3.Name = "gtvList3";
			resources.ApplyResources(gtvList4, "gtvList4");
			gtvList4.Name = "gtvList4";
			resources.ApplyResources(gtvList5, "gtvList5");
			gtvList5.Name = "gtvList5";
			resources.ApplyResources(gtvList6, "gtvList6");
			gtvList6.Name = "gtvList6";
			resources.ApplyResources(gtvList7, "gtvList7");
			gtvList7.Name = "gtvList7";
			resources.ApplyResources(gtvList8, "gtvList8");
			gtvList8.Name = "gtvList8";
			resources.ApplyResources(gtvList9, "gtvList9");
			gtvList9.Name = "gtvList9";
			resources.ApplyResources(gtvList10, "gtvList10");
			gtvList10.Name = "gtvList10";
			resources.ApplyResources(gtvList11, "gtvList11");
			gtvList11.Name = "gtvList11";
			resources.ApplyResources(gtvList12, "gtvList12");
			gtvList12.Name = "gtvList12";
			resources.ApplyResources(gtvList13, "gtvList13");
			gtvList13.Name = "gtvList13";
			resources.ApplyResources(gtvList14, "gtvList14");
			gtvList14.Name = "gtvList14";
			resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			btnCancel.Click += btnCancel_Click;
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Name = "btnOK";
			btnOK.Click += btnOK_Click;
			base.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(panel1);
			base.IconOptions.ShowIcon = false;
			Name = "FormSEQStart";
			panel1.ResumeLayout(false);
			((ISupportInitialize)grdList).EndInit();
			((ISupportInitialize)gtvList).EndInit();
			((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Lets callers that only hold IFormMF show this form modally.
		/// </summary>
		DialogResult IFormMF.ShowDialog()
		{
			return ShowDialog();
		}

		private IContainer components;

		private Panel panel1;

		private DevExpress.XtraEditors.SimpleButton btnCancel;

		private DevExpress.XtraEditors.SimpleButton btnOK;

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
	}
}
