/*
 * A WinForms user control that shows FX channel records in a DevExpress grid and exports them to
 * Excel. InitDataSource rebuilds the columns: a fixed system-time column bound to "SysTime", then
 * one column per channel bound to its DBVField. PutData then binds a DataTable whose column names
 * must match those field names for values to appear. ListBeginUpdate and ListEndUpdate bracket
 * bulk changes, and the context menu's export item runs DoExport.
 */
using CPub;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FenveDor;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;

namespace N1200.DataFX
{
    public partial class FrameFXDataViewV2 : UserControl
    {
        public FrameFXDataViewV2()
        {
            InitializeComponent();
            TAppDevExpress.InitGrid(gtvList);
            // Right-clicking the grid shows the menu that holds the export item.
            grdList.ContextMenuStrip = pmList;
        }

        /// <summary>
        /// 初始化表格视图
        /// </summary>
        /// <param name="AChlList">FX通道列表</param>
        public void InitDataSource(TFXChlPageList AChlList)
        {
            // Clearing first keeps repeated calls from piling up columns from an earlier channel
            // list.
            gtvList.Columns.Clear();
            _CreateColumn("系统时间", "SysTime", 180);
            for (int i = 0; i < AChlList.Count; i++) {
                var xChl = AChlList[i];
                _CreateColumn(xChl.DTCaption(), xChl.DBVField, 90);
            }
            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }

        private GridColumn _CreateColumn(string ACaption, string AFieldName, int AWidth = -1)
        {
            GridColumn tmpCol = new GridColumn();
            gtvList.Columns.Add(tmpCol);
            tmpCol.Caption = ACaption;
            tmpCol.FieldName = AFieldName;
            // The name uses the count after the add, so the first column after a clear becomes
            // gtvListCol1.
            tmpCol.Name = $"gtvListCol{gtvList.Columns.Count}";
            tmpCol.Visible = true;
            // Widths of zero or less fall back to 70.
            if (AWidth > 0) {
                tmpCol.Width = AWidth;
            } else {
                tmpCol.Width = 70;
            }
            return tmpCol;
        }

        private void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            gtvList.Columns[AColIndex].Caption = ACaption;
            // Unlike _CreateColumn, a width of 0 is applied here, and only a negative width leaves
            // the current width unchanged.
            if (AWidth >= 0) {
                gtvList.Columns[AColIndex].Width = AWidth;
            }
            gtvList.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// 获取表格数据源
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataSource()
        {
            // Returns null when nothing is bound or the bound source is not a DataTable.
            if (grdList.DataSource is DataTable) {
                return (DataTable)grdList.DataSource;
            }
            return null;
        }

        /// <summary>
        /// 送数据到表格显示
        /// </summary>
        /// <param name="dt">表格数据</param>
        public void PutData(DataTable dt)
        {
            grdList.DataSource = dt;
        }

        /// <summary>
        /// 开始更新列表，调用此方法后，列表的内容不会实时变化
        /// </summary>
        public void ListBeginUpdate()
        {
            grdList.BeginUpdate();
        }

        /// <summary>
        /// 结束更新列表，调用此方法后更新列表内容
        /// </summary>
        public void ListEndUpdate()
        {
            grdList.EndUpdate();
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void DoExport()
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Excel(*.xlsx)|*.xlsx";
            if (saveDlg.ShowDialog() == DialogResult.OK) {
                string xFile = saveDlg.FileName;
                // Only what the view shows is exported: captions and columns as InitDataSource set
                // them.
                gtvList.ExportToXlsx(xFile);
                if (PublicSys.ConfirmMsg("是否打开文件?")) {
                    Process.Start(xFile);
                }
            }
        }

        #region 系统菜单事件

        private void mID_Export_Click(object sender, EventArgs e)
        {
            DoExport();
        }
        #endregion
    }
}
