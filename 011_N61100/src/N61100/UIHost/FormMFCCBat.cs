/*
 * Edits and sends a setpoint, plus two slope values in CC mode, to several channels at once
 * through a grid. PutMF picks the column captions and the register numbers FReg1 to FReg3, so it
 * has to run before PutChl. PutChl then fills the grid from each channel's INIMgr using those
 * registers. On OK the rows are checked, and inside one BeginCmd/EndCmd span each channel is
 * switched to the mode if it is off and its registers are written with its port locked. Only if
 * every channel succeeds are the values saved back to INIMgr, every channel's test started and
 * FIsUpdate set. Grid columns are addressed by fixed positions 0 to 6 that match the DataTable
 * column order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CPub;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenveDor;
using N61100.Host;

namespace N61100.UIHost
{
	internal class FormMFCCBat : TCustomDlgFormV2, IFormMF
	{
		public FormMFCCBat()
		{
			this.InitializeComponent();
			this.FChlList = new TChlPageList();
			base.PutLabelHint();
			// These labels are used in the column captions and again in the error messages from
			// CheckTJ and PutCmd.
			this.FlblTextSet1 = LangMRs.FormMFCCBat_SetValue;
			this.FlblTextSet2 = LangMRs.FormMFCCBat_SlopeH;
			this.FlblTextSet3 = LangMRs.FormMFCCBat_SlopeL;
			this.FChlList = new TChlPageList();
			this.InitDataSource();
			// InitDataSource makes every column read-only; only the setpoint and the two slope
			// columns (positions 4 to 6) are opened for editing again.
			this.gtvList.Columns[4].OptionsColumn.AllowEdit = true;
			this.gtvList.Columns[5].OptionsColumn.AllowEdit = true;
			this.gtvList.Columns[6].OptionsColumn.AllowEdit = true;
			TAppDevExpress.DisabledGridSort(this.gtvList);
			TAppDevExpress.PutEvenRowColor(this.gtvList);
			this.btnCancel.Click += this.btnCancel_Click;
			this.btnOK.Click += this.btnOK_Click;
		}

		protected void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected void btnOK_Click(object sender, EventArgs e)
		{
			if (this.PutOK())
			{
				base.Close();
			}
		}

		/// <summary>
		/// Binds table column i to grid column i by position, so the order of these Add calls must
		/// match the grid's column order.
		/// </summary>
		public void InitDataSource()
		{
			DataTable dataTable = new DataTable("ChlList");
			dataTable.Columns.Add("CCol_Index", typeof(int));
			dataTable.Columns.Add("CCol_object", typeof(object));
			dataTable.Columns.Add("CCol_Chn", typeof(string));
			dataTable.Columns.Add("CCol_PortName", typeof(string));
			dataTable.Columns.Add("CCol_SetValue", typeof(double));
			dataTable.Columns.Add("CCol_Slope1", typeof(double));
			dataTable.Columns.Add("CCol_Slope2", typeof(double));
			for (int i = 0; i < dataTable.Columns.Count; i++)
			{
				DataColumn dataColumn2 = dataTable.Columns[i];
				this.gtvList.Columns[i].FieldName = dataColumn2.ColumnName;
			}
			for (int j = 0; j < this.gtvList.Columns.Count; j++)
			{
				this.gtvList.Columns[j].OptionsColumn.AllowEdit = false;
			}
			this.grdList.DataSource = dataTable;
		}

		private DataTable GetDataSource()
		{
			if (!(this.grdList.DataSource is DataTable))
			{
				return null;
			}
			return (DataTable)this.grdList.DataSource;
		}

		private void SetColumnCaption(int AIndex, string AText)
		{
			this.gtvList.Columns[AIndex].Caption = AText;
		}

		private void SetColCaptionSetValue(string AText)
		{
			this.SetColumnCaption(4, AText);
		}

		private void SetColCaptionSlope1(string AText)
		{
			this.SetColumnCaption(5, AText);
		}

		private void SetColCaptionSlope2(string AText)
		{
			this.SetColumnCaption(6, AText);
		}

		private void SetColVisibleSlope(bool AValue)
		{
			this.gtvList.Columns[5].Visible = AValue;
			this.gtvList.Columns[6].Visible = AValue;
		}

		private bool GetColVisibleSlope()
		{
			return this.gtvList.Columns[5].Visible;
		}

		/// <summary>
		/// Values stay 0 when ARowIndex is past the last row; a cell that ToFloatDef cannot convert
		/// gives -99, which CheckTJ then rejects as negative.
		/// </summary>
		private void GetGridRowData(int ARowIndex, out double ASetValue, out double ASlope1, out double ASlope2)
		{
			ASetValue = 0.0;
			ASlope1 = 0.0;
			ASlope2 = 0.0;
			DataTable dataSource = this.GetDataSource();
			if (ARowIndex < dataSource.Rows.Count)
			{
				DataRow dataRow = dataSource.Rows[ARowIndex];
				ASetValue = PublicSys.ToFloatDef(dataRow["CCol_SetValue"], -99.0);
				ASlope1 = PublicSys.ToFloatDef(dataRow["CCol_Slope1"], -99.0);
				ASlope2 = PublicSys.ToFloatDef(dataRow["CCol_Slope2"], -99.0);
			}
		}

		/// <summary>
		/// Stops at the first bad row and reports it by its 1-based number, so the third row shows
		/// "Row3,". Zero is accepted and negatives are rejected; the slopes are only checked while
		/// their columns are visible.
		/// </summary>
		private bool CheckTJ()
		{
			bool result = false;
			DataTable dataSource = this.GetDataSource();
			for (int i = 0; i < dataSource.Rows.Count; i++)
			{
				double setValue;
				double slope1;
				double slope2;
				this.GetGridRowData(i, out setValue, out slope1, out slope2);
				int rowNo = i + 1;
				if (setValue < 0.0)
				{
					PublicSys.InfMsg(string.Format("Row{0},", rowNo) + this.FlblTextSet1 + "," + TAppPublic.C_Error);
					return result;
				}
				if (this.GetColVisibleSlope())
				{
					if (slope1 < 0.0)
					{
						PublicSys.InfMsg(string.Format("Row{0},", rowNo) + this.FlblTextSet2 + "," + TAppPublic.C_Error);
						return result;
					}
					if (slope2 < 0.0)
					{
						PublicSys.InfMsg(string.Format("Row{0},", rowNo) + this.FlblTextSet3 + "," + TAppPublic.C_Error);
						return result;
					}
				}
			}
			result = true;
			return result;
		}

		/// <summary>
		/// Reads stored values for the current FReg numbers, using 0 when nothing is stored.
		/// </summary>
		private void _MgrDataChlRead(TChlPage AChl, out double ASet1, out double ASet2, out double ASet3)
		{
			ASet1 = AChl.INIMgr.ReadRegValueFloat(this.FReg1, 0.0);
			ASet2 = AChl.INIMgr.ReadRegValueFloat(this.FReg2, 0.0);
			ASet3 = AChl.INIMgr.ReadRegValueFloat(this.FReg3, 0.0);
		}

		private void _MgrDataChlWrite(TChlPage AChl, double ASet1, double ASet2, double ASet3)
		{
			AChl.INIMgr.WriteRegValue(this.FReg1, ASet1);
			AChl.INIMgr.WriteRegValue(this.FReg2, ASet2);
			AChl.INIMgr.WriteRegValue(this.FReg3, ASet3);
		}

		/// <summary>
		/// CC keeps the slope columns and uses registers 11, 13 and 14. CV, CP and CR hide the
		/// slopes and set only FReg1 (21, 31 or 41). Any other mode changes only FMF.
		/// </summary>
		public void PutMF(TDevModeFunc AMF)
		{
			this.FMF = AMF;
			if (AMF == TDevModeFunc.CC)
			{
				this.SetColCaptionSetValue(this.FlblTextSet1 + G_AppGlobal.GetDWA(true));
				this.SetColCaptionSlope1(this.FlblTextSet2 + G_AppGlobal.GetRateA(true));
				this.SetColCaptionSlope2(this.FlblTextSet3 + G_AppGlobal.GetRateA(true));
				this.FReg1 = 11;
				this.FReg2 = 13;
				this.FReg3 = 14;
				return;
			}
			if (AMF == TDevModeFunc.CV)
			{
				this.SetColCaptionSetValue(this.FlblTextSet1 + G_AppGlobal.GetDWV(true));
				this.SetColVisibleSlope(false);
				this.FReg1 = 21;
				return;
			}
			if (AMF == TDevModeFunc.CP)
			{
				this.SetColCaptionSetValue(this.FlblTextSet1 + G_AppGlobal.GetDWP(true));
				this.SetColVisibleSlope(false);
				this.FReg1 = 31;
				return;
			}
			if (AMF == TDevModeFunc.CR)
			{
				this.SetColCaptionSetValue(this.FlblTextSet1 + G_AppGlobal.GetDWR(true));
				this.SetColVisibleSlope(false);
				this.FReg1 = 41;
			}
		}

		public bool VisiblePortName
		{
			get
			{
				return this.FVisiblePortName;
			}
			set
			{
				this.FVisiblePortName = value;
				// Column 3 holds the port name.
				this.gtvList.Columns[3].Visible = this.FVisiblePortName;
			}
		}

		/// <summary>
		/// The list is copied, so later changes to AList do not change the grid rows.
		/// </summary>
		public void PutChl(TChlPage AChl, TChlPageList AList)
		{
			this.FChlList.Clear();
			this.FChlList.AddRange(AList);
			this._LoadChlData();
		}

		/// <summary>
		/// The first pass builds rows with zeros; the second pass overwrites them with stored
		/// values read through the current FReg numbers. BeginUpdate and EndUpdate hold back grid
		/// redraws, and the finally block ends the update even if reading throws.
		/// </summary>
		private void _LoadChlData()
		{
			DataTable dataSource = this.GetDataSource();
			this.gtvList.BeginUpdate();
			try
			{
				dataSource.Clear();
				for (int i = 0; i < this.FChlList.Count; i++)
				{
					TChlPage tchlPage = this.FChlList[i];
					DataRow dataRow = dataSource.NewRow();
					dataRow["CCol_Index"] = i;
					dataRow["CCol_object"] = tchlPage;
					dataRow["CCol_Chn"] = tchlPage.DevID.GetCaption();
					dataRow["CCol_PortName"] = tchlPage.HostChl.PortName;
					dataRow["CCol_SetValue"] = 0;
					dataRow["CCol_Slope1"] = 0;
					dataRow["CCol_Slope2"] = 0;
					dataSource.Rows.Add(dataRow);
				}
				foreach (DataRow dataRow in dataSource.Rows)
				{
					TChlPage tchlPage = dataRow["CCol_object"] as TChlPage;
					double setValue;
					double slope1;
					double slope2;
					this._MgrDataChlRead(tchlPage, out setValue, out slope1, out slope2);
					dataRow["CCol_SetValue"] = setValue;
					dataRow["CCol_Slope1"] = slope1;
					dataRow["CCol_Slope2"] = slope2;
				}
			}
			finally
			{
				this.gtvList.EndUpdate();
			}
		}

		/// <summary>
		/// The port stays locked for the whole sequence and is unlocked in finally. The setpoint is
		/// written first and the slope registers only while the slopes are visible. The first
		/// failed write stops the sequence and sets AErrStr to the label, a newline and the
		/// device's error text, so true means every write succeeded.
		/// </summary>
		private bool PutCmd(TChlPage AChl, double ASet1, double ASet2, double ASet3, ref string AErrStr)
		{
			bool result = false;
			AChl.HostChl.LockPort();
			bool result2;
			try
			{
				string errText;
				result = AChl.HostChl.WriteFloat(this.FReg1, ASet1, out errText, "");
				if (!result)
				{
					AErrStr = this.FlblTextSet1 + PubTypes.NewLines + errText;
					result2 = result;
				}
				else
				{
					if (this.GetColVisibleSlope())
					{
						result = AChl.HostChl.WriteFloat(this.FReg2, ASet2, out errText, "");
						if (!result)
						{
							AErrStr = this.FlblTextSet2 + PubTypes.NewLines + errText;
							return result;
						}
						result = AChl.HostChl.WriteFloat(this.FReg3, ASet3, out errText, "");
						if (!result)
						{
							AErrStr = this.FlblTextSet3 + PubTypes.NewLines + errText;
							return result;
						}
					}
					result = true;
					result2 = result;
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
			return result2;
		}

		/// <summary>
		/// The first failing channel ends the batch, but channels before it have already been
		/// written. The INI save, StartTest and FIsUpdate happen only when all rows succeed. A
		/// channel that is off gets FMF applied first; if that fails, the method returns false here
		/// without a message.
		/// </summary>
		private bool PutOK()
		{
			bool result = false;
			if (!this.CheckTJ())
			{
				return result;
			}
			G_AppGlobal.AfxHostObj.BeginCmd();
			try
			{
				DataTable dataSource = this.GetDataSource();
				for (int i = 0; i < dataSource.Rows.Count; i++)
				{
					TChlPage tchlPage = dataSource.Rows[i]["CCol_object"] as TChlPage;
					double setValue;
					double slope1;
					double slope2;
					this.GetGridRowData(i, out setValue, out slope1, out slope2);
					if (!tchlPage.IsON)
					{
						result = tchlPage.HostChl.PutModeFunc(this.FMF);
						if (!result)
						{
							return result;
						}
					}
					string errStr = "";
					if (!this.PutCmd(tchlPage, setValue, slope1, slope2, ref errStr))
					{
						PublicSys.InfMsg(tchlPage.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + errStr);
						return false;
					}
				}
			}
			finally
			{
				G_AppGlobal.AfxHostObj.EndCmd();
			}
			// Values are saved only after every device write has succeeded, and then each channel
			// in FChlList starts its test.
			this.SaveChlData();
			for (int j = 0; j < this.FChlList.Count; j++)
			{
				this.FChlList[j].StartTest();
			}
			this.FIsUpdate = true;
			return true;
		}

		/// <summary>
		/// Here a cell that cannot be converted is saved as 0, unlike the -99 that GetGridRowData
		/// uses for checking.
		/// </summary>
		private void SaveChlData()
		{
			DataTable dataSource = this.GetDataSource();
			foreach (DataRow dataRow in dataSource.Rows)
			{
				TChlPage achl = dataRow["CCol_object"] as TChlPage;
				double aSet = PublicSys.ToFloatDef(dataRow["CCol_SetValue"], 0.0);
				double aSet2 = PublicSys.ToFloatDef(dataRow["CCol_Slope1"], 0.0);
				double aSet3 = PublicSys.ToFloatDef(dataRow["CCol_Slope2"], 0.0);
				this._MgrDataChlWrite(achl, aSet, aSet2, aSet3);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMFCCBat));
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.pnlWork = new PanelControl();
			this.grdList = new GridControl();
			this.gtvList = new GridView();
			this.gtvListIndex = new GridColumn();
			this.gtvListObject = new GridColumn();
			this.gtvList1 = new GridColumn();
			this.gtvList2 = new GridColumn();
			this.gtvList3 = new GridColumn();
			this.gtvList4 = new GridColumn();
			this.gtvList5 = new GridColumn();
			this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
			this.repositoryItemComboBox1 = new RepositoryItemComboBox();
			((ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((ISupportInitialize)this.grdList).BeginInit();
			((ISupportInitialize)this.gtvList).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemComboBox1).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			componentResourceManager.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.grdList);
			this.pnlWork.Name = "pnlWork";
			componentResourceManager.ApplyResources(this.grdList, "grdList");
			this.grdList.EmbeddedNavigator.Margin = (Padding)componentResourceManager.GetObject("grdList.EmbeddedNavigator.Margin");
			this.grdList.MainView = this.gtvList;
			this.grdList.Name = "grdList";
			this.grdList.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit1,
				this.repositoryItemComboBox1
			});
			this.grdList.ViewCollection.AddRange(new BaseView[]
			{
				this.gtvList
			});
			this.gtvList.Columns.AddRange(new GridColumn[]
			{
				this.gtvListIndex,
				this.gtvListObject,
				this.gtvList1,
				this.gtvList2,
				this.gtvList3,
				this.gtvList4,
				this.gtvList5
			});
			this.gtvList.DetailHeight = 258;
			this.gtvList.FixedLineWidth = 1;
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
			componentResourceManager.ApplyResources(this.gtvListIndex, "gtvListIndex");
			this.gtvListIndex.MinWidth = 17;
			this.gtvListIndex.Name = "gtvListIndex";
			componentResourceManager.ApplyResources(this.gtvListObject, "gtvListObject");
			this.gtvListObject.MinWidth = 17;
			this.gtvListObject.Name = "gtvListObject";
			componentResourceManager.ApplyResources(this.gtvList1, "gtvList1");
			this.gtvList1.MinWidth = 17;
			this.gtvList1.Name = "gtvList1";
			componentResourceManager.ApplyResources(this.gtvList2, "gtvList2");
			this.gtvList2.MinWidth = 17;
			this.gtvList2.Name = "gtvList2";
			componentResourceManager.ApplyResources(this.gtvList3, "gtvList3");
			this.gtvList3.MinWidth = 17;
			this.gtvList3.Name = "gtvList3";
			componentResourceManager.ApplyResources(this.gtvList4, "gtvList4");
			this.gtvList4.MinWidth = 17;
			this.gtvList4.Name = "gtvList4";
			componentResourceManager.ApplyResources(this.gtvList5, "gtvList5");
			this.gtvList5.MinWidth = 17;
			this.gtvList5.Name = "gtvList5";
			componentResourceManager.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			componentResourceManager.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
			this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("repositoryItemComboBox1.Buttons"))
			});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.pnlWork);
			base.IconOptions.ShowIcon = false;
			base.Name = "FormMFCCBat";
			((ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			((ISupportInitialize)this.grdList).EndInit();
			((ISupportInitialize)this.gtvList).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemComboBox1).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Explicit IFormMF implementation that hands off to the form's own modal ShowDialog.
		/// </summary>
		DialogResult IFormMF.ShowDialog()
		{
			return base.ShowDialog();
		}

		/// <summary>
		/// Register numbers set by PutMF and used for INI reads and writes and for device writes.
		/// </summary>
		private int FReg1;

		private int FReg2;

		private int FReg3;

		private string FlblTextSet1;

		private string FlblTextSet2;

		private string FlblTextSet3;

		protected TChlPageList FChlList;

		protected TDevModeFunc FMF;

		private const string CCol_Index = "CCol_Index";

		private const string CCol_object = "CCol_object";

		private const string CCol_Chn = "CCol_Chn";

		private const string CCol_PortName = "CCol_PortName";

		private const string CCol_SetValue = "CCol_SetValue";

		private const string CCol_Slope1 = "CCol_Slope1";

		private const string CCol_Slope2 = "CCol_Slope2";

		/// <summary>
		/// Positions of the DataTable columns; the rest of the class uses the same values as
		/// literal indexes 3 to 6.
		/// </summary>
		private const int CCol_Index_n = 0;

		private const int CCol_object_n = 1;

		private const int CCol_Chn_n = 2;

		private const int CCol_PortName_n = 3;

		private const int CCol_SetValue_n = 4;

		private const int CCol_Slope1_n = 5;

		private const int CCol_Slope2_n = 6;

		private bool FVisiblePortName;

		private IContainer components;

		private SimpleButton btnOK;

		private SimpleButton btnCancel;

		private PanelControl pnlWork;

		private GridControl grdList;

		private GridView gtvList;

		private GridColumn gtvList1;

		private GridColumn gtvList2;

		private GridColumn gtvList3;

		private GridColumn gtvList4;

		private RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private RepositoryItemComboBox repositoryItemComboBox1;

		private GridColumn gtvListIndex;

		private GridColumn gtvList5;

		private GridColumn gtvListObject;
	}
}
