/*
 * Shows channels in a tree-list grid and keeps each row's display text in step with a channel
 * list. A DataTable is built whose columns are bound to the grid's existing columns by position.
 * InitList stores the channel list and adds one row per channel, with only the index set, and
 * RefrashList fills every other field from the channel at the same position. The hidden index
 * column ties grid rows back to FChlList for focus changes and for painting the ON cell.
 * PutHeadStr renames the five result columns at run time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using IXSATRA.Host;

namespace IXSATRA.UIHost
{
    // 通道列表
    internal class FrameHostListView : CPub.FrameCustomListViewTL
    {
        public FrameHostListView()
        {
            InitializeComponent();
            InitDataSource();
            VisibleColumnPortName = false; // 默认隐藏串口
            Grid.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(lvList_FocusedNodeChanged);
            Grid.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(lvList_CustomDrawNodeCell);
        }

        /// <summary>
        /// Channel list passed to InitList; a row whose index column holds n stands for
        /// FChlList[n], so later lookups assume this list still has at least as many items as there
        /// are rows.
        /// </summary>
        TChlPageList FChlList;

        private System.ComponentModel.IContainer components = null;

        #region 底层

        /// <summary>
        /// Names used both as DataTable column names and, through InitDataSource, as the grid
        /// columns' FieldName values.
        /// </summary>
        const string CCol_Index = "CCol_Index";
        const string CCol_ON = "CCol_ON";
        const string CCol_PortName = "CCol_PortName";
        const string CCol_ChlName = "CCol_ChlName";
        const string CCol_FunMode = "CCol_FunMode";
        const string CCol_V = "CCol_V";
        const string CCol_A = "CCol_A";
        const string CCol_P = "CCol_P";
        const string CCol_Ah = "CCol_Ah";
        const string CCol_SetValue = "CCol_SetValue";
        const string CCol_ZTExp = "CCol_ZTExp";
        const string CCol_OnTime = "CCol_OnTime";
        const string CCol_ChkPDA = "CCol_ChkPDA";
        const string CCol_ZHRet = "CCol_ZHRet";
        const string CCol_ZHRet2 = "CCol_ZHRet2";
        const string CCol_ZHRet3 = "CCol_ZHRet3";
        const string CCol_ZHRet4 = "CCol_ZHRet4";
        const string CCol_ZHRet5 = "CCol_ZHRet5";
        const string CCol_DataFile = "CCol_DataFile";


        /// <summary>
        /// Positions in Grid.Columns; they must follow the order in which InitDataSource adds table
        /// columns, because FieldName is assigned by position, e.g. CCol_V_n = 5 is the sixth
        /// column added, CCol_V.
        /// </summary>
        const int CCol_Index_n = 0;
        const int CCol_ON_n = 1;
        const int CCol_PortName_n = 2;
        const int CCol_ChlName_n = 3;
        const int CCol_FunMode_n = 4;
        const int CCol_V_n = 5;
        const int CCol_A_n = 6;
        const int CCol_P_n = 7;
        const int CCol_Ah_n = 8;
        const int CCol_SetValue_n = 9;
        const int CCol_ZTExp_n = 10;
        const int CCol_OnTime_n = 11;
        const int CCol_ChkPDA_n = 12;
        const int CCol_ZHRet_n = 13;
        const int CCol_ZHRet2_n = 14;
        const int CCol_ZHRet3_n = 15;
        const int CCol_ZHRet4_n = 16;
        const int CCol_ZHRet5_n = 17;
        const int CCol_DataFile_n = 18;


        // 初始化数据源
        private void InitDataSource()
        {
            // Every grid column starts hidden and read-only; the index column gets no _SetColumn
            // call, and the on-time column is shown only through VisibleOnTime.
            for (int i = 0; i < Grid.Columns.Count; i++)
            {
                Grid.Columns[i].Visible = false;
                Grid.Columns[i].OptionsColumn.AllowEdit = false; // 全部只读
            }

            var dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int)); // 用于索引 贯穿始终
            dt.Columns.Add(CCol_ON, typeof(string));  //  通道状态 颜色
            dt.Columns.Add(CCol_PortName, typeof(string));  //  串口
            dt.Columns.Add(CCol_ChlName, typeof(string));  //  名称
            dt.Columns.Add(CCol_FunMode, typeof(string));  //  工作模式
            dt.Columns.Add(CCol_V, typeof(string));  //  电压
            dt.Columns.Add(CCol_A, typeof(string));  //  电流
            dt.Columns.Add(CCol_P, typeof(string));  //  功率
            dt.Columns.Add(CCol_Ah, typeof(string));  //  容量
            dt.Columns.Add(CCol_SetValue, typeof(string));  //  设定值
            dt.Columns.Add(CCol_ZTExp, typeof(string));  //  状态
            dt.Columns.Add(CCol_OnTime, typeof(string));  //  时间
            dt.Columns.Add(CCol_ChkPDA, typeof(string));  //  检查判断
            dt.Columns.Add(CCol_ZHRet, typeof(string));
            dt.Columns.Add(CCol_ZHRet2, typeof(string));
            dt.Columns.Add(CCol_ZHRet3, typeof(string));
            dt.Columns.Add(CCol_ZHRet4, typeof(string));
            dt.Columns.Add(CCol_ZHRet5, typeof(string));
            dt.Columns.Add(CCol_DataFile, typeof(string));  //  数据文件

            // Binds table column n to grid column n, so the grid must already have at least as
            // many columns as the table's 19.
            for (int n = 0; n < dt.Columns.Count; n++)
            {
                Grid.Columns[n].FieldName = dt.Columns[n].ColumnName;
            }
            Grid.DataSource = dt;

            _SetColumn(CCol_ON_n, "ON", 40);
            _SetColumn(CCol_PortName_n, LangMRs.FrameHostListView_Col_PortName, 100);
            _SetColumn(CCol_ChlName_n, LangMRs.FrameHostListView_Col_ChlName, 90);
            _SetColumn(CCol_FunMode_n, LangMRs.FrameHostListView_Col_FuncMode, 140);
            // Measurement headers append a unit string from G_AppGlobal to the caption.
            _SetColumn(CCol_V_n, CPub.LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDWV(true), 90);
            _SetColumn(CCol_A_n, CPub.LangV2.CommonRs.C_Current + G_AppGlobal.GetDWA(true), 90);
            _SetColumn(CCol_P_n, CPub.LangV2.CommonRs.C_Power + G_AppGlobal.GetDWP(true), 90);
            _SetColumn(CCol_Ah_n, CPub.LangV2.CommonRs.C_capacity + G_AppGlobal.GetDWAh(true), 80);
            _SetColumn(CCol_SetValue_n, "设定值", 130);
            _SetColumn(CCol_ZTExp_n, LangMRs.FrameHostListView_Col_ZT, 80);
            _SetColumn(CCol_ChkPDA_n, "检查判定", 200);
            _SetColumn(CCol_ZHRet_n, LangMRs.FrameHostListView_Col_RunInfo, 80);
            _SetColumn(CCol_ZHRet2_n, " ", 80);
            _SetColumn(CCol_ZHRet3_n, " ", 80);
            _SetColumn(CCol_ZHRet4_n, " ", 80);
            _SetColumn(CCol_ZHRet5_n, " ", 80);
            _SetColumn(CCol_DataFile_n, LangMRs.FrameHostListView_Col_DatFile, 200);

            _SetAlign(CCol_V_n, 2);
            _SetAlign(CCol_A_n, 2);
            _SetAlign(CCol_P_n, 2);
            _SetAlign(CCol_Ah_n, 2);
            _SetAlign(CCol_SetValue_n, 1);
            _SetAlign(CCol_OnTime_n, 1);

            // The set-value column follows the global flag, while the check column is forced
            // hidden only when IsRSKJCode is false and otherwise keeps whatever _SetColumn left.
            Grid.Columns[CCol_SetValue_n].Visible = G_AppGlobal.ECR_23_284;
            if(!G_AppGlobal.IsRSKJCode)
            {
                Grid.Columns[CCol_ChkPDA_n].Visible = false;   
            }

            TAppDevExpress.InitGrid(Grid);
            TAppDevExpress.DisabledGridSort(Grid);
            TAppDevExpress.PutEvenRowColor(Grid);
        }

        /// <summary>
        /// Reads and writes the port-name column's visibility directly; the constructor sets it to
        /// false.
        /// </summary>
        public bool VisibleColumnPortName
        {
            get { return Grid.Columns[CCol_PortName_n].Visible; }
            set
            {
                Grid.Columns[CCol_PortName_n].Visible = value;
            }
        }

        public bool VisibleOnTime
        {
            get { return Grid.Columns[CCol_OnTime_n].Visible; }
            set
            {
                Grid.Columns[CCol_OnTime_n].Visible = value;
            }
        }

        /// <summary>
        /// 初始化通道列表
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            // Replaces all rows: for a list of 3 channels this yields rows with index 0, 1 and 2,
            // blank ON, port and name text, and the other fields empty until RefrashList runs.
            this.FChlList = AList;
            DataTable dt = base.GetDataSource();
            dt.Rows.Clear();

            for (int n = 0; n < AList.Count; n++)
            {
                DataRow dr = dt.NewRow();
                dr[CCol_Index] = n;
                dr[CCol_ON] = "";
                dr[CCol_PortName] = "";
                dr[CCol_ChlName] = "";
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 刷新通道列表
        /// </summary>
        public void RefrashList()
        {
            // EndUpdate sits in finally so the grid is released both on the early return below and
            // when a channel call throws.
            Grid.BeginUpdate();
            try
            {
                DataTable dt = base.GetDataSource();
                if (dt == null)
                {
                    return;
                }

                // Row count comes from the last InitList, and row n is filled from FChlList[n] by
                // position.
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
                    dr[CCol_Ah] = item.DTAhValue(false);
                    dr[CCol_SetValue] = item.DTSetValue();
                    dr[CCol_ZTExp] = item.DTDevState();
                    dr[CCol_OnTime] = item.DTOnTime();
                    dr[CCol_ChkPDA] = item.DTChkPDA();
                    dr[CCol_ZHRet] = item.DTRetToLine(0, false);
                    dr[CCol_ZHRet2] = item.DTRetToLine(1, false);
                    dr[CCol_ZHRet3] = item.DTRetToLine(2, false);
                    dr[CCol_ZHRet4] = item.DTRetToLine(3, false);
                    dr[CCol_ZHRet5] = item.DTRetToLine(4, false);
                    // The file name shows only while recording runs, and is cleared otherwise so a
                    // finished file's name does not stay on screen.
                    if (item.RecordDAT.IsRun)
                    {
                        dr[CCol_DataFile] = item.RecordDAT.FileName;
                    }
                    else
                    {
                        dr[CCol_DataFile] = "";
                    }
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

        /// <summary>
        /// Reports the channel behind the focused row to DoSelectedItem, or null when the table has
        /// no rows.
        /// </summary>
        public void DoFocusedNode()
        {
            object focusedChl = null;
            if (base.GetDataSource().Rows.Count > 0)
            {
                // 获取当前焦点索引，转成对象
                int index = Convert.ToInt32(base.GetFocusedCellValue(CCol_Index_n));
                // The focused row's index cell, not its position in the grid, picks the channel.
                focusedChl = FChlList[index];
            }
            base.DoSelectedItem(focusedChl);
        }

        /// <summary>
        /// 切换焦点
        /// </summary>
        void lvList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // No focused node means nothing to report, so no selection is raised.
            if (e.Node == null) return;

            DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
            if (treeList == null)
                return;

            // Reads the index column of the newly focused node to find its channel.
            int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
            base.DoSelectedItem(FChlList[index]);
        }

        private void lvList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treeList = sender as DevExpress.XtraTreeList.TreeList;
            if (treeList == null)
                return;

            // Only two columns get custom drawing; all others keep the default look.
            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                // 通道状态
                int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
                Color color;
                string onText;
                // DTOnColor returns both a color and a text, but only the color is used, as the
                // cell's background.
                FChlList[index].DTOnColor(out color, out onText);
                e.Appearance.BackColor = color;
            }
            else if (e.Column.AbsoluteIndex == CCol_ZTExp_n) // 状态  实验中
            {
                // The state column's text is always drawn in red, whatever the state.
                e.Appearance.ForeColor = Color.Red;
            }
        }

        #endregion

        #region 快捷接口
        /// <summary>
        /// 写头标题
        /// </summary>
        /// <param name="AText"></param>
        public void PutHeadStr(int AIndex, string AText)
        {
            // AIndex 0 to 4 maps to result columns 13 to 17, e.g. AIndex 2 gives column 15, the
            // third result column, while AIndex 5 gives 18, the data-file column, and is ignored.
            int colIndex = CCol_ZHRet_n + AIndex; // 从13列
            if (colIndex >= CCol_DataFile_n) // 最大到17列
            {
                return;
            }

            // Null or empty text becomes a single space, the same blank caption InitDataSource
            // gives the untitled result columns.
            if (string.IsNullOrEmpty(AText))
            {
                Grid.Columns[colIndex].Caption = " ";
            }
            else
            {
                Grid.Columns[colIndex].Caption = AText;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees the components container only when disposing and when one exists, then hands
            // on to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the control's name and fixed size with no automatic scaling; layout is suspended
        /// while these are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FrameHostListViewV2";
            this.Size = new System.Drawing.Size(978, 505);
            this.ResumeLayout(false);
        }
    }
}
