/*
 * Shows the channel pages as rows of a tree-list grid bound to a DataTable, one row per channel.
 * Each row holds live readings, state, on-time, six result columns and the recording file.
 * InitList builds the rows and keeps the list, and RefrashList then fills each row from the
 * channel at the same position. Each row stores its list index in CCol_Index, which the focus and
 * draw handlers use to get back to the channel for selection events and for painting the ON cell.
 */
using CPub;
using CPub.LangV2;
using DevExpress.XtraTreeList;
using N69200.Host;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace N69200.UIHost
{
    internal class FrameHostListView : FrameCustomListViewTL
    {
        /// <summary>
        /// The list given to InitList. Row n of the table and the value in its CCol_Index cell both
        /// refer to entry n.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Table column names; they become the FieldName values of the grid columns.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_ON = "CCol_ON";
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
        /// Grid column positions. Each equals the position of the same-named table column as added
        /// in InitDataSource.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_ON_n = 1;
        private const int CCol_ChlName_n = 2;
        private const int CCol_FunMode_n = 3;
        private const int CCol_V_n = 4;
        private const int CCol_A_n = 5;
        private const int CCol_P_n = 6;
        private const int CCol_R_n = 7;
        private const int CCol_T_n = 8;
        private const int CCol_ZTExp_n = 9;
        private const int CCol_OnTime_n = 10;
        private const int CCol_ZHRet_n = 11;
        private const int CCol_ZHRet2_n = 12;
        private const int CCol_ZHRet3_n = 13;
        private const int CCol_ZHRet4_n = 14;
        private const int CCol_ZHRet5_n = 15;
        private const int CCol_ZHRet6_n = 16;
        private const int CCol_DataFile_n = 17;

        public FrameHostListView()
        {
            this.InitDataSource();
            base.Grid.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.lvList_FocusedNodeChanged);
            base.Grid.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.lvList_CustomDrawNodeCell);
        }

        /// <summary>
        /// Each grid column is bound to a table column by position, so column n of the grid must
        /// match column n added below. The grid needs at least 18 columns, one for each CCol_*_n
        /// constant.
        /// </summary>
        private void InitDataSource()
        {
            // Every grid column starts hidden and read-only. Columns are then configured by
            // _SetColumn, and column 0, the index, gets no such call.
            for (int n = 0; n < base.Grid.Columns.Count; n++)
            {
                base.Grid.Columns[n].Visible = false;
                base.Grid.Columns[n].OptionsColumn.AllowEdit = false;
            }
            DataTable chlTable = new DataTable("ChlList");
            chlTable.Columns.Add(CCol_Index, typeof(int));
            chlTable.Columns.Add(CCol_ON, typeof(string));
            chlTable.Columns.Add(CCol_ChlName, typeof(string));
            chlTable.Columns.Add(CCol_FunMode, typeof(string));
            chlTable.Columns.Add(CCol_V, typeof(string));
            chlTable.Columns.Add(CCol_A, typeof(string));
            chlTable.Columns.Add(CCol_P, typeof(string));
            chlTable.Columns.Add(CCol_R, typeof(string));
            chlTable.Columns.Add(CCol_T, typeof(string));
            chlTable.Columns.Add(CCol_ZTExp, typeof(string));
            chlTable.Columns.Add(CCol_OnTime, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet2, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet3, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet4, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet5, typeof(string));
            chlTable.Columns.Add(CCol_ZHRet6, typeof(string));
            chlTable.Columns.Add(CCol_DataFile, typeof(string));
            // Example: table column 4, CCol_V, is bound to grid column 4, the one CCol_V_n names.
            for (int n = 0; n < chlTable.Columns.Count; n++)
            {
                DataColumn dataColumn = chlTable.Columns[n];
                base.Grid.Columns[n].FieldName = dataColumn.ColumnName;
            }
            base.Grid.DataSource = chlTable;
            base._SetColumn(CCol_ON_n, LangMRs.CCol_ON, 40);
            base._SetColumn(CCol_ChlName_n, LangMRs.CCol_ChlName, 90);
            base._SetColumn(CCol_FunMode_n, LangMRs.CCol_FunMode, 80);
            // Reading columns have a unit suffix from TAppPublic appended to the caption.
            base._SetColumn(CCol_V_n, CommonRs.C_Voltage + TAppPublic.GetVDW(true), 85);
            base._SetColumn(CCol_A_n, CommonRs.C_Current + TAppPublic.GetADW(true), 85);
            base._SetColumn(CCol_P_n, CommonRs.C_Power + TAppPublic.GetPDW(true), 85);
            base._SetColumn(CCol_R_n, CommonRs.C_Res + TAppPublic.GetRDW(true), 85);
            base._SetColumn(CCol_T_n, CommonRs.C_TEMP_WD + TAppPublic.GetTDW(true), 70);
            base._SetColumn(CCol_ZTExp_n, LangMRs.CCol_ZTExp, 80);
            base._SetColumn(CCol_OnTime_n, LangMRs.CCol_OnTime, -1);
            base._SetColumn(CCol_ZHRet_n, LangMRs.CCol_ZHRet, 80);
            // The extra result columns start with a single-space caption, which PutHeadStr
            // replaces.
            base._SetColumn(CCol_ZHRet2_n, " ", 80);
            base._SetColumn(CCol_ZHRet3_n, " ", 80);
            base._SetColumn(CCol_ZHRet4_n, " ", 80);
            base._SetColumn(CCol_ZHRet5_n, " ", 80);
            base._SetColumn(CCol_ZHRet6_n, " ", 80);
            base._SetColumn(CCol_DataFile_n, LangMRs.CCol_DataFile, 200);
            // Column 3 (mode) and the on-time column share one alignment value. Columns 4 to 8
            // (voltage, current, power, resistance, temperature) share another.
            base._SetAlign(3, 1);
            base._SetAlign(4, 2);
            base._SetAlign(5, 2);
            base._SetAlign(6, 2);
            base._SetAlign(7, 2);
            base._SetAlign(8, 2);
            base._SetAlign(CCol_OnTime_n, 1);
            TAppDevExpress.DisabledGridSort(base.Grid);
            TAppDevExpress.PutEvenRowColor(base.Grid);
        }

        public void InitList(TChlPageList AList)
        {
            this.FChlList = AList;
            DataTable dataSource = base.GetDataSource();
            // Existing rows are cleared first, so calling this again replaces the rows rather than
            // appending to them.
            dataSource.Rows.Clear();
            for (int n = 0; n < AList.Count; n++)
            {
                TChlPage tChlPage = AList[n];
                DataRow dataRow = dataSource.NewRow();
                // Only the index, an empty ON cell and the channel caption are set here. The
                // remaining cells stay empty until RefrashList.
                dataRow[CCol_Index] = n;
                dataRow[CCol_ON] = "";
                dataRow[CCol_ChlName] = tChlPage.DevID.GetCaption();
                dataSource.Rows.Add(dataRow);
            }
        }

        public void RefrashList()
        {
            // BeginUpdate and EndUpdate in finally batch all cell changes into one update, even if
            // a channel read throws.
            base.Grid.BeginUpdate();
            try
            {
                DataTable dataSource = base.GetDataSource();
                if (dataSource != null)
                {
                    for (int n = 0; n < dataSource.Rows.Count; n++)
                    {
                        // Row n reads FChlList[n], so the rows must come from InitList on this
                        // same list.
                        TChlPage ChlPage = this.FChlList[n];
                        DataRow dataRow = dataSource.Rows[n];
                        dataRow[CCol_ChlName] = ChlPage.DevID.GetCaption();
                        dataRow[CCol_FunMode] = ChlPage.DTModeFunc(true);
                        dataRow[CCol_V] = ChlPage.DTVValue(false);
                        dataRow[CCol_A] = ChlPage.DTAValue(false);
                        dataRow[CCol_P] = ChlPage.DTPValue(false);
                        dataRow[CCol_R] = ChlPage.DTRValue(false);
                        dataRow[CCol_T] = ChlPage.DTTValue(false);
                        dataRow[CCol_ZTExp] = ChlPage.DTDevState();
                        dataRow[CCol_OnTime] = ChlPage.DTOnTime();
                        dataRow[CCol_ZHRet] = ChlPage.DTRetToLine(0, false);
                        dataRow[CCol_ZHRet2] = ChlPage.DTRetToLine(1, false);
                        dataRow[CCol_ZHRet3] = ChlPage.DTRetToLine(2, false);
                        dataRow[CCol_ZHRet4] = ChlPage.DTRetToLine(3, false);
                        dataRow[CCol_ZHRet5] = ChlPage.DTRetToLine(4, false);
                        dataRow[CCol_ZHRet6] = ChlPage.DTRetToLine(5, false);
                        // The file name is shown only while recording runs; otherwise the cell is
                        // blanked.
                        if (ChlPage.RecordDAT.IsRun)
                        {
                            dataRow[CCol_DataFile] = ChlPage.RecordDAT.FileName;
                        }
                        else
                        {
                            dataRow[CCol_DataFile] = "";
                        }
                    }
                }
            }
            finally
            {
                base.Grid.EndUpdate();
            }
        }

        public void Free()
        {
        }

        public void SetPopMenus(ContextMenuStrip AObj)
        {
            base.Grid.ContextMenuStrip = AObj;
        }

        public void DoFocusedNode()
        {
            object focusedChl = null;
            // With no rows, null is passed as the selection. Otherwise column 0 of the focused row
            // gives the list index.
            if (base.GetDataSource().Rows.Count > 0)
            {
                int index = Convert.ToInt32(base.GetFocusedCellValue(0));
                focusedChl = this.FChlList[index];
            }
            base.DoSelectedItem(focusedChl);
        }

        private void lvList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A null node is ignored rather than reported.
            if (e.Node == null)
            {
                return;
            }
            TreeList treeList = sender as TreeList;
            if (treeList == null)
            {
                return;
            }
            // The channel is found through the stored index, not through the node position.
            int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
            base.DoSelectedItem(this.FChlList[index]);
        }

        private void lvList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeList treeList = sender as TreeList;
            if (treeList == null)
            {
                return;
            }
            // The ON cell is painted from DTOnColor, which supplies both back color and text, so
            // the empty value stored by InitList is never shown.
            if (e.Column.AbsoluteIndex == CCol_ON_n)
            {
                int index = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
                this.FChlList[index].DTOnColor(out Color backColor, out string onText);
                e.Appearance.BackColor = backColor;
                e.CellText = onText;
            }
            else if (e.Column.AbsoluteIndex == CCol_ZTExp_n)
            {
                // State text is always drawn in red.
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// AIndex 0 to 5 maps to columns 11 to 16 (CCol_ZHRet to CCol_ZHRet6). For example, AIndex
        /// 2 gives column 13. An index that lands on the data-file column or beyond is ignored. An
        /// empty text becomes a single space, the same as the initial caption.
        /// </summary>
        public void PutHeadStr(int AIndex, string AText)
        {
            int colIndex = CCol_ZHRet_n + AIndex;
            if (colIndex < CCol_DataFile_n)
            {
                if (string.IsNullOrEmpty(AText))
                {
                    base.Grid.Columns[colIndex].Caption = " ";
                }
                else
                {
                    base.Grid.Columns[colIndex].Caption = AText;
                }
            }
        }
    }
}
