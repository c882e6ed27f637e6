/*
 * Shows a list of channel pages as rows of a DevExpress tree list bound to a DataTable, with one
 * column per measured or status value. InitDataSource builds the table once and binds grid column
 * n to table column n by position, so each CCol_* name and its CCol_*_n index must describe the
 * same column. InitList must run before RefrashList. InitList stores the channel list and adds one
 * row per channel with only its index set, and RefrashList then fills row n from channel n. The
 * stored index also lets the focus and cell-drawing handlers map a grid node back to its channel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using N8350.Host;
using N8350.APIInstrument;
using FenveDor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CPub;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using CSTX;

namespace N8350.UIHost
{
    internal partial class FrameHostListView : FrameCustomListViewTL
    {
        /// <summary>
        /// Set by InitList. RefrashList and both grid handlers index into it, so it must keep the
        /// same count and order as the table rows.
        /// </summary>
        private TChlPageList FChlList;

        //序号列表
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
        /// Positions in the grid's column collection, following the order of the Columns.Add calls
        /// in InitDataSource. For example, CCol_ZHRet_n is 12 because the first run-result column
        /// is the thirteenth one added.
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
        private const int CCol_ZTExp_n = 10;
        private const int CCol_OnTime_n = 11;
        private const int CCol_ZHRet_n = 12;
        private const int CCol_ZHRet2_n = 13;
        private const int CCol_ZHRet3_n = 14;
        private const int CCol_ZHRet4_n = 15;
        private const int CCol_ZHRet5_n = 16;
        private const int CCol_ZHRet6_n = 17;

        private const int CCol_DataFile_n = 18;

        //UI
        public FrameHostListView()
        {
            InitializeComponent();

            // Runs before VisibleColumnPortName is set below, since that property indexes
            // Grid.Columns directly.
            this.InitDataSource();

            G_AppGlobal.Lang.ReadForm(this, "", false);

            this.VisibleColumnPortName = false;
            this.Grid.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lvList_FocusedNodeChanged);
            this.Grid.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lvList_CustomDrawNodeCell);
        }

        private void InitDataSource()
        {
            // Starts every existing grid column hidden and read-only before any of them is bound
            // or captioned.
            for (int n = 0; n < this.Grid.Columns.Count; n++)
            {
                this.Grid.Columns[n].Visible = false;
                this.Grid.Columns[n].OptionsColumn.AllowEdit = false;
            }

            DataTable bHostChlTable = new DataTable("ChlList");
            bHostChlTable.Columns.Add(CCol_Index, typeof(Int32));
            bHostChlTable.Columns.Add(CCol_ON, typeof(String));
            bHostChlTable.Columns.Add(CCol_PortName, typeof(String));
            bHostChlTable.Columns.Add(CCol_ChlName, typeof(String));
            bHostChlTable.Columns.Add(CCol_FunMode, typeof(String));
            bHostChlTable.Columns.Add(CCol_V, typeof(String));
            bHostChlTable.Columns.Add(CCol_A, typeof(String));
            bHostChlTable.Columns.Add(CCol_P, typeof(String));
            bHostChlTable.Columns.Add(CCol_R, typeof(String));
            bHostChlTable.Columns.Add(CCol_T, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZTExp, typeof(String));
            bHostChlTable.Columns.Add(CCol_OnTime, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet2, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet3, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet4, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet5, typeof(String));
            bHostChlTable.Columns.Add(CCol_ZHRet6, typeof(String));
            bHostChlTable.Columns.Add(CCol_DataFile, typeof(String));

            // Binding by position needs the grid to hold at least as many columns as the table,
            // here 19. FieldName is what ties grid column n to table column n.
            for (int n = 0; n < bHostChlTable.Columns.Count; n++)
            {
                DataColumn c = bHostChlTable.Columns[n];
                this.Grid.Columns[n].FieldName = c.ColumnName;
            }

            this.Grid.DataSource = bHostChlTable;

            // The value captions append a unit text from TAppPublic. The run-result columns after
            // the first get a single-space caption, which PutHeadStr can replace later.
            this._SetColumn(CCol_ON_n, "ON", 40);
            this._SetColumn(CCol_PortName_n, "通信端口", 100);
            this._SetColumn(CCol_ChlName_n, "通道名称", 90);
            this._SetColumn(CCol_FunMode_n, "功能模式", 90);
            this._SetColumn(CCol_V_n, "电压" + TAppPublic.GetVDW(true), 90);
            this._SetColumn(CCol_A_n, "电流" + TAppPublic.GetADW(true), 90);
            this._SetColumn(CCol_P_n, "功率" + TAppPublic.GetPDW(true), 90);
            this._SetColumn(CCol_R_n, "电阻" + TAppPublic.GetRDW(true), 80);
            this._SetColumn(CCol_T_n, "温度" + TAppPublic.GetTDW(true), 70);
            this._SetColumn(CCol_ZTExp_n, "状态", 80);
            this._SetColumn(CCol_OnTime_n, "运行时间", -1);
            this._SetColumn(CCol_ZHRet_n, "运行信息", 80);
            this._SetColumn(CCol_ZHRet2_n, " ", 80);
            this._SetColumn(CCol_ZHRet3_n, " ", 80);
            this._SetColumn(CCol_ZHRet4_n, " ", 80);
            this._SetColumn(CCol_ZHRet5_n, " ", 80);
            this._SetColumn(CCol_ZHRet6_n, " ", 80);
            this._SetColumn(CCol_DataFile_n, "数据文件", 200);

            this._SetAlign(CCol_V_n, 2);
            this._SetAlign(CCol_A_n, 2);
            this._SetAlign(CCol_P_n, 2);
            this._SetAlign(CCol_R_n, 2);
            this._SetAlign(CCol_T_n, 2);
            this._SetAlign(CCol_OnTime_n, 1);

            //禁止表头排序
            TAppDevExpress.DisabledGridSort(this.Grid);
            TAppDevExpress.PutEvenRowColor(this.Grid);
        }

        /// <summary>
        /// Reads and writes the port-name column's Visible flag directly. It keeps no state of its
        /// own, so it reflects any later change made through the grid.
        /// </summary>
        public bool VisibleColumnPortName
        {
            get { return this.Grid.Columns[CCol_PortName_n].Visible; }
            set { this.Grid.Columns[CCol_PortName_n].Visible = value; }
        }

        /// <summary>
        /// Clears the old rows and adds one per channel, setting only the index and blank texts;
        /// the value cells stay empty until RefrashList runs. For three channels the rows hold
        /// indexes 0, 1 and 2.
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            this.FChlList = AList;

            DataTable vDT = this.GetDataSource();

            vDT.Rows.Clear();

            for (int n = 0; n < AList.Count; n++)
            {
                TChlPage childPage = AList[n];
                DataRow row = vDT.NewRow();
                row[FrameHostListView.CCol_Index] = n;
                row[FrameHostListView.CCol_ON] = "";
                row[FrameHostListView.CCol_PortName] = "";
                row[FrameHostListView.CCol_ChlName] = "";
                vDT.Rows.Add(row);
            }
        }

        //刷新
        public void RefrashList()
        {
            // BeginUpdate is paired with EndUpdate in finally, so the grid resumes drawing even
            // after the early return or an exception while reading a channel.
            this.Grid.BeginUpdate();

            try
            {
                DataTable vDT = this.GetDataSource();
                if (vDT == null)
                {
                    return;
                }

                // Rows and channels are matched by position: row n reads FChlList[n], which holds
                // because InitList added row n for channel n.
                for (int n = 0; n < vDT.Rows.Count; n++)
                {
                    TChlPage Chl = FChlList[n];

                    DataRow row = vDT.Rows[n];
                    row[CCol_PortName] = Chl.HostChl.PortName;
                    row[CCol_ChlName] = Chl.DevID.GetCaption();
                    row[CCol_FunMode] = Chl.DTModeFunc();
                    row[CCol_V] = Chl.DTVValue(false);
                    row[CCol_A] = Chl.DTAValue(false);
                    row[CCol_P] = Chl.DTPValue(false);
                    row[CCol_R] = Chl.DTRValue(false);
                    row[CCol_T] = Chl.DTTEMPValue(false);
                    row[CCol_ZTExp] = Chl.DTDevState();

                    row[CCol_OnTime] = Chl.DTOnTime();
                    // Each of the six result columns shows one line of the channel's run result,
                    // indexes 0 through 5 in column order.
                    row[CCol_ZHRet] = Chl.DTRetToLine(0, false);
                    row[CCol_ZHRet2] = Chl.DTRetToLine(1, false);
                    row[CCol_ZHRet3] = Chl.DTRetToLine(2, false);
                    row[CCol_ZHRet4] = Chl.DTRetToLine(3, false);
                    row[CCol_ZHRet5] = Chl.DTRetToLine(4, false);
                    row[CCol_ZHRet6] = Chl.DTRetToLine(5, false);

                    string fileName;
                    // The data-file column is blank unless the channel's recorder is running.
                    if (Chl.RecordDAT.IsRun)
                    {
                        fileName = Chl.RecordDAT.FileName;
                    }
                    else
                    {
                        fileName = "";
                    }
                    row[CCol_DataFile] = fileName;
                }
            }
            finally
            {
                this.Grid.EndUpdate();
            }
        }

        //设置菜单
        public void SetPopMenus(ContextMenuStrip AObj)
        {
            this.Grid.ContextMenuStrip = AObj;
        }

        //读写参数
        public void MgrUIParameter(bool ARead)
        {
            // The settings key includes the module name, so each module keeps its own layout of
            // this grid. ARead is passed straight through to MgrGridSetting.
            TAppDevExpress.MgrGridSetting(ARead, this.Grid, "NTS_" + G_AppGlobal.GetModName() + "_HostListView_gtvChl");
        }

        #region Grid事件
        private void lvList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
            { return; }

            TChlPage ACurrChl = null;
            DevExpress.XtraTreeList.TreeList vv = sender as DevExpress.XtraTreeList.TreeList;
            if (vv == null)
            {
                return;
            }

            // Reads the channel index stored in the focused node instead of using the node's
            // position.
            int AIndex = Convert.ToInt32(vv.GetRowCellValue(e.Node, vv.Columns[FrameHostListView.CCol_Index]));
            // The channel is looked up only when something has subscribed to OnMySelectedItem.
            if (this.OnMySelectedItem != null)
            {
                ACurrChl = this.FChlList[AIndex];
                this.OnMySelectedItem(this, new PubLVSelectedItemArgs(ACurrChl));
            }
        }

        private void lvList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList vv = sender as DevExpress.XtraTreeList.TreeList;
            if (vv == null)
            {
                return;
            }

            // The ON cell background and text come from the channel's state.
            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                int AIndex = Convert.ToInt32(vv.GetRowCellValue(e.Node, vv.Columns[FrameHostListView.CCol_Index]));
                Color vColor;
                string vStr;

                FChlList[AIndex].DTOnColor(out vColor, out vStr);
                e.Appearance.BackColor = vColor;
                e.CellText = vStr;
                return;
            }

            // Status text is always drawn in red; other columns keep their default look.
            if (e.Column.AbsoluteIndex == CCol_ZTExp_n)
            {
                e.Appearance.ForeColor = Color.Red;
                return;
            }
        }
        #endregion

        //置运行信息列标题
        public void PutHeadStr(int AIndex, string AText)
        {
            // AIndex counts from the first run-result column, so 0 to 5 address columns 12 to 17;
            // AIndex 3, for example, captions column 15. An empty or null text becomes a single
            // space, matching the default captions set in InitDataSource.
            if (string.IsNullOrEmpty(AText))
            {
                this.Grid.Columns[CCol_ZHRet_n + AIndex].Caption = " ";
            }
            else
            {
                this.Grid.Columns[CCol_ZHRet_n + AIndex].Caption = AText;
            }
        }
    }
}
