/*
 * Dialog that lists every channel of every card stored in the database and lets the user rename
 * channels and switch them on or off. LoadList builds TN8KCard objects from MC8K and adds channel
 * nodes from MC8KChl. It reads each channel's caption and enabled flag from MCConfigChl, then
 * binds a DataTable with one row per channel to the grid. Rows and FChlList share the same
 * card-then-node order, and SaveData depends on row i matching FChlList[i]. The context menu fills
 * in default names or checks and unchecks all rows; OK validates, saves in one transaction and
 * sets FIsUpdate.
 */
using CPub;
using CPub.LangV2;
using FenveDor;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace N61100.Config
{
    internal partial class FormConfigChl : TCustomDlgFormV2
    {
        /// <summary>
        /// These positions index both the grid columns and the DataTable columns. InitDataSource
        /// binds grid column i to table column i, so these values, the designer's column order and
        /// the table's column order must stay aligned.
        /// </summary>
        private const int CCol_Index = 0;
        private const int CCol_ChlNID = 1;
        private const int CCol_BName = 2;
        private const int CCol_Enabled = 3;
        private const int CCol_PortName = 4;

        private TN8KCardList FCardList;
        private TN8KChlList FChlList;
        private bool FVisibleDefaultName1212;

        public FormConfigChl()
        { 
            InitializeComponent();

            // Both lists must exist before LoadList runs, because LoadList clears them first.
            FCardList = new TN8KCardList();
            FChlList = new TN8KChlList();

            bool vShowChkMenu = !G_AppGlobal.AfxHostObj.Connected;

            // Every column starts read-only. Only the name column is always editable; the enabled
            // column and the check-all menu items are editable only while the host object is not
            // connected.
            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gtvList.Columns[CCol_BName].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_Enabled].OptionsColumn.AllowEdit = vShowChkMenu;
            TAppDevExpress.InitGrid(gtvList);

            mID_AllChk.Visible = vShowChkMenu;
            mID_UnAllChk.Visible = vShowChkMenu;

            LoadList();
        }



        /// <summary>
        /// Frees each card and empties both lists; the grid's table and its rows are left in place.
        /// </summary>
        public void Free()
        {
            ClearList();
        }

        /// <summary>
        /// Setting this shows or hides only the first default-name menu item; the CH-numbering item
        /// stays visible.
        /// </summary>
        public bool VisibleDefaultName1212
        {
            get
            {
                return FVisibleDefaultName1212;
            }
            set
            {
                FVisibleDefaultName1212 = value;
                mID_DefaultChlName.Visible = FVisibleDefaultName1212;
            }
        }

        private void mID_AllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(true);
        }

        private void mID_UnAllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(false);
        }

        /// <summary>
        /// The designer sets Tag to "0" or "1"; 1 picks CH numbering, and any other value picks the
        /// channel captions.
        /// </summary>
        private void mID_DefaultChlName_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem vSender = (sender as ToolStripMenuItem);
            int vType = Convert.ToInt32(vSender.Tag);
            switch (vType)
            {
                case 1:
                    PutDefaultName2();
                    break;
                default:
                    PutDefaultName1();
                    break;
            }
        }

        /// <summary>
        /// Gathers GetChlCaption for every channel in card-then-node order, the same order LoadList
        /// used for rows, and writes caption k into row k. It stops when the captions run out,
        /// leaving any later rows unchanged. Only the grid changes here until OK saves.
        /// </summary>
        private void PutDefaultName1()
        {
            TStringList vStrs = new TStringList();
            vStrs.Clear();
            for (int i = 0; i < FCardList.Count; i++)
            {
                for (int j = 0; j < FCardList[i].Nodes.Count; j++)
                {
                    TN8KChl vCh = FCardList[i].Nodes[j];
                    vStrs.Add(vCh.GetChlCaption());
                }
            }

            DataTable vTable = GetDataSource();
            int vIndex = 0;
            foreach (DataRow vRow in vTable.Rows)
            {
                if (vIndex >= vStrs.Count)
                {
                    return;
                }

                vRow[CCol_BName] = vStrs[vIndex];
                vIndex++;
            }
        }

        /// <summary>
        /// Numbers rows from 1 across all cards, so two cards with two channels each give CH1 to
        /// CH4.
        /// </summary>
        private void PutDefaultName2()
        {
            DataTable vTable = GetDataSource();
            int vIndex = 1;
            foreach (DataRow vRow in vTable.Rows)
            {
                vRow[CCol_BName] = string.Format("CH{0}", vIndex);
                vIndex++;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            SaveData();

            FIsUpdate = true;
            this.Close();
        }

        private void btnOnther_Click(object sender, EventArgs e)
        {
            pmList.Show(Control.MousePosition);
        }

        private bool GetGridItemEnabled(DataRow ARow)
        {
            return Convert.ToBoolean(ARow[CCol_Enabled]);
        }

        private bool GetGridItemEnabled(int ARowIndex)
        {
            DataRow vRow = GetDataSource().Rows[ARowIndex];
            return GetGridItemEnabled(vRow);
        }

        private object GetGridItem(int ARowIndex, int AColumnIndex)
        {
            return GetDataSource().Rows[ARowIndex][AColumnIndex];
        }

        /// <summary>
        /// Passes when at least one row is enabled. An empty grid also fails, since the count stays
        /// 0.
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;


            int vChkNum = 0;
            foreach (DataRow vRow in GetDataSource().Rows)
            {
                if (GetGridItemEnabled(vRow))
                {
                    vChkNum++;
                }
            }

            if (vChkNum == 0)
            {
                PublicSys.InfMsg(CommonRs.FormConfigChl_CheckTJ);
                return Result;
            }

            return true;
        }

        /// <summary>
        /// Looks up the channel's row by its NID. Reading leaves BName and Enabled untouched when
        /// no row exists, and any non-zero Enabled reads as true. Writing only updates an existing
        /// row and never adds one.
        /// </summary>
        private void MgrData(bool ARead, TN8KChl AChl)
        {
            string vSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(AChl.GetNID());
            DataTable vTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
            if (ARead)
            {
                if(vTable.Rows.Count > 0)
                {
                    DataRow vRow = vTable.Rows[0];
                    AChl.BName = Convert.ToString(vRow["Caption"]);
                    AChl.Enabled = Convert.ToUInt32(vRow["Enabled"]) != 0;
                }
            }
            else
            {
                if (vTable.Rows.Count > 0)
                {
                    DataRow vRow = vTable.Rows[0];
                    vRow["Caption"] = AChl.BName;
                    vRow["Enabled"] = PublicSys.MyBoolToInt(AChl.Enabled);
                    G_DBMain.AfxdmDBMain.UpdateDataTable(vTable, vSQL);
                }
            }
        }

        private void SaveData()
        {
            // Copies the grid edits back into the channel objects by position. This works because
            // LoadList added rows and FChlList entries in the same order.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TN8KChl vTokChl = FChlList[i];
                vTokChl.BName = Convert.ToString(GetGridItem(i, CCol_BName));
                vTokChl.Enabled = Convert.ToBoolean(GetGridItem(i, CCol_Enabled));
            }

            // Every channel update goes into one transaction. EndTrans runs from the finally
            // block and commits only when every update succeeded.
            G_DBMain.AfxdmDBMain.BeginTrans();
            bool vSaved = false;
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TN8KChl vTokChl = FChlList[i];
                    MgrData(false, vTokChl);
                }
                // Reached only if every MgrData call returns. An exception skips this line, so
                // EndTrans gets false and the exception still leaves the method.
                vSaved = true;
            }
            finally
            {
                G_DBMain.AfxdmDBMain.EndTrans(vSaved);
            }
        }

        /// <summary>
        /// Changes only the grid rows; the database is written only by SaveData.
        /// </summary>
        private void PutAllChk(bool ACheck)
        {
            foreach (DataRow vRow in GetDataSource().Rows)
            {
                vRow[CCol_Enabled] = ACheck;
            }
        }

        /// <summary>
        /// FChlList holds channels taken from the cards' node lists, so it is only emptied, while
        /// the cards themselves are freed.
        /// </summary>
        private void ClearList()
        {
            FChlList.Clear();
            for (int i = 0; i < FCardList.Count; i++)
            {
                FCardList[i].Free();
            }
            FCardList.Clear();
        }

        /// <summary>
        /// Builds a fresh table on each call and binds grid column i to table column i by field
        /// name, so the grid needs at least five columns.
        /// </summary>
        private void InitDataSource()
        {
            DataTable vTable = new DataTable("ChlList");
            vTable.Columns.Add("CCol_Index", typeof(int));
            vTable.Columns.Add("CCol_ChlNID", typeof(string));
            vTable.Columns.Add("CCol_BName", typeof(string));
            vTable.Columns.Add("CCol_Enabled", typeof(bool));
            vTable.Columns.Add("CCol_PortName", typeof(string));

            for (int i = 0; i < vTable.Columns.Count; i++)
            {
                DataColumn vColumn = vTable.Columns[i];
                gtvList.Columns[i].FieldName = vColumn.ColumnName;
            }

            grdList.DataSource = vTable;
        }

        private DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
            {
                return (DataTable)(grdList.DataSource);
            }

            return null;
        }

        private void LoadList()
        {
            ClearList();

            // First pass: one card per MC8K row.
            string vSQL = "select * from MC8K";
            DataTable vTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
            foreach (DataRow vRow in vTable.Rows)
            {
                TN8KCard vCard = new TN8KCard();
                FCardList.Add(vCard);
                vCard.TXMode = Convert.ToInt32(vRow["TXMode"]);
                vCard.LanIP = Convert.ToString(vRow["LanHost"]);
                vCard.LanMAC = Convert.ToString(vRow["LanMAC"]);
                vCard.SysID = Convert.ToInt32(vRow["SystemID"]);
                vCard.ComName = Convert.ToString(vRow["ComName"]);
                vCard.ComBoudrate = Convert.ToInt32(vRow["ComBoudrate"]);
                vCard.ComCheck = Convert.ToInt32(vRow["ComCheck"]);
            }
            vTable.Dispose();

            // Second pass: each card's node list is rebuilt from the MC8KChl rows whose CardID
            // matches the card's NID.
            for (int i = 0; i < FCardList.Count; i++)
            {
                TN8KCard vSelCard = FCardList[i];
                vSelCard.ClearNode();
                vSQL = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(vSelCard.NID);
                DataTable vTableChl = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(vSQL);
                foreach (DataRow vChlRow in vTableChl.Rows)
                {
                    TN8KChl vSelChl = vSelCard.AddNode();
                    vSelChl.DevAddr = Convert.ToInt32(vChlRow["Address"]);
                }
            }

            // Third pass: each channel reads its stored caption and enabled flag, then is added to
            // FChlList.
            for (int i = 0; i < FCardList.Count; i++)
            {
                TN8KCard vSelCard = FCardList[i];
                for (int j = 0; j < vSelCard.Nodes.Count; j++)
                {
                    TN8KChl vSelChl = vSelCard.Nodes[j];
                    this.MgrData(true, vSelChl);
                    FChlList.Add(vSelChl);
                }
            }

            InitDataSource();
            vTable = GetDataSource();
            // Index counts from 0 across all cards, so a card with two channels followed by one
            // with three gives 0 to 4.
            int vIndex = 0;
            for (int i = 0; i < FCardList.Count; i++)
            {
                for (int j = 0; j < FCardList[i].Nodes.Count; j++)
                {
                    TN8KChl vSelChl = FCardList[i].Nodes[j];
                    DataRow vRow = vTable.NewRow();
                    vRow[CCol_Index] = vIndex;
                    vRow[CCol_ChlNID] = vSelChl.GetNID();
                    vRow[CCol_BName] = vSelChl.BName;
                    vRow[CCol_Enabled] = vSelChl.Enabled;
                    // The port column shows the port name of the channel's Owner.
                    vRow[CCol_PortName] = vSelChl.Owner.GetPortName();
                    vTable.Rows.Add(vRow);
                    vIndex++;
                }
            }
        }
    }
}
