/*
 * Shows the NB101 monitoring cards' channels in an editable grid and saves each channel's name and
 * enabled flag back to the database. The constructor builds a fixed six-column DataTable bound to
 * the grid. EvtFormLoad then locks every column except name and enabled, and calls LoadList.
 * LoadList reads the NB101 cards from MC8K and their channels from MC8KChl, overlays saved values
 * from MCConfigChl, and fills the grid. FCardList owns the cards, while FChlList holds the same
 * channels flat, in the card-then-channel order the grid rows use. SaveData and PutDefaultName1
 * rely on that row order to pair rows with channels by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using FenveDor;
using FenveDor.DB;

using CPub;
using CPub.Config;

namespace N9000.Config
{
    internal class FrameConfigChlNB101 : FrameCustomConfigChl
    {
        /// <summary>
        /// Cards read by LoadList; ClearList frees each one before emptying this list.
        /// </summary>
        TN8KCardList FCardList;
        /// <summary>
        /// Every channel of every card, flattened in load order so that entry i is the channel
        /// shown in grid row i.
        /// </summary>
        TN8KChlList FChlList;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList6;
        /// <summary>
        /// Positional indexes used for both grid columns and DataRow columns, so they must follow
        /// the order in which InitDataSource adds the table columns and InitializeComponent adds
        /// gtvList1 to gtvList6.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_ChlNID_n = 1;
        private const int CCol_BName_n = 2;
        private const int CCol_Enabled_n = 3;
        private const int CCol_PortName_n = 4;
        private const int CCol_ProgVer_n = 5;

        private const string CCol_Index = "CCol_Index";           // 序号--自动排序
        private const string CCol_ChlNID = "CCol_ChlNID";         // 硬通道唯一标识--不能修改
        private const string CCol_BName = "CCol_BName";           // 通道名称--可以修改
        private const string CCol_Enabled = "CCol_Enabled";       // 通道启用标志--排序分配
        private const string CCol_PortName = "CCol_PortName";     // 接口名称--不能修改
        private const string CCol_ProgVer = "CCol_ProgVer";       // 版本--不能修改
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_DefaultChlName0;
        private System.Windows.Forms.ToolStripMenuItem mID_AllChk;
        private System.Windows.Forms.ToolStripMenuItem mID_UnAllChk;

        /// <summary>
        /// Order matters: InitializeComponent creates the grid columns that InitDataSource then
        /// binds field names to.
        /// </summary>
        public FrameConfigChlNB101()
        {
            InitializeComponent();

            FCardList = new TN8KCardList();
            FChlList = new TN8KChlList();

            TAppDevExpress.InitGrid(gtvList);

            InitDataSource();

            mID_DefaultChlName0.Click += new EventHandler(mID_DefaultChlName_Click);
        }

        /// <summary>
        /// Makes every column read-only, then reopens only the name and enabled columns, before
        /// loading the channels.
        /// </summary>
        public override void EvtFormLoad()
        {
            for (int i = 0; i <= gtvList.Columns.Count - 1; i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gtvList.Columns[CCol_BName_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_Enabled_n].OptionsColumn.AllowEdit = true;

            LoadList();
        }

        /// <summary>
        /// The enabled column and the select-all and select-none menu items are editable and shown
        /// only while AValue is true.
        /// </summary>
        public override void EnabledEdit(bool AValue)
        {
            base.EnabledEdit(AValue);

            gtvList.Columns[CCol_Enabled_n].OptionsColumn.AllowEdit = AValue;
            gtvList.Columns[CCol_Enabled_n].Visible = AValue;

            this.mID_AllChk.Visible = AValue;
            this.mID_UnAllChk.Visible = AValue;
        }

        public override void ShowPmp(Point APos)
        {
            this.pmList.Show(APos);
        }

        #region "数据显示"
        /// <summary>
        /// The i-th DataTable column is bound to the i-th grid column by field name, so the
        /// Columns.Add order must match the grid column order and the _n constants. The version
        /// column stays in the table but is hidden.
        /// </summary>
        private void InitDataSource()
        {
            DataTable FDataTable = new DataTable("ChlList");
            FDataTable.Columns.Add(CCol_Index, typeof(int));
            FDataTable.Columns.Add(CCol_ChlNID, typeof(string));
            FDataTable.Columns.Add(CCol_BName, typeof(string));
            FDataTable.Columns.Add(CCol_Enabled, typeof(bool));
            FDataTable.Columns.Add(CCol_PortName, typeof(string));
            FDataTable.Columns.Add(CCol_ProgVer, typeof(string));
            for (int i = 0; i <= FDataTable.Columns.Count - 1; i++)
            {
                DataColumn cl = FDataTable.Columns[i];
                gtvList.Columns[i].FieldName = cl.ColumnName;
            }

            grdList.DataSource = FDataTable;
            gtvList.Columns[CCol_ProgVer_n].Visible = false;
        }

        /// <summary>
        /// Returns the bound table, or null when the grid's source is not a DataTable.
        /// </summary>
        private DataTable GetDataSource()
        {
            if (grdList.DataSource is DataTable)
            {
                return grdList.DataSource as DataTable;
            }
            return null;
        }

        /// <summary>
        /// Empties the flat channel list first, then frees each card and clears the card list.
        /// </summary>
        private void ClearList()
        {
            FChlList.Clear();
            for (int i = 0; i <= FCardList.Count - 1; i++)
            {
                FCardList[i].Free();
            }
            FCardList.Clear();
        }

        /// <summary>
        /// Works in four passes over the same cards: load the NB101 cards, load each card's
        /// channels by card NID, overlay the saved caption and enabled flag through MgrData while
        /// building FChlList, then append one grid row per channel with a running index from 0.
        /// Example: two cards with 2 and 3 channels give FChlList entries 0 to 4 and grid rows
        /// indexed 0 to 4 in the same order.
        /// </summary>
        private void LoadList()
        {
            int index;

            ClearList();

            // 打开卡
            string qSql = "select * from MC8K where DevLX=" + TDmDB.QuotedStr("NB101");
            DataTable FQryCard = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(qSql);
            foreach (DataRow vRow in FQryCard.Rows)
            {
                TN8KCard vCard = new TN8KCard();
                FCardList.Add(vCard);
                TField FF = new TField(vRow);
                vCard.TXMode = FF.DBAsInteger("TXMode");
                vCard.LanIP = FF.DBAsString("LanHost");
                vCard.LanMAC = FF.DBAsString("LanMAC");
                vCard.SysID = FF.DBAsInteger("SystemID");
                vCard.ProgVer = FF.DBAsString("M_version");
            }
            FQryCard.Dispose();


            // 打开卡级通道
            for (int i = 0; i <= FCardList.Count - 1; i++)
            {
                TN8KCard vCard = FCardList[i];

                // Drops any existing nodes so the card holds only the channels read from MC8KChl.
                vCard.ClearNode();

                qSql = "select * from MC8KChl where CardID=" + TDmDB.QuotedStr(vCard.NID);
                DataTable FQryChl = ((TDmDB)G_DBMain.AfxdmDBMain).OpenQrySQLDataTable(qSql);
                foreach (DataRow row in FQryChl.Rows)
                {
                    TN8KChl FChl = vCard.AddNode();
                    TField F = new TField(row);
                    FChl.DevAddr = F.DBAsInteger("Address");
                } // endfor 卡级通道
            }

            // 将卡级通道拷贝到入库
            for (int i = 0; i <= FCardList.Count - 1; i++)
            {
                for (int j = 0; j <= FCardList[i].Nodes.Count - 1; j++)
                {
                    TN8KChl F = FCardList[i].Nodes[j];
                    // In read mode, BName and Enabled are replaced with the saved MCConfigChl
                    // values when a row exists, before the channel is shown.
                    MgrData(true, F);
                    FChlList.Add(F);
                } // endfor 卡级通道
            }

            // 将卡级通道显示到 GRID上

            DataTable vSrc = GetDataSource();
            index = 0;
            for (int i = 0; i <= FCardList.Count - 1; i++)
            {
                for (int j = 0; j <= FCardList[i].Nodes.Count - 1; j++)
                {
                    TN8KChl F = FCardList[i].Nodes[j];
                    DataRow R = vSrc.NewRow();

                    R[CCol_Index] = index;
                    R[CCol_ChlNID] = F.GetNID();
                    R[CCol_BName] = F.BName;
                    R[CCol_Enabled] = F.Enabled;
                    // The port cell comes from the owning card, so every channel of one card shows
                    // the same port.
                    R[CCol_PortName] = F.Owner.GetPortName();
                    R[CCol_ProgVer] = F.Owner.ProgVer;
                    vSrc.Rows.Add(R);
                    index += 1;
                }
            }// endfor  卡级通道
        }

        #endregion

        #region "菜单"
        private void mID_AllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(true);
        }

        private void mID_UnAllChk_Click(object sender, EventArgs e)
        {
            PutAllChk(false);
        }


        /// <summary>
        /// Sets the enabled cell of every row; the integer index CCol_Enabled_n addresses the
        /// fourth DataTable column.
        /// </summary>
        private void PutAllChk(bool ACheck)
        {
            foreach (DataRow vR in GetDataSource().Rows)
            {
                vR[CCol_Enabled_n] = ACheck;
            }
        }

        /// <summary>
        /// Tag "1" picks CHn numbering and any other value picks the channel captions; a null Tag
        /// converts to 0 and so picks the captions.
        /// </summary>
        private void mID_DefaultChlName_Click(object sender, EventArgs e)
        {
            int FTag = Convert.ToInt32((sender as ToolStripItem).Tag);
            if (FTag == 1)
            {
                PutDefaultName2();
            }
            else
            {
                PutDefaultName1();
            }
        }

        /// <summary>
        /// Gathers every channel's caption in card-then-channel order and writes them into the name
        /// cells by position; rows beyond the caption count are left unchanged.
        /// </summary>
        private void PutDefaultName1()
        {
            TStringList FNameList = new TStringList();
            FNameList.Clear();

            for (int i = 0; i <= FCardList.Count - 1; i++)
            {
                for (int j = 0; j <= FCardList[i].Nodes.Count - 1; j++)
                {
                    TN8KChl F = FCardList[i].Nodes[j];
                    FNameList.Add(F.GetChlCaption());
                }
            }

            DataTable AGridData = GetDataSource();
            int index = 0;
            foreach (DataRow vR in AGridData.Rows)
            {
                // 这样才能保证所有通道的名称不重复
                if (index >= FNameList.Count)
                {
                    return;
                }
                vR[CCol_BName_n] = FNameList[index];
                index += 1;
            }
        }

        /// <summary>
        /// Numbers rows from 1 regardless of card, so three rows become CH1, CH2 and CH3.
        /// </summary>
        private void PutDefaultName2()
        {
            DataTable AGridData = GetDataSource();
            int index = 1;
            foreach (DataRow vR in AGridData.Rows)
            {
                vR[CCol_BName_n] = string.Format("CH{0}", index);
                index += 1;
            }
        }
        #endregion


        private bool GetGridItemEnabled(DataRow ARow)
        {
            return Convert.ToBoolean(ARow[CCol_Enabled_n]);
        }

        /// <summary>
        /// Reads a cell by row and column position from the bound table.
        /// </summary>
        private object GetGridItem(int ARowIndex, int AColumnIndex)
        {
            return GetDataSource().Rows[ARowIndex][AColumnIndex];
        }


        /// <summary>
        /// Reads or writes one channel's MCConfigChl row (caption and enabled), keyed by ChlNID; with
        /// no row, a read keeps the channel's values and a write stores nothing.
        /// </summary>
        private void MgrData(bool ARead, TN8KChl AChl)
        {
            string SQLText = "select * from MCConfigChl where ChlNID=@ChlNID";
            // The same select runs in both modes; in write mode the fetched row is edited and
            // passed back to UpdateDataTable with the same select text and parameter.
            DataTable DT = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(SQLText, new SQLiteParameter("@ChlNID", AChl.GetNID()));
            if (ARead)
            {
                if (DT.Rows.Count > 0)
                {
                    TField fd = new TField(DT.Rows[0]);
                    AChl.BName = fd.DBAsString("Caption");
                    // Stored as an integer; any nonzero value reads as enabled.
                    AChl.Enabled = fd.DBAsInteger("Enabled") != 0;
                }
            }
            else if (DT.Rows.Count > 0)
            {
                DataRow r = DT.Rows[0];
                r["Caption"] = AChl.BName;
                r["Enabled"] = PublicSys.MyBoolToInt(AChl.Enabled);
                G_DBMain.AfxdmDBMain.UpdateDataTable(DT, SQLText, new SQLiteParameter("@ChlNID", AChl.GetNID()));
            }
        }

        /// <summary>
        /// Passes only when at least one grid row has its enabled cell checked; otherwise AErr
        /// carries the message and false is returned.
        /// </summary>
        public override bool CheckTJ(out string AErr)
        {
            bool Ret = false;

            AErr = "";

            int FXJ = 0;
            foreach (DataRow vR in GetDataSource().Rows)
            {
                if (GetGridItemEnabled(vR))
                {
                    FXJ += 1;
                }
            }

            if (FXJ == 0)
            {
                AErr = "没有启用通道";
                return Ret;
            }

            return true;
        }


        /// <summary>
        /// First copies each row's name and enabled cells into FChlList[i], relying on row i and
        /// channel i being the same channel, then writes every channel through MgrData; a channel
        /// with no MCConfigChl row is not stored.
        /// </summary>
        public override void SaveData()
        {
            for (int i = 0; i <= FChlList.Count - 1; i++)
            {
                TN8KChl AChl = FChlList[i];

                AChl.BName = Convert.ToString(GetGridItem(i, CCol_BName_n));
                AChl.Enabled = Convert.ToBoolean(GetGridItem(i, CCol_Enabled_n));
            }

            // 下面的代码目的是将更改实际写入数据库
            for (int i = 0; i <= FChlList.Count - 1; i++)
            {
                MgrData(false, FChlList[i]);
            } // endfor i
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region 组件设计器生成的代码

        /// <summary>
        /// Columns gtvList1 to gtvList6 are added in table-column order, and VisibleIndex then
        /// shows enabled, name, port, version and identifier in that order, with the index column
        /// not shown. The default-name menu item carries Tag "1", which selects CHn numbering.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_DefaultChlName0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_AllChk = new System.Windows.Forms.ToolStripMenuItem();
            this.mID_UnAllChk = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pmList.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grdList.EmbeddedNavigator
            // 
            this.grdList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(584, 487);
            this.grdList.TabIndex = 1;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5,
            this.gtvList6});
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
            this.gtvList2.VisibleIndex = 4;
            this.gtvList2.Width = 269;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "通道名称";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 1;
            this.gtvList3.Width = 73;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = "启用";
            this.gtvList4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 0;
            this.gtvList4.Width = 73;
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
            this.gtvList5.Width = 184;
            // 
            // gtvList6
            // 
            this.gtvList6.Caption = "固件版本";
            this.gtvList6.Name = "gtvList6";
            this.gtvList6.Visible = true;
            this.gtvList6.VisibleIndex = 3;
            this.gtvList6.Width = 80;
            // 
            // pmList
            // 
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_DefaultChlName0,
            this.mID_AllChk,
            this.mID_UnAllChk});
            this.pmList.Name = "pmList";
            this.pmList.Size = new System.Drawing.Size(181, 92);
            // 
            // mID_DefaultChlName0
            // 
            this.mID_DefaultChlName0.Name = "mID_DefaultChlName0";
            this.mID_DefaultChlName0.Size = new System.Drawing.Size(180, 22);
            this.mID_DefaultChlName0.Tag = "1";
            this.mID_DefaultChlName0.Text = "默认名称";
            this.mID_DefaultChlName0.Click += new System.EventHandler(this.mID_DefaultChlName_Click);
            // 
            // mID_AllChk
            // 
            this.mID_AllChk.Name = "mID_AllChk";
            this.mID_AllChk.Size = new System.Drawing.Size(180, 22);
            this.mID_AllChk.Text = "启动-全选";
            this.mID_AllChk.Click += new System.EventHandler(this.mID_AllChk_Click);
            // 
            // mID_UnAllChk
            // 
            this.mID_UnAllChk.Name = "mID_UnAllChk";
            this.mID_UnAllChk.Size = new System.Drawing.Size(180, 22);
            this.mID_UnAllChk.Text = "启动-全否";
            this.mID_UnAllChk.Click += new System.EventHandler(this.mID_UnAllChk_Click);
            // 
            // FrameConfigChlNB101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdList);
            this.Name = "FrameConfigChlNB101";
            this.Size = new System.Drawing.Size(584, 487);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pmList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
