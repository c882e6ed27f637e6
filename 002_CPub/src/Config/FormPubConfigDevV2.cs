/*
 * Lists the configured device cards in a read-only grid and lets the user add, edit, delete and
 * connection-check them, then save. A derived class supplies the device manager through
 * CreateDevMgr and the per-card check through DoTXCheck. When the form is shown, LoadDBList
 * rebuilds the manager's card list from the MC8K and MC8KChl tables, and RefrashList copies that
 * list into the DataTable bound to the grid. Each add, edit or delete changes the card list first
 * and then calls RefrashList, so a grid row's position is also that card's list index. OK saves
 * the list through the manager and closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FenveDor;
using FenveDor.DB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace CPub.Config
{
    public partial class FormPubConfigDevV2 : TCustomDlgFormV2
    {
        /// <summary>
        /// Assigned by an override of CreateDevMgr; this class leaves it null, and LoadDBList and
        /// RefrashList then return without doing anything.
        /// </summary>
        protected TCustomDevicesConfig FDevMgr = null;
        private bool FTXConnect;
        /// <summary>
        /// A value of 1 selects the COM column layout and the COM edit dialog; any other value
        /// selects the LAN layout.
        /// </summary>
        private int FTXMode;
        /// <summary>
        /// Stamped onto every card that is added or edited here, replacing whatever port the dialog
        /// produced; the constructor sets it to 7000.
        /// </summary>
        private int FLanPort;
        private int FComBoudRate;
        private bool FEditComboudrate;
        //列
        private const string CCol_Index = "CCol_Index";
        private const string CCol_LanName = "CCol_LanName";
        private const string CCol_LanPort = "CCol_LanPort";
        private const string CCol_ComName = "CCol_ComName";
        private const string CCol_Comboudrate = "CCol_Comboudrate";
        private const string CCol_ComCheck = "CCol_ComCheck";
        private const string CCol_SysID = "CCol_SysID";
        /// <summary>
        /// Positions of the same columns in both the DataTable and the grid. InitDataSource pairs
        /// them by index, so these values must follow the order in which the column names are added
        /// there.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_LanName_n = 1;
        private const int CCol_LanPort_n = 2;
        private const int CCol_ComName_n = 3;
        private const int CCol_Comboudrate_n = 4;
        private const int CCol_ComCheck_n = 5;
        private const int CCol_SysID_n = 6;
        /// <summary>
        /// Focused row, saved by BeginRecIndex before the table is cleared and restored by
        /// EndRecIndex after it is refilled.
        /// </summary>
        private int FRecIndex; //记录选中的行下标
        /// <summary>
        /// InitializeComponent must run first, because InitDataSource binds the grid columns and
        /// the EditComboudrate setter touches lblHint. CreateDevMgr is virtual and is called here,
        /// so an override runs before the derived constructor's own body.
        /// </summary>
        public FormPubConfigDevV2()
        {
            InitializeComponent();
            LanPort = 7000;
            ComBoudRate = 115200;
            TAppDevExpress.InitGrid(gtvList);
            InitDataSource();
            CreateDevMgr();
            EditComboudrate = false;
            lblHint.Visible = false;
        }
        protected virtual void CreateDevMgr()
        {
        }
        private void FormPubConfigDevV2_Shown(object sender, EventArgs e)
        {
            //装入已有配置
            LoadDBList();
            //显示网卡配置
            RefrashList();
        }
        /// <summary>
        /// While true, OK and the connection check are disabled; add, edit and delete stay enabled.
        /// </summary>
        public bool TXConnect
        {
            get { return FTXConnect; }
            set
            {
                FTXConnect = value;
                btnOK.Enabled = !FTXConnect;
                btnTXCheck.Enabled = !FTXConnect;
            }
        }
        /// <summary>
        /// Mode 1 hides the LAN IP column and shows the COM name and baud-rate columns; other
        /// values do the reverse. lblHint is not updated here, so set TXMode before EditComboudrate
        /// if the hint should reflect the mode.
        /// </summary>
        public int TXMode
        {
            get { return FTXMode; }
            set
            {
                FTXMode = value;
                bool TID = (FTXMode == 1);
                //LAN
                gtvList.Columns[1].Visible = !TID;
                //COM
                gtvList.Columns[3].Visible = TID;
                gtvList.Columns[4].Visible = TID;
            }
        }
        public int ComTXFS
        {
            get;
            set;
        }
        public int LanPort
        {
            get { return FLanPort; }
            set
            {
                FLanPort = value;
            }
        }
        public int ComBoudRate
        {
            get { return FComBoudRate; }
            set { FComBoudRate = value; }
        }
        /// <summary>
        /// Passed on to the COM dialog. The hint shows only in COM mode and only when the baud rate
        /// is not editable.
        /// </summary>
        public bool EditComboudrate
        {
            get { return FEditComboudrate; }
            set
            {
                FEditComboudrate = value;
                lblHint.Visible = (FTXMode == 1) && (!FEditComboudrate);
            }
        }

        /// <summary>
        /// Binds grid column i to table column i by name. This needs the grid to have at least
        /// seven columns, in the order the designer adds them. LanPort and ComCheck are still
        /// stored in each row but are hidden.
        /// </summary>
        private void InitDataSource()
        {
            DataTable TID = new DataTable("ChlList");
            TID.Columns.Add(CCol_Index, typeof(int));
            TID.Columns.Add(CCol_LanName, typeof(string));
            TID.Columns.Add(CCol_LanPort, typeof(string));
            TID.Columns.Add(CCol_ComName, typeof(string));
            TID.Columns.Add(CCol_Comboudrate, typeof(string));
            TID.Columns.Add(CCol_ComCheck, typeof(string));
            TID.Columns.Add(CCol_SysID, typeof(string));
            for (int i = 0; i < TID.Columns.Count; i++)
            {
                DataColumn Col = TID.Columns[i];
                gtvList.Columns[i].FieldName = Col.ColumnName;
            }
            gtvList.Columns[CCol_LanPort_n].Visible = false;
            gtvList.Columns[CCol_ComCheck_n].Visible = false;
            grdList.DataSource = TID;
        }
        /// <summary>
        /// Returns null when the grid is bound to anything other than a DataTable; RefrashList then
        /// skips the fill.
        /// </summary>
        private DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
            {
                return (grdList.DataSource as DataTable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Works in two passes. The first creates one card per MC8K row, replacing the list emptied
        /// by ClearCard. The second clears each card's nodes and reloads them from the MC8KChl rows
        /// that match the card's NID, reading only Address.
        /// </summary>
        private void LoadDBList()
        {
            if (FDevMgr == null)
            {
                return;
            }
            FDevMgr.ClearCard();
            //MC8K卡表
            string TID = "select * from MC8K";
            DataTable TOrder = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(TID);
            foreach (DataRow Row in TOrder.Rows)
            {
                TN8KCard TCard = new TN8KCard();
                FDevMgr.CardList.Add(TCard);
                TField TIDField = new TField(Row);
                TCard.TXMode = TIDField.DBAsInteger("TXMode");
                TCard.LanIP = TIDField.DBAsString("LanHost");
                TCard.LanPort = TIDField.DBAsInteger("LanPort");
                TCard.ProgVer = TIDField.DBAsString("M_version");
                TCard.LanMAC = TIDField.DBAsString("LanMAC");
                TCard.SysID = TIDField.DBAsInteger("SystemID");
                TCard.ComName = TIDField.DBAsString("ComName");
                // A blank ComName becomes COM1 and a baud rate of 0 or below becomes 115200, so
                // the grid and the COM dialog get usable values.
                if (string.IsNullOrEmpty(TCard.ComName))
                {
                    TCard.ComName = "COM1";
                }
                TCard.ComBoudrate = TIDField.DBAsInteger("ComBoudrate");
                if (TCard.ComBoudrate <= 0)
                {
                    TCard.ComBoudrate = 115200;
                }
                TCard.ComCheck = TIDField.DBAsInteger("ComCheck");
            }
            TOrder.Dispose();
            //MC8KChl卡表
            for (int i = 0; i < FDevMgr.CardList.Count; i++)
            {
                TN8KCard TCard = FDevMgr.CardList[i];
                TCard.ClearNode();
                TID = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(TCard.NID);
                TOrder = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(TID);
                foreach (DataRow Row in TOrder.Rows)
                {
                    TN8KChl TChl = TCard.AddNode();
                    TField TIDField = new TField(Row);
                    TChl.DevAddr = TIDField.DBAsInteger("Address");
                }
            }
        }
        /// <summary>
        /// Rebuilds every row from CardList between BeginUpdate and EndUpdate, so the grid redraws
        /// once. CCol_Index holds the list position. The focused row is saved before Clear and
        /// restored afterwards, so the selection survives the rebuild.
        /// </summary>
        public void RefrashList()
        {
            if (FDevMgr == null)
            {
                return;
            }
            grdList.BeginUpdate();
            try
            {
                DataTable TID = GetDataSource();
                if (TID == null)
                {
                    return;
                }
                BeginRecIndex();
                TID.Clear();
                for (int i = 0; i < FDevMgr.CardList.Count; i++)
                {
                    TN8KCard TCard = FDevMgr.CardList[i];
                    DataRow Row = TID.NewRow();
                    Row[CCol_Index] = i;
                    Row[CCol_LanName] = TCard.LanIP;
                    Row[CCol_LanPort] = TCard.LanPort;
                    Row[CCol_ComName] = TCard.ComName;
                    Row[CCol_Comboudrate] = TCard.ComBoudrate;
                    Row[CCol_ComCheck] = TCard.ComCheck;
                    Row[CCol_SysID] = TCard.SysID;
                    TID.Rows.Add(Row);
                }
                EndRecIndex();
            }
            finally
            {
                grdList.EndUpdate();
            }
        }
        private void BeginRecIndex()
        {
            FRecIndex = SelectedListIndex;
        }
        /// <summary>
        /// Clamps the saved index to the last row. For example, with three rows and focus on row 2,
        /// deleting that card leaves two rows; because 2 &gt;= 2, focus moves to row 1. Nothing
        /// happens if no row was focused or the grid is empty, and errors from setting focus are
        /// ignored.
        /// </summary>
        private void EndRecIndex()
        {
            if (FRecIndex < 0)
            {
                return;
            }
            if (gtvList.DataRowCount == 0)
            {
                return;
            }
            try
            {
                if (FRecIndex >= gtvList.DataRowCount)
                {
                    gtvList.FocusedRowHandle = (gtvList.DataRowCount - 1);
                }
                else
                {
                    gtvList.FocusedRowHandle = FRecIndex;
                }
            }
            catch
            {
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves only when at least one card exists, and sets FIsUpdate so the caller can see the
        /// dialog was confirmed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckTJ() == false)
            {
                return;
            }
            FDevMgr.SaveDBList();
            FIsUpdate = true;
            Close();
        }
        private bool CheckTJ()
        {
            bool Result = false;
            if (FDevMgr.CardList.Count == 0)
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_NoneDev);
                return Result;
            }
            return true;
        }

        /// <summary>
        /// Checks cards in list order and stops at the first failure, naming its LanIP. ReadInfoV2
        /// has already run for the cards before it. The success message appears only when every
        /// card passes.
        /// </summary>
        private void btnTXCheck_Click(object sender, EventArgs e)
        {
            if (CheckTJ() == false)
            {
                return;
            }
            for (int i = 0; i < FDevMgr.CardList.Count; i++)
            {
                TN8KCard TCard = FDevMgr.CardList[i];
                if (DoTXCheck(TCard) == false)
                {
                    PublicSys.InfMsg(TCard.LanIP + PubTypes.NewLines + CPub.LangV2.CommonRs.C_TXCheckFailed);
                    return;
                }
                FDevMgr.ReadInfoV2(TCard);
            }
            PublicSys.InfMsg(CPub.LangV2.CommonRs.C_TXCheckOK);
        }

        /// <summary>
        /// The base version returns false, so without an override the check fails on the first
        /// card.
        /// </summary>
        protected virtual bool DoTXCheck(TN8KCard ACard)
        {
            return false;
        }

        /// <summary>
        /// The focused row handle is used directly as a CardList index. This holds because sorting,
        /// grouping and filtering are turned off in the grid, so handles follow table order, which
        /// is list order. Returns -1 when the grid is empty; the setter clamps to the last row.
        /// </summary>
        private int SelectedListIndex
        {
            get
            {
                if (gtvList.RowCount > 0)
                {
                    return gtvList.FocusedRowHandle;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (gtvList.RowCount == 0)
                {
                    return;
                }
                try
                {
                    int TID = value;
                    if (TID >= gtvList.RowCount)
                    {
                        TID = (gtvList.RowCount - 1);
                    }
                    gtvList.FocusedRowHandle = TID;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The card is removed from the list and freed before RefrashList, so the rebuilt grid no
        /// longer shows it.
        /// </summary>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            int TID = SelectedListIndex;
            if (TID < 0)
            {
                return;
            }
            TN8KCard TCard = FDevMgr.CardList[TID];
            FDevMgr.CardList.Remove(TCard);
            TCard.Free();
            RefrashList();
        }
        /// <summary>
        /// Mode 1 gets the COM dialog, carrying EditComboudrate; every other mode gets the LAN
        /// dialog.
        /// </summary>
        private IPubConfigDevV2Item CreateDlgEdit()
        {
            IPubConfigDevV2Item Result;
            if (TXMode == 1)
            {
                Result = new FormPubConfigDevV2Item_COM()
                {
                    EditComboudrate = EditComboudrate
                };
            }else{
                Result = new FormPubConfigDevV2Item();
            }
            return Result;
        }
        /// <summary>
        /// Loads the card into the dialog with true and copies it back with false only when
        /// confirmed, so Cancel leaves the card unchanged. LanPort is then overwritten with this
        /// form's LanPort.
        /// </summary>
        private void btnEditItem_Click(object sender, EventArgs e)
        {
            int TID = SelectedListIndex;
            if (TID < 0)
            {
                return;
            }
            TN8KCard TCard = FDevMgr.CardList[TID];
            IPubConfigDevV2Item TDlg = CreateDlgEdit();
            TDlg.UpdateToCtrl(TCard, true);
            TDlg.ShowDialog();
            if (TDlg.IsUpdate)
            {
                TDlg.UpdateToCtrl(TCard, false);
                TCard.LanPort = FLanPort;
                RefrashList();
            }
        }

        /// <summary>
        /// A card is created only when the dialog is confirmed. It gets this form's LanPort and one
        /// channel node with address 0.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            IPubConfigDevV2Item TDlg = CreateDlgEdit();
            TDlg.ShowDialog();
            if (TDlg.IsUpdate)
            {
                TN8KCard TCard = new TN8KCard();
                TDlg.UpdateToCtrl(TCard, false);
                TCard.LanPort = FLanPort;
                FDevMgr.CardList.Add(TCard);
                TN8KChl TChl = TCard.AddNode();
                TChl.DevAddr = 0;
                RefrashList();
            }
        }

        /// <summary>
        /// The double-click and the Delete key go through the buttons, so they run the same
        /// handlers as the buttons.
        /// </summary>
        private void gtvList_DoubleClick(object sender, EventArgs e)
        {
            btnEditItem.PerformClick();
        }

        private void gtvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnDeleteItem.PerformClick();
            }
        }
    }
}
