/*
 * Shows every channel of every card in a grid, lets the user rename channels and enable or disable
 * them, and saves the result to the database on OK. LoadList builds cards from MC8K and their
 * channels from MC8KChl. It then overlays each channel's saved caption and enabled flag from
 * MCConfigChl and adds one grid row per channel. FChlList and the grid's DataTable rows are filled
 * in the same card-then-channel order, and SaveData pairs them by that position. The popup menu
 * sets all check states at once or fills in default names in one of two ways.
 */
using System;
using FenveDor;
using FenveDor.DB;
using CPub.Config;
using CSTX;
using System.Data;
using System.Windows.Forms;

namespace CPub.Config
{
	public partial class FormPubConfigChl : TCustomDlgFormV2
	{
		/// <summary>
		/// Holds the cards built by LoadList; ClearList frees each card before emptying the list.
		/// </summary>
		private TN8KCardList FCardList;
		/// <summary>
		/// Flat list of all channels in grid row order; ClearList empties it without freeing its
		/// items, since only the cards are freed.
		/// </summary>
		private TN8KChlList FChlList;
		private bool FEnabledEdit;
		private int FDefaultNameFS;
		private bool FVisibleProgVer;
		/// <summary>
		/// Column positions in the DataTable and grid. They must match the order of the Columns.Add
		/// calls in InitDataSource, which sets each grid column's FieldName by this same position.
		/// </summary>
		private const int CCol_Index_n = 0;
		private const int CCol_ChlNID_n = 1;
		private const int CCol_BName_n = 2;
		private const int CCol_Enabled_n = 3;
		private const int CCol_PortName_n = 4;
		private const int CCol_ProgVer_n = 5;
		/// <summary>
		/// DataTable column names for the positions above.
		/// </summary>
		private const string CCol_Index = "CCol_Index";
		private const string CCol_ChlNID = "CCol_ChlNID";
		private const string CCol_BName = "CCol_BName";
		private const string CCol_Enabled = "CCol_Enabled";
		private const string CCol_PortName = "CCol_PortName";
		private const string CCol_ProgVer = "CCol_ProgVer";

		public FormPubConfigChl()
			: base()
		{
			//The form initialization method.
			this.InitializeComponent();
			this.FCardList = new TN8KCardList();
			this.FChlList = new TN8KChlList();
			TAppDevExpress.InitGrid(this.gtvList);
			// Binds the grid's designer columns by position, so it has to run after
			// InitializeComponent has created them.
			this.InitDataSource();
			this.mID_DefaultChlName0.Click += this.mID_DefaultChlName_Click;
			this.mID_DefaultChlName1.Click += this.mID_DefaultChlName_Click;
			this.mID_DefaultChlName2.Click += this.mID_DefaultChlName_Click;
			// With 0, only the first default-name item shows, and its Tag "1" leads to CH-numbered
			// names.
			this.DefaultNameFS = 0;
		}

		private void FormPubConfigChl_Load(object sender, EventArgs e)
		{
			this.PutLabelHint();
			for (int i = 0; i < this.gtvList.Columns.Count; i++)
			{
				this.gtvList.Columns[i].OptionsColumn.AllowEdit = false;
			}
			// Only the name and enabled columns stay editable; setting EnabledEdit to false later
			// locks and hides the enabled column again.
			this.gtvList.Columns[2].OptionsColumn.AllowEdit = true;
			this.gtvList.Columns[3].OptionsColumn.AllowEdit = true;
			this.VisibleProgVer = false;
			this.LoadList();
		}
		// Public
		public void Free()
		{
			this.ClearList();
		}

		public bool EnabledEdit
		{
			get { return FEnabledEdit; }
			set
			{
				FEnabledEdit = value;
				this.gtvList.Columns[3].OptionsColumn.AllowEdit = value;
				this.gtvList.Columns[3].Visible = value;
				this.mID_AllChk.Visible = value;
				this.mID_UnAllChk.Visible = value;
			}
		}

		public int DefaultNameFS
		{
			get { return FDefaultNameFS; }
			set
			{
				FDefaultNameFS = value;
				// With 1, the other two items show: mID_DefaultChlName1 (Tag "0") fills in channel
				// captions and mID_DefaultChlName2 (Tag "1") fills in CH names. Any other value
				// hides all three.
				this.mID_DefaultChlName0.Visible = this.FDefaultNameFS == 0;
				this.mID_DefaultChlName1.Visible = this.FDefaultNameFS == 1;
				this.mID_DefaultChlName2.Visible = this.FDefaultNameFS == 1;
			}
		}

		public bool VisibleProgVer
		{
            get { return FVisibleProgVer; }
            set
            {
                FVisibleProgVer = value;
                this.gtvList.Columns[5].Visible = value;
            }
		}
		// Procedures
		private void InitDataSource()
		{
			DataTable FDT = new DataTable("ChlList");
			FDT.Columns.Add(CCol_Index, typeof(int));
			FDT.Columns.Add(CCol_ChlNID, typeof(string));
			FDT.Columns.Add(CCol_BName, typeof(string));
			FDT.Columns.Add(CCol_Enabled, typeof(bool));
			FDT.Columns.Add(CCol_PortName, typeof(string));
			FDT.Columns.Add(CCol_ProgVer, typeof(string));
			for (int i = 0; i < FDT.Columns.Count; i++)
			{
				DataColumn c = FDT.Columns[i];
				this.gtvList.Columns[i].FieldName = c.ColumnName;
			}
			this.grdList.DataSource = FDT;
		}

		private DataTable GetDataSource()
		{
			// Returns null when the grid is bound to anything other than a DataTable.
			if(this.grdList.DataSource is DataTable)
				return (grdList.DataSource as DataTable);
            else return null;
		}

		private void ClearList()
		{
			this.FChlList.Clear();
			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard cd = (TN8KCard)FCardList[i];
				cd.Free();
			}
			this.FCardList.Clear();
		}

		private void LoadList()
		{
			// Frees the cards from any earlier load before reading again.
			this.ClearList();

			string SQLText = "select * from MC8K";
			DataTable DT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
			foreach (DataRow r in DT.Rows)
			{
				TN8KCard cd = new TN8KCard();
				this.FCardList.Add(cd);
				TField fd = new TField(r);

				cd.TXMode = fd.DBAsInteger("TXMode");
				cd.LanIP = fd.DBAsString("LanHost");
				cd.LanMAC = fd.DBAsString("LanMAC");
				cd.SysID = fd.DBAsInteger("SystemID");
				cd.ComName = fd.DBAsString("ComName");
				cd.ComBoudrate = fd.DBAsInteger("ComBoudrate");
				cd.ComCheck = fd.DBAsInteger("ComCheck");
				cd.ProgVer = fd.DBAsString("M_version");
			}
			DT.Dispose();

			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard cd = (TN8KCard)FCardList[i];
				// Channels come from MC8KChl rows whose CardID matches the card's NID, and each
				// keeps only its Address.
				cd.ClearNode();
				SQLText = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(cd.NID);
				DT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
				foreach (DataRow r in DT.Rows)
				{
					TN8KChl chl = cd.AddNode();
					TField fd = new TField(r);
					chl.DevAddr = fd.DBAsInteger("Address");
				}
			}

			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard cd = (TN8KCard)FCardList[i];
				for (int j = 0; j < cd.Nodes.Count; j++)
				{
					TN8KChl chl = (TN8KChl)cd.Nodes[j];
					// Overlays the saved caption and enabled flag when MCConfigChl has a row for
					// this channel; otherwise the channel keeps what it already had.
					MgrData(true, chl);
					this.FChlList.Add(chl);
				}
			}

			DT = this.GetDataSource();
			// The index counts rows across all cards starting at 0; for example, two cards with 3
			// and 2 channels give 0 to 4.
			int idx_n = 0;
			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard cd = (TN8KCard)FCardList[i];
				for (int j = 0; j < cd.Nodes.Count; j++)
				{
					TN8KChl chl = (TN8KChl)cd.Nodes[j];
					DataRow r = DT.NewRow();
					r[CCol_Index] = idx_n;
					r[CCol_ChlNID] = chl.GetNID();
					r[CCol_BName] = chl.BName;
					r[CCol_Enabled] = chl.Enabled;
					r[CCol_PortName] = chl.Owner.GetPortName();
					r[CCol_ProgVer] = chl.Owner.ProgVer;
					DT.Rows.Add(r);
					idx_n++;
				}
			}
		}

		private void mID_AllChk_Click(object sender, EventArgs e)
		{
			this.PutAllChk(true);
		}

		private void mID_UnAllChk_Click(object sender, EventArgs e)
		{
			this.PutAllChk(false);
		}

		private void PutAllChk(bool ACheck)
		{
			DataTable FDT = this.GetDataSource();
			foreach (DataRow r in FDT.Rows)
			{
				r[CCol_Enabled] = ACheck;
			}
		}

		private void mID_DefaultChlName_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (sender as ToolStripMenuItem);
			// Tag "1" picks CH-numbered names; any other tag picks the channel captions.
			int v_n = Convert.ToInt32(mi.Tag);
			if (v_n == 1)
			{
				this.PutDefaultName2();
				return;
			}
			this.PutDefaultName1();
		}

		private void PutDefaultName1()
		{
			TStringList FChlCaptions = new TStringList();
			FChlCaptions.Clear();

			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard cd = (TN8KCard)FCardList[i];
				for (int j = 0; j < cd.Nodes.Count; j++)
				{
					TN8KChl chl = (TN8KChl)cd.Nodes[j];
					FChlCaptions.Add(chl.GetChlCaption());
				}
			}

			DataTable FDT = this.GetDataSource();
			int v_n = 0;
			foreach (DataRow r in FDT.Rows)
			{
				// Stops when there are more rows than captions and leaves the remaining rows
				// unchanged. Captions and rows come from the same card-then-channel walk, so they
				// match by position.
				if (v_n >= FChlCaptions.Count)
				{
					return;
				}
				r[CCol_BName] = FChlCaptions[v_n];
				v_n++;
			}
		}

		private void PutDefaultName2()
		{
			DataTable FDT = this.GetDataSource();
			// Numbering starts at 1, so the rows get CH1, CH2, CH3 and so on in row order.
			int i = 1;
			foreach (DataRow r in FDT.Rows)
			{
				r[CCol_BName] = string.Format("CH{0}", i);
				i++;
			}
		}

		private void btnCancel_Click(Object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnOK_Click(Object sender, EventArgs e)
		{
			if (!this.CheckTJ())
			{
				return;
			}
			this.SaveData();
			this.FIsUpdate = true;
			this.Close();
		}

		private void btnOnther_Click(object sender, EventArgs e)
		{
			// Opens the same popup menu that the grid shows on right-click, at the cursor
			// position.
			this.pmList.Show(Control.MousePosition);
		}

		private bool GetGridItemEnabled(DataRow ARow)
		{
			// Reads by position 3, which is the enabled column.
			return Convert.ToBoolean(ARow[CCol_Enabled_n]);
		}

		private bool GetGridItemEnabled(int ARowIndex)
		{
			DataTable FDT = this.GetDataSource();
			DataRow row = FDT.Rows[ARowIndex];
			return this.GetGridItemEnabled(row);
		}

		private object GetGridItem(int ARowIndex, int AColumnIndex)
		{
			DataTable FDT = this.GetDataSource();
			return FDT.Rows[ARowIndex][AColumnIndex];
		}

		private bool CheckTJ()
		{
			bool Result = false;
			DataTable FDT = this.GetDataSource();
			int v_n = 0;
			// OK is refused unless at least one row is enabled.
			foreach (DataRow r in FDT.Rows)
			{
				if (this.GetGridItemEnabled(r))
				{
					v_n++;
				}
			}
			if (v_n == 0)
			{
				PublicSys.InfMsg(LangV2.CommonRs.FormConfigChl_CheckTJ);
				return Result;
			}
			return true;
		}

		private void MgrData(bool ARead, TN8KChl AChl)
		{
			string SQLText = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.GetNID());
			DataTable DT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText);
			if (ARead)
			{
				if (DT.Rows.Count > 0)
				{
					TField fd = new TField(DT.Rows[0]);
					AChl.BName = fd.DBAsString("Caption");
					AChl.Enabled = fd.DBAsInteger("Enabled") != 0;
				}
			}
			else
			{
				// Updates the existing MCConfigChl row or adds a new one keyed by ChlNID. Enabled
				// is stored as an integer, which the read branch treats as true when it is
				// nonzero.
				DataRow r = DT.Rows.Count > 0 ? DT.Rows[0] : DT.NewRow();
				if (DT.Rows.Count == 0)
				{
					r["ChlNID"] = AChl.GetNID();
					DT.Rows.Add(r);
				}
				r["Caption"] = AChl.BName;
				r["Enabled"] = PublicSys.MyBoolToInt(AChl.Enabled);
				G_DBMain.AfxdmDBMain.UpdateDataTable(DT, SQLText);
			}
		}

		private void SaveData()
		{
			// Copies the edits back by row position i. This relies on LoadList having filled
			// FChlList and the DataTable rows in the same order.
			for (int i = 0; i < FChlList.Count; i++)
			{
				TN8KChl chl = (TN8KChl)FChlList[i];
				chl.BName = Convert.ToString(GetGridItem(i, CCol_BName_n));
				chl.Enabled = Convert.ToBoolean(GetGridItem(i, CCol_Enabled_n));
			}

			// All channel writes run inside one BeginTrans/EndTrans pair, and EndTrans(true) runs
			// even if a write throws.
			G_DBMain.AfxdmDBMain.BeginTrans();
			try
			{
				for (int i = 0; i < FChlList.Count; i++)
				{
					this.MgrData(false, FChlList[i]);
				}
			}
			finally
			{
				G_DBMain.AfxdmDBMain.EndTrans(true);
			}
		}
	}
}
