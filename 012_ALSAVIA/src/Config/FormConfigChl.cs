/*
 * A channel setup dialog that lists every channel of every configured card in a grid. The user can
 * rename channels and, while the host is not connected, enable or disable them, and OK saves both
 * to MCConfigChl. LoadList builds the cards from MC8K and their channels from MC8KChl, then reads
 * each channel's name and enabled flag from MCConfigChl. It fills FChlList and the grid's
 * DataTable in the same card-then-channel order, and SaveData depends on that order by matching
 * table row i to FChlList[i]. Free must be called to run ClearList, since Dispose does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;

// 通道配置

namespace ALSAVIA.Config
{
    public class FormConfigChl : TCustomDlgFormV2
    {
        #region Event
        /// <summary>
        /// Each index is used both as a DataTable column index and as a gtvList column index,
        /// because InitDataSource binds grid column i to table column i. The values must follow the
        /// order of Columns.Add there and of the designer's column list.
        /// </summary>
        const int CCol_Index = 0;
        const int CCol_ChlNID = 1;
        const int CCol_BName = 2;
        const int CCol_Enabled = 3;
        const int CCol_PortName = 4;


        public FormConfigChl()
        {
            InitializeComponent();

            FCardList = new TN8KCardList();
            FChlList = new TN8KChlList();

            // While the host is connected only the name column stays editable and the select-all
            // and clear-all menu items are hidden, so the enabled flags cannot change.
            bool lvIsEdit = !G_AppGlobal.AfxHostObj.Connected;
            for (Int32 i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gtvList.Columns[CCol_BName].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_Enabled].OptionsColumn.AllowEdit = lvIsEdit;

            this.mID_AllChk.Visible = lvIsEdit;
            this.mID_UnAllChk.Visible = lvIsEdit;

            LoadList();
        }

        public void Free()
        {
            ClearList();
        }
        
        private void mID_AllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(true);
        }

        private void mID_UnAllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(false);
        }

        private void PutDefaultChlName(TStringList AList)
        {
            AList.Clear();
            for (Int32 i = 0; i < FCardList.Count; i++)
            {
                for (Int32 j = 0; j < FCardList[i].Nodes.Count; j++)
                {
                    TN8KChl lvChl = FCardList[i].Nodes[j];
                    AList.Add(lvChl.GetChlCaption());
                }
            }
        }

        /// <summary>
        /// Names come from PutDefaultChlName in the same card-then-channel order as the rows, so
        /// row j gets channel j's caption, stopping when either list ends. Only the grid changes
        /// until OK saves.
        /// </summary>
        private void mID_DefaultChlName_Click(object sender, EventArgs e)
        {
            TStringList lvList = new TStringList();

            PutDefaultChlName(lvList);
            DataTable lvSourceObj = GetDataSource();
            Int32 j = 0;
            foreach (DataRow lvRowObj in lvSourceObj.Rows)
            {
                if (j >= lvList.Count)
                    return;
                lvRowObj[CCol_BName] = lvList[j];
                j++;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;

            SaveData();
            FIsUpdate = true;
            this.Close();
        }

        /// <summary>
        /// Pops up, at the mouse position, the same menu the grid uses as its context menu.
        /// </summary>
        private void btnOnther_Click(object sender, EventArgs e)
        {
            this.pmList.Show(Control.MousePosition);
        }
        #endregion

        #region Function

        private bool GetGridItemEnabled(DataRow ARow)
        {
            return Convert.ToBoolean(ARow[CCol_Enabled]);
        }

        private bool GetGridItemEnabled(int ARowIndex)
        {
            DataRow lvRow = GetDataSource().Rows[ARowIndex];
            return GetGridItemEnabled(lvRow);
        }

        private object GetGridItem(int ARowIndex, int AColumnIndex)
        {
            return GetDataSource().Rows[ARowIndex][AColumnIndex];
        }

        /// <summary>
        /// Refuses to save when no row is enabled; for example, three rows all unchecked show the
        /// message and return false.
        /// </summary>
        bool CheckTJ()
        {
            bool lvRet = false;
            int lvCount = 0;

            foreach (DataRow lvRow in GetDataSource().Rows)
            {
                if (GetGridItemEnabled(lvRow))
                {
                    lvCount++;
                }
            }
            if (lvCount == 0)
            {
                PublicSys.InfMsg("没有启用通道");
                return lvRet;
            }
            return true;
        }

        /// <summary>
        /// Reads or writes one channel's MCConfigChl row, matched by its NID. If no row exists, a
        /// read leaves BName and Enabled as the channel already had them and a write does nothing;
        /// no row is inserted.
        /// </summary>
        private void MgrData(bool ARead, TN8KChl AChl)
        {
            string lvSql = "select * from MCConfigChl where ChlNID=@ChlNID";
            DataTable lvDataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSql, new SQLiteParameter("@ChlNID", AChl.GetNID()));
            if (ARead)
            {
                if (lvDataTable.Rows.Count > 0)
                {
                    DataRow lvRow = lvDataTable.Rows[0];
                    AChl.BName = Convert.ToString(lvRow["Caption"]);
                    // Any nonzero stored value counts as enabled.
                    AChl.Enabled = (Convert.ToUInt32(lvRow["Enabled"]) != 0);
                }
            }
            else
            {
                if (lvDataTable.Rows.Count > 0)
                {
                    DataRow lvRow = lvDataTable.Rows[0];
                    lvRow["Caption"] = AChl.BName;
                    lvRow["Enabled"] = PublicSys.MyBoolToInt(AChl.Enabled);
                    G_DBMain.AfxdmDBMain.UpdateDataTable(lvDataTable, lvSql, new SQLiteParameter("@ChlNID", AChl.GetNID()));
                }
            }
        }



        /// <summary>
        /// First copies the name and enabled cells back by position, row i to FChlList[i], then
        /// updates each channel's config row inside one transaction.
        /// </summary>
        private void SaveData()
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                TN8KChl lvChl = FChlList[i];
                lvChl.BName = Convert.ToString(GetGridItem(i, CCol_BName));
                lvChl.Enabled = Convert.ToBoolean(GetGridItem(i, CCol_Enabled));
            }
            G_DBMain.AfxdmDBMain.BeginTrans();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TN8KChl lvChl = FChlList[i];
                    MgrData(false, lvChl);
                }
            }
            finally
            {
                // Because this sits in finally, EndTrans(true) is reached even if an update
                // throws.
                G_DBMain.AfxdmDBMain.EndTrans(true);
            }
        }

        /// <summary>
        /// Changes only the grid's DataTable; nothing is stored until OK.
        /// </summary>
        private void PutAllChk(bool ACheck)
        {
            foreach (DataRow lvRowObj in GetDataSource().Rows)
            {
                lvRowObj[CCol_Enabled] = ACheck;
            }
        }




        /// <summary>
        /// Frees each card and empties both lists; LoadList calls it first so a reload does not
        /// keep the old cards.
        /// </summary>
        private void ClearList()
        {
            FChlList.Clear();
            for (Int32 j = 0; j < FCardList.Count; j++)
            {
                FCardList[j].Free();
            }
            FCardList.Clear();
        }

        /// <summary>
        /// Must run before GetDataSource is used, since GetDataSource returns null until the grid
        /// is bound to a DataTable.
        /// </summary>
        private void InitDataSource()
        {
            DataTable lvDataSource = new DataTable("ChlList");
            lvDataSource.Columns.Add("CCol_Index", typeof(Int32));
            lvDataSource.Columns.Add("CCol_ChlNID", typeof(String));
            lvDataSource.Columns.Add("CCol_BName", typeof(String));
            lvDataSource.Columns.Add("CCol_Enabled", typeof(Boolean));
            lvDataSource.Columns.Add("CCol_PortName", typeof(String));
            for (Int32 i = 0; i < lvDataSource.Columns.Count; i++)
            {
                DataColumn lvCol = lvDataSource.Columns[i];
                gtvList.Columns[i].FieldName = lvCol.ColumnName;
            }

            grdList.DataSource = lvDataSource;
        }

        private DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
                return (DataTable)grdList.DataSource;
            return null;
        }

        /// <summary>
        /// Loads in three passes. The first reads the card rows from MC8K, the second each card's
        /// channels from MC8KChl by CardID, taking only the address, and the third each channel's
        /// name and enabled flag through one MgrData query per channel.
        /// </summary>
        private void LoadList()
        {
            ClearList();

            string lvSql = "select * from MC8K";
            DataTable lvSource = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSql);
            foreach (DataRow lvRow in lvSource.Rows)
            {
                TN8KCard lvCard = new TN8KCard();
                FCardList.Add(lvCard);
                lvCard.TXMode = Convert.ToInt32(lvRow["TXMode"]);
                lvCard.LanIP = Convert.ToString(lvRow["LanHost"]);
                lvCard.LanMAC = Convert.ToString(lvRow["LanMAC"]);
                lvCard.SysID = Convert.ToInt32(lvRow["SystemID"]);
                lvCard.ComName = Convert.ToString(lvRow["ComName"]);
                lvCard.ComBoudrate = Convert.ToInt32(lvRow["ComBoudrate"]);
                lvCard.ComCheck = Convert.ToInt32(lvRow["ComCheck"]);
            }
            // The card query table is disposed here, and the variable is reused below for the
            // grid's table.
            lvSource.Dispose();
            for (Int32 i = 0; i < FCardList.Count; i++)
            {
                TN8KCard lvCard = FCardList[i];
                lvCard.ClearNode();
                lvSql = "select * from MC8KChl where CardID=@CardID";
                DataTable ldcChl = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSql, new SQLiteParameter("@CardID", lvCard.NID));
                foreach (DataRow lvChlRow in ldcChl.Rows)
                {
                    TN8KChl lvChl = lvCard.AddNode();
                    lvChl.DevAddr = Convert.ToInt32(lvChlRow["Address"]);
                }
            }
            // 获取额外的配置		
            for (Int32 i = 0; i < FCardList.Count; i++)
            {
                for (Int32 j = 0; j < FCardList[i].Nodes.Count; j++)
                {
                    TN8KChl lvChl = FCardList[i].Nodes[j];
                    MgrData(true, lvChl);
                    FChlList.Add(lvChl);
                }
            }
            InitDataSource();
            lvSource = GetDataSource();
            // 装载
            Int32 lvIndex = 0;
            for (Int32 i = 0; i < FCardList.Count; i++)
            {
                for (Int32 j = 0; j < FCardList[i].Nodes.Count; j++)
                {
                    TN8KChl lvChl = FCardList[i].Nodes[j];
                    DataRow lvNewRow = lvSource.NewRow();
                    // CCol_Index holds the running position across all cards, starting at 0, not
                    // the index within a card; for example, two cards of four channels give 0 to
                    // 7.
                    lvNewRow[CCol_Index] = lvIndex;
                    lvNewRow[CCol_ChlNID] = lvChl.GetNID();
                    lvNewRow[CCol_BName] = lvChl.BName;
                    lvNewRow[CCol_Enabled] = lvChl.Enabled;
                    lvNewRow[CCol_PortName] = lvChl.Owner.GetPortName();
                    lvSource.Rows.Add(lvNewRow);
                    lvIndex++;
                }
            }
            // The port column shows only when MC8KIP has more than one row; with one row or none
            // it is hidden.
            this.VisibleColumnPortName = GetM8KIPCount() > 1;
        }

        /// <summary>
        /// Counts the rows of MC8KIP by loading the whole table.
        /// </summary>
        private Int32 GetM8KIPCount()
        {
            string lvSql = "select * from MC8KIP";
            DataTable lvDataTable = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(lvSql);
            return lvDataTable.Rows.Count;
        }

        public bool VisibleColumnPortName
        {
            get
            {
                return gtvList.Columns[CCol_PortName].Visible;
            }
            set
            {
                gtvList.Columns[CCol_PortName].Visible = value;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_DefaultChlName = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_AllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_UnAllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnOnther = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.pmList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.grdList);
            this.pnlWork.Location = new System.Drawing.Point(4, 9);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(544, 456);
            this.pnlWork.TabIndex = 9;
            // 
            // grdList
            // 
            this.grdList.ContextMenuStrip = this.pmList;
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Location = new System.Drawing.Point(2, 2);
            this.grdList.MainView = this.gtvList;
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(540, 452);
            this.grdList.TabIndex = 0;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_DefaultChlName,
            this.mID_AllChk,
            this.mID_UnAllChk});
            this.pmList.Name = "pmList";
            this.pmList.Size = new System.Drawing.Size(161, 70);
            // 
            // mID_DefaultChlName
            // 
            this.mID_DefaultChlName.Name = "mID_DefaultChlName";
            this.mID_DefaultChlName.Size = new System.Drawing.Size(160, 22);
            this.mID_DefaultChlName.Text = "名称设为默认值";
            this.mID_DefaultChlName.Click += new System.EventHandler(this.mID_DefaultChlName_Click);
            // 
            // mID_AllChk
            // 
            this.mID_AllChk.Name = "mID_AllChk";
            this.mID_AllChk.Size = new System.Drawing.Size(160, 22);
            this.mID_AllChk.Text = "启动-全选";
            this.mID_AllChk.Click += new System.EventHandler(this.mID_AllChk_Click);
            // 
            // mID_UnAllChk
            // 
            this.mID_UnAllChk.Name = "mID_UnAllChk";
            this.mID_UnAllChk.Size = new System.Drawing.Size(160, 22);
            this.mID_UnAllChk.Text = "启动-全否";
            this.mID_UnAllChk.Click += new System.EventHandler(this.mID_UnAllChk_Click);
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5});
            this.gtvList.DetailHeight = 288;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = "gridColumn1";
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = "标识";
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 3;
            this.gtvList2.Width = 197;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "通道名称";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 1;
            this.gtvList3.Width = 80;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = "启用";
            this.gtvList4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 0;
            this.gtvList4.Width = 70;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gtvList5
            // 
            this.gtvList5.Caption = "端口";
            this.gtvList5.MinWidth = 17;
            this.gtvList5.Name = "gtvList5";
            this.gtvList5.Visible = true;
            this.gtvList5.VisibleIndex = 2;
            this.gtvList5.Width = 175;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(467, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(384, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOnther
            // 
            this.btnOnther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOnther.Location = new System.Drawing.Point(12, 470);
            this.btnOnther.Name = "btnOnther";
            this.btnOnther.Size = new System.Drawing.Size(75, 23);
            this.btnOnther.TabIndex = 8;
            this.btnOnther.Text = "其它";
            this.btnOnther.Click += new System.EventHandler(this.btnOnther_Click);
            // 
            // FormConfigChl
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(559, 504);
            this.Controls.Add(this.btnOnther);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FormConfigChl";
            this.Text = "通道配置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.pmList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        private PanelControl pnlWork;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private ContextMenuStrip pmList;
        private ToolStripMenuItem mID_DefaultChlName;
        private ToolStripMenuItem mID_AllChk;
        private ToolStripMenuItem mID_UnAllChk;
        private SimpleButton btnOnther;
        /// <summary>
        /// Cards in MC8K order; their Nodes are the channels listed in the grid.
        /// </summary>
        private TN8KCardList FCardList;
        /// <summary>
        /// Flat list of every card's channels in grid row order; SaveData depends on that order
        /// matching the DataTable rows.
        /// </summary>
        private TN8KChlList FChlList;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;

    }
}
