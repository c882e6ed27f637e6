/*
 * Shows the channels as rows in a tree-list grid bound to a DataTable. Each row stores only the
 * channel's position in FChlList. InitList builds the rows from a channel list, and RefrashList
 * fills every cell from the current channel state on each call. Focus changes, the ON-cell
 * colouring and GetSelection all read that index column to get back to the TChlPage. The string
 * column names and the numeric column positions must agree with the order in which InitDataSource
 * adds the table columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CPub;
using CPubBattery.APIInstrument;
using CSTX;
using N8330.Host;

namespace N8330.UIHost
{
    internal class FrameHostListView : CPub.FrameCustomListViewTL
    {
        private TChlPageList FChlList;

        /// <summary>
        /// Table column names, bound to grid columns by FieldName.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_ON = "CCol_ON";
        private const string CCol_PortName = "CCol_PortName";
        private const string CCol_ChlName = "CCol_ChlName";
        private const string CCol_FunMode = "CCol_FunMode";
        private const string CCol_V = "CCol_V";
        private const string CCol_A = "CCol_A";
        private const string CCol_P = "CCol_P";
        private const string CCol_ARange = "CCol_ARange";
        private const string CCol_ZTExp = "CCol_ZTExp";
        private const string CCol_OnTime = "CCol_OnTime";
        private const string CCol_ChkPDA = "CCol_ChkPDA";
        private const string CCol_DataFile = "CCol_DataFile";

        /// <summary>
        /// Positions of the same columns in the grid. Each must equal the order of the matching
        /// Columns.Add call in InitDataSource.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_ON_n = 1;
        private const int CCol_PortName_n = 2;
        private const int CCol_ChlName_n = 3;
        private const int CCol_FunMode_n = 4;
        private const int CCol_V_n = 5;
        private const int CCol_A_n = 6;
        private const int CCol_P_n = 7;
        private const int CCol_ARange_n = 8;
        private const int CCol_ZTExp_n = 9;
        private const int CCol_OnTime_n = 10;
        private const int CCol_ChkPDA_n = 11;
        private const int CCol_DataFile_n = 12;

        private IContainer components;

        public FrameHostListView()
        {
            InitializeComponent();
            InitDataSource();

            // Hidden by default; callers can show it through the property.
            VisibleColumnPortName = false;
            Grid.FocusedNodeChanged += new FocusedNodeChangedEventHandler(lvList_FocusedNodeChanged);
            Grid.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(lvList_CustomDrawNodeCell);
        }

        /// <summary>
        /// Hides every grid column and disables editing first, so only columns passed to _SetColumn
        /// are shown. It then binds grid column i to table column i by FieldName, which needs the
        /// grid to already have at least as many columns as the table.
        /// </summary>
        private void InitDataSource()
        {
            for (int i = 0; i < Grid.Columns.Count; i++)
            {
                Grid.Columns[i].Visible = false;
                Grid.Columns[i].OptionsColumn.AllowEdit = false;
            }

            DataTable vTable;
            vTable = new DataTable("ChlList");
            vTable.Columns.Add(CCol_Index, typeof(System.Int32));
            vTable.Columns.Add(CCol_ON, typeof(System.String));
            vTable.Columns.Add(CCol_PortName, typeof(System.String));
            vTable.Columns.Add(CCol_ChlName, typeof(System.String));

            vTable.Columns.Add(CCol_FunMode, typeof(System.String));
            vTable.Columns.Add(CCol_V, typeof(System.String));
            vTable.Columns.Add(CCol_A, typeof(System.String));
            vTable.Columns.Add(CCol_P, typeof(System.String));
            vTable.Columns.Add(CCol_ARange, typeof(System.String));
            vTable.Columns.Add(CCol_ZTExp, typeof(System.String));
            vTable.Columns.Add(CCol_OnTime, typeof(System.String));
            vTable.Columns.Add(CCol_ChkPDA, typeof(System.String));
            vTable.Columns.Add(CCol_DataFile, typeof(System.String));

            for (int i = 0; i < vTable.Columns.Count; i++)
            {
                DataColumn vCol = vTable.Columns[i];
                Grid.Columns[i].FieldName = vCol.ColumnName;
            }

            Grid.DataSource = vTable;

            _SetColumn(CCol_ON_n, LangMRs.CCol_ON, 40);
            _SetColumn(CCol_PortName_n, LangMRs.CCol_PortName, 100);
            _SetColumn(CCol_ChlName_n, LangMRs.CCol_ChlName, 90);
            _SetColumn(CCol_FunMode_n, LangMRs.CCol_FunMode, 90);


            _SetColumn(CCol_V_n, CPub.LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDWV(true), 90);
            _SetColumn(CCol_A_n, CPub.LangV2.CommonRs.C_Current + G_AppGlobal.GetDWA(true), 90);
            _SetColumn(CCol_P_n, CPub.LangV2.CommonRs.C_Power + G_AppGlobal.GetDWP(true), 90);

            _SetColumn(CCol_ARange_n, LangMRs.CCol_ARange, 70);
            _SetColumn(CCol_ZTExp_n, LangMRs.CCol_ZTExp, 120);
            // The on-time column is set up here but hidden a few lines below.
            _SetColumn(CCol_OnTime_n, LangMRs.CCol_OnTime, -1);
            _SetColumn(CCol_ChkPDA_n, "检查判定", 200);

            _SetColumn(CCol_DataFile_n, LangMRs.CCol_DataFile, 200);

            _SetAlign(CCol_V_n, 2);
            _SetAlign(CCol_A_n, 2);
            _SetAlign(CCol_P_n, 2);
            _SetAlign(CCol_ARange_n, 1);

            _SetAlign(CCol_OnTime_n, 1);

            Grid.Columns[CCol_OnTime_n].Visible = false;
            // The check-judgement column is shown only under the same global flag that shows the
            // PD limit fields in the power dialog.
            if (G_AppGlobal.IsBRIVALIOCode == false)
            {
                Grid.Columns[CCol_ChkPDA_n].Visible = false;
            }
            TAppDevExpress.DisabledGridSort(Grid);
            TAppDevExpress.PutEvenRowColor(Grid);
        }


        public bool VisibleColumnPortName
        {
            get
            {
                return Grid.Columns[CCol_PortName_n].Visible;
            }
            set
            {
                Grid.Columns[CCol_PortName_n].Visible = value;
            }
        }

        /// <summary>
        /// Keeps a reference to AList and rebuilds one row per channel, where row i stores i. Only
        /// the index column holds real data until RefrashList runs.
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            FChlList = AList;

            // Multiple selection depends on a global setting.
            MultiSelect = G_AppGlobal.DZ_ZENVINIX;


            DataTable dt = GetDataSource();
            dt.Rows.Clear();
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage item = AList[i];

                DataRow dr = dt.NewRow();
                dr[CCol_Index] = i;
                dr[CCol_ON] = "";
                dr[CCol_PortName] = "";
                dr[CCol_ChlName] = "";

                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate are paired in try/finally, so the grid is released even on the
        /// early return. The loop reads FChlList[i] for each row and relies on InitList having
        /// built both from the same list.
        /// </summary>
        public void RefrashList()
        {
            Grid.BeginUpdate();
            try
            {
                DataTable vTable = GetDataSource();
                if (vTable == null)
                {
                    return;
                }

                string vStr;
                for (int i = 0; i < vTable.Rows.Count; i++)
                {
                    TChlPage c1 = FChlList[i];

                    DataRow dr1 = vTable.Rows[i];

                    dr1[CCol_PortName] = c1.HostChl.PortName;
                    dr1[CCol_ChlName] = c1.DevID.GetCaption();


                    dr1[CCol_FunMode] = c1.DTModeFunc();
                    dr1[CCol_V] = c1.DTVValue(false);
                    dr1[CCol_A] = c1.DTAValue(false);
                    dr1[CCol_P] = c1.DTPValue(false);

                    // Uses column positions here and for the data-file cell. They reach the same
                    // columns as the names because of the matching constants.
                    dr1[CCol_ARange_n] = c1.DTARangeTwo();

                    dr1[CCol_ZTExp] = c1.DTDevState();
                    dr1[CCol_ChkPDA] = c1.DTChkPDA();

                    // The data-file cell shows the recording file name only while recording runs,
                    // and is blank otherwise.
                    if (c1.RecordDAT.IsRun)
                    {
                        vStr = c1.RecordDAT.FileName;
                    }
                    else
                    {
                        vStr = "";
                    }
                    dr1[CCol_DataFile_n] = vStr;

                };

            }
            finally
            {
                Grid.EndUpdate();
            }
        }

        public void SetPopMenus(ContextMenuStrip AObj)
        {
            Grid.ContextMenuStrip = AObj;

        }

        /// <summary>
        /// Raises DoSelectedItem with the focused channel, or with null when the table has no rows.
        /// </summary>
        public void DoFocusedNode()
        {
            Object vObj = null;
            if (GetDataSource().Rows.Count > 0)
            {
                int vRow = Convert.ToInt32(GetFocusedCellValue(CCol_Index_n));
                vObj = FChlList[vRow];
            }
            DoSelectedItem(vObj);
        }

        /// <summary>
        /// Maps each selected node back to its channel through the index column. A node whose
        /// lookup throws is skipped, so the result can be empty or shorter than the selection.
        /// </summary>
        public override Object GetSelection()
        {
            TChlPageList vList = new TChlPageList();

            for (int i = 0; i < Grid.Selection.Count; i++)
            {
                try
                {
                    int vRow = Convert.ToInt32(Grid.Selection[i].GetValue(CCol_Index_n));
                    vList.Add(FChlList[vRow]);
                }
                catch
                {
                }
            }
            return vList;
        }

        /// <summary>
        /// Fires when the focused node changes. It ignores a null node or a sender that isn't a
        /// TreeList, and otherwise passes the matching channel to DoSelectedItem.
        /// </summary>
        private void lvList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            TreeList vObj = sender as TreeList;
            if (vObj == null)
            {
                return;
            }
            int vRow = Convert.ToInt32(vObj.GetRowCellValue(e.Node, vObj.Columns[CCol_Index]));
            TChlPage c1 = FChlList[vRow];

            DoSelectedItem(c1);
        }

        /// <summary>
        /// Runs for every drawn cell. The ON column's background comes from the channel's
        /// DTOnColor, and the state-text column is always drawn in red.
        /// </summary>
        private void lvList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeList vObj = sender as TreeList;
            if (vObj == null)
            {
                return;
            }

            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                int vRow = Convert.ToInt32(vObj.GetRowCellValue(e.Node, vObj.Columns[CCol_Index]));

                Color vClr;
                string vStr;

                FChlList[vRow].DTOnColor(out vClr, out vStr);
                e.Appearance.BackColor = vClr;
            }

            if (e.Column.AbsoluteIndex == CCol_ZTExp_n)
            {
                e.Appearance.ForeColor = Color.Red;
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Name = "FrameHostListViewV2";
            Size = new Size(978, 505);
            ResumeLayout(false);
        }

    }
}
