/*
 * Shows channels as rows of a DevExpress tree list bound to a DataTable. The hidden CCol_Index
 * column stores each row's position in FChlList, and selection and drawing read that number back
 * to find the channel. InitDataSource binds grid columns to table columns by position, so the *_n
 * constants must match the table's column order. InitList creates bare rows carrying only the
 * index. RefrashList fills their text cells in place, and focus changes raise DoSelectedItem with
 * the matching channel.
 */
using System;
using System.Data;
using System.Drawing;
using CPub;
using N61100.Host;

namespace N61100.UIHost
{
    // 通道列表
    internal class FrameHostListView : CPub.FrameCustomListViewTL
    {
        public FrameHostListView()
        {
            InitializeComponent();
            InitDataSource();
            // Set after InitDataSource so that it acts on the bound, configured columns.
            VisibleColumnPortName = false; // 默认隐藏串口
            Grid.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lvList_FocusedNodeChanged);
            Grid.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(lvList_CustomDrawNodeCell);
        }

        /// <summary>
        /// Set by InitList; RefrashList and the grid handlers index into it with the row's
        /// CCol_Index value.
        /// </summary>
        TChlPageList FChlList;

        #region 底层

        const string CCol_Index = "CCol_Index";
        const string CCol_ON = "CCol_ON";
        const string CCol_PortName = "CCol_PortName";
        const string CCol_ChlName = "CCol_ChlName";
        const string CCol_FunMode = "CCol_FunMode";
        const string CCol_V = "CCol_V";
        const string CCol_A = "CCol_A";
        const string CCol_P = "CCol_P";
        const string CCol_ZTExp = "CCol_ZTExp";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_ZHRet = "CCol_ZHRet";
        const string CCol_DataFile = "CCol_DataFile";

        /// <summary>
        /// Positional indices into Grid.Columns, with column 0 being CCol_Index: ON is 1, and so on
        /// up to DataFile at 15. They follow the DataTable column order below.
        /// </summary>
        const int CCol_ON_n = 1;
        const int CCol_PortName_n = 2;
        const int CCol_ChlName_n = 3;
        const int CCol_FunMode_n = 4;
        const int CCol_V_n = 5;
        const int CCol_A_n = 6;
        const int CCol_P_n = 7;
        const int CCol_ZTExp_n = 8;
        const int CCol_OnTime_n = 9;
        const int CCol_ZHRet_n = 10;   // 10..14: 运行结果 1..5
        const int CCol_DataFile_n = 15;

        // 初始化数据源
        private void InitDataSource()
        {
            // Grid must already hold at least as many columns as the table gets (16), because the
            // binding loop below indexes Grid.Columns by the same position.
            for (int i = 0; i < Grid.Columns.Count; i++)
            {
                Grid.Columns[i].Visible = false;
                Grid.Columns[i].OptionsColumn.AllowEdit = false; // 全部只读
            }

            var dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int)); // 用于索引 贯穿始终
            dt.Columns.Add(CCol_ON, typeof(string));
            dt.Columns.Add(CCol_PortName, typeof(string));
            dt.Columns.Add(CCol_ChlName, typeof(string));
            dt.Columns.Add(CCol_FunMode, typeof(string));
            dt.Columns.Add(CCol_V, typeof(string));
            dt.Columns.Add(CCol_A, typeof(string));
            dt.Columns.Add(CCol_P, typeof(string));
            dt.Columns.Add(CCol_ZTExp, typeof(string));
            dt.Columns.Add(CCol_OnTime, typeof(string));
            // Creates CCol_ZHRet1 through CCol_ZHRet5, which are grid columns 10 to 14.
            for (int i = 1; i <= 5; i++) dt.Columns.Add(CCol_ZHRet + i, typeof(string));
            dt.Columns.Add(CCol_DataFile, typeof(string));

            // The binding is purely positional, so inserting a table column in the middle shifts
            // every *_n constant.
            for (int n = 0; n < dt.Columns.Count; n++)
            {
                Grid.Columns[n].FieldName = dt.Columns[n].ColumnName;
            }
            Grid.DataSource = dt;

            _SetColumn(CCol_ON_n, "ON", 40);
            _SetColumn(CCol_PortName_n, "Port", 100);
            _SetColumn(CCol_ChlName_n, "CH", 90);
            _SetColumn(CCol_FunMode_n, "Mode", 140);
            // Each caption gets the unit string from G_AppGlobal appended.
            _SetColumn(CCol_V_n, CPub.LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDWV(true), 90);
            _SetColumn(CCol_A_n, CPub.LangV2.CommonRs.C_Current + G_AppGlobal.GetDWA(true), 90);
            _SetColumn(CCol_P_n, CPub.LangV2.CommonRs.C_Power + G_AppGlobal.GetDWP(true), 90);
            _SetColumn(CCol_ZTExp_n, "State", 80);
            _SetColumn(CCol_OnTime_n, CPub.LangV2.CommonRs.C_Time, 100);
            // Result headers start as a blank space; PutHeadStr supplies the real text.
            for (int i = 0; i < 5; i++) _SetColumn(CCol_ZHRet_n + i, " ", 80);
            _SetColumn(CCol_DataFile_n, "File", 200);

            _SetAlign(CCol_V_n, 2);
            _SetAlign(CCol_A_n, 2);
            _SetAlign(CCol_P_n, 2);
            _SetAlign(CCol_OnTime_n, 1);

            TAppDevExpress.InitGrid(Grid);
            TAppDevExpress.DisabledGridSort(Grid);
            TAppDevExpress.PutEvenRowColor(Grid);
        }

        public bool VisibleColumnPortName
        {
            get { return Grid.Columns[CCol_PortName_n].Visible; }
            set { Grid.Columns[CCol_PortName_n].Visible = value; }
        }

        /// <summary>
        /// 初始化通道列表
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            this.FChlList = AList;
            DataTable dt = base.GetDataSource();
            // The rows hold only their index, and their text cells stay empty until RefrashList
            // runs.
            dt.Rows.Clear();
            for (int n = 0; n < AList.Count; n++)
            {
                DataRow dr = dt.NewRow();
                dr[CCol_Index] = n;
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 刷新通道列表
        /// </summary>
        public void RefrashList()
        {
            Grid.BeginUpdate();
            try
            {
                DataTable dt = base.GetDataSource();
                if (dt == null) return;
                // Row n is paired with FChlList[n], which relies on InitList having added rows in
                // index order.
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    var item = FChlList[n];
                    DataRow dr = dt.Rows[n];
                    dr[CCol_PortName] = item.HostChl.PortName;
                    dr[CCol_ChlName] = item.DevID.GetCaption();
                    dr[CCol_FunMode] = item.DTModeFunc();
                    dr[CCol_V] = item.DTVValue(false);
                    dr[CCol_A] = item.DTAValue(false);
                    dr[CCol_P] = item.DTPValue(false);
                    dr[CCol_ZTExp] = item.DTDevState();
                    dr[CCol_OnTime] = item.DTOnTime();
                    for (int i = 1; i <= 5; i++) dr[CCol_ZHRet + i] = item.DTRetToLine(i, false);
                    // The file cell is left empty while recording is not running.
                    dr[CCol_DataFile] = item.RecordDAT.IsRun ? item.RecordDAT.FileName : "";
                }
            }
            finally
            {
                Grid.EndUpdate();
            }
        }

        public void SetPopMenus(System.Windows.Forms.ContextMenuStrip AObj)
        {
            this.Grid.ContextMenuStrip = AObj;
        }

        public void DoFocusedNode()
        {
            object biaoObj = null;
            if (base.GetDataSource().Rows.Count > 0)
            {
                // Cell 0 of the focused row is CCol_Index. With no rows, null is passed on
                // instead.
                int index = Convert.ToInt32(base.GetFocusedCellValue(0));
                biaoObj = FChlList[index];
            }
            base.DoSelectedItem(biaoObj);
        }

        void lvList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A null node arrives when focus is cleared, and no selection is raised then.
            if (e.Node == null) return;
            DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
            if (treeList == null) return;
            int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
            base.DoSelectedItem(FChlList[index]);
        }

        private void lvList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
            if (treeList == null) return;
            // Only the ON column is coloured from DTOnColor; the returned text is not used here.
            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
                Color color;
                string onText;
                FChlList[index].DTOnColor(out color, out onText);
                e.Appearance.BackColor = color;
            }
        }

        #endregion

        #region 快捷接口
        /// <summary>
        /// 写头标题: AIndex 1..5 names the result columns that DTRetToLine(1..5) fills.
        /// </summary>
        public void PutHeadStr(int AIndex, string AText)
        {
            // For example, AIndex 1 gives column 10 and AIndex 5 gives column 14. AIndex 6 would
            // reach DataFile's column 15 and AIndex 0 is below 1, so both are ignored. Null or
            // empty text becomes a single space.
            int colIndex = CCol_ZHRet_n + AIndex - 1;
            if (AIndex < 1 || colIndex >= CCol_DataFile_n) return;
            Grid.Columns[colIndex].Caption = string.IsNullOrEmpty(AText) ? " " : AText;
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FrameHostListView";
            this.Size = new System.Drawing.Size(978, 505);
            this.ResumeLayout(false);
        }
    }
}
