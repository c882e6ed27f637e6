/*
 * Shows a list of channels two ways: as a bar chart and as a read-only grid, with one bar and one
 * row per channel in list order. InitList must run first. It stores the channel list, builds one
 * chart point per channel and binds a three-column DataTable that it also passes to the page view
 * helper. RefrashList then rewrites each point and row by position and colours the lowest and
 * highest channels. It also copies each channel's OV value into the helper's own table, and the
 * helper draws the grid cells.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using N1200.Host;
using FenveDor;

namespace N1200.UIHost
{
    internal partial class FrameHostBarView : UserControl
    {
        public FrameHostBarView()
        {
            this.InitializeComponent();
            FPageView = new THostPageView();

            CPub.TAppDevExpress.InitGrid(this.gtvList);
            this.pnlWork.Dock = DockStyle.Fill;
        }
        
        private ChartControl CtrlChart => this.chart1;
        public void InitGrid(TChlPageList AList)
        {
            // 建立数据源
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_s_Index, typeof(int));
            dt.Columns.Add(CCol_s_ChlName, typeof(string));
            dt.Columns.Add(CCol_s_Val, typeof(string));
            // Field names are assigned by position, so the grid view must already have at least
            // three columns. Its first three take the index, name and value fields, in that order.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                var column = dt.Columns[i];
                this.gtvList.Columns[i].FieldName = column.ColumnName;
            }

            #region 建立可用通道列表数据集数据集
            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage chl = AList[i];
                DataRow dataRow = dt.NewRow();
                // The index column is always written as 0. The value column starts empty until
                // RefrashList fills it.
                dataRow[CCol_Index] = 0;
                dataRow[CCol_ChlName] = chl.DevID.GetCaption();
                dataRow[CCol_s_Val] = "";
                dt.Rows.Add(dataRow);
            }
            #endregion

            // 显示数据
            this.grdList.DataSource = dt;
            CPub.TAppDevExpress.InitGrid(this.gtvList);
            CPub.TAppDevExpress.DisabledGridSort(this.gtvList);

            // The helper gets the bound table. RefrashList later writes into FPageView.OVdt by the
            // same row index, so its rows must line up with dt's rows.
            FPageView._InitOVDt(dt);

            // The value column caption is the voltage label followed by the unit that GetDW(true)
            // returns.
            this.gtvList.Columns[CCol_Val].Caption = CPub.LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDW(true);
        }

        /// <summary>
        /// Returns null when nothing is bound, or when the bound source is not a DataTable.
        /// RefrashList does not check for null, so InitGrid must have run before it.
        /// </summary>
        DataTable GetDataSource()
        {
            if (this.grdList.DataSource is DataTable)
            {
                return (DataTable)this.grdList.DataSource;
            }
            else
            {
                return null;
            }
        }
        void InitChart(TChlPageList AList)
        {
            CtrlChart.Series.BeginUpdate();
            try
            {
                Series series;
                // On later calls the first series is reused and its points are cleared and
                // rebuilt, so calling InitList again does not stack series.
                if (CtrlChart.Series.Count == 0)
                {
                    series = new Series("Series 1", ViewType.Bar);

                    CtrlChart.Series.Add(series);
                }
                else
                {
                    series = CtrlChart.Series[0];
                    series.Points.Clear();
                }
                this.CtrlChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                for (int i = 0; i < AList.Count; i++)
                {
                    TChlPage chl = AList[i];
                    // Each point's argument is the channel caption. Its value i + 1 is a
                    // placeholder that RefrashList replaces; for example, the third channel starts
                    // at 3.
                    series.Points.Add(new SeriesPoint(chl.DevID.GetCaption(), new double[1] { i + 1 }));
                }
            }
            finally
            {
                CtrlChart.Series.EndUpdate();
            }
        }
        public void InitList(TChlPageList AList)
        {
            FChlList = AList;
            this.InitChart(AList);
            this.InitGrid(AList);
        }
        /// <summary>
        /// InitList must have been called first, and the list must still be the same length. Point
        /// i and row i are addressed directly for channel i, so a longer list would index past
        /// them.
        /// </summary>
        public void RefrashList()
        {

            {
                this.CtrlChart.Series.BeginUpdate();
                try
                {
                    Series series = this.CtrlChart.Series[0];
                    {
                        double d;
                        for (int i = 0; i < FChlList.Count; i++)
                        {
                            TChlPage chl = FChlList[i];

                            // Disabled channels, and readings that CheckIsNoneData flags as no
                            // data, both plot as 0.
                            if (chl.Enabled)
                            {
                                d = chl.CapData.VValue;
                                if (PubTypes.CheckIsNoneData(d))
                                {
                                    d = 0;
                                }
                            }
                            else
                            {
                                d = 0;
                            }

                            // 显示电压图
                            series.Points[i].Values = new double[] { d };
                            // The minimum check comes first, so a channel that is both MinChl and
                            // MaxChl gets the minimum colour. Every other channel gets the fixed
                            // ARGB colour below.
                            if (chl == FChlList.MinChl)
                            {
                                series.Points[i].Color = FChlList.ColorBarMin;
                            }
                            else
                            {
                                if (chl == FChlList.MaxChl)
                                {
                                    series.Points[i].Color = FChlList.ColorBarMax;
                                }
                                else
                                {
                                    series.Points[i].Color = Color.FromArgb(
                                       255, 146, 208, 80);
                                }
                            }
                        }

                    }

                }
                finally
                {
                    this.CtrlChart.Series.EndUpdate();
                }

            }
            #region 刷新通道列表
            this.grdList.BeginUpdate();
            try
            {
                // 实时刷新报表
                string s;
                DataTable dt =this.GetDataSource();
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage chl = FChlList[i];


                    s = chl.DTVValue(false);
                    dt.Rows[i][CCol_Val] = s;
                    // OVdt is updated together with dt at the same index. It receives the
                    // channel's OV value rather than display text.
                    FPageView.OVdt.Rows[i][CCol_Val] = chl.HostChl.OV;

                    // With the debug flag on, rows 0, 2, 4 and 10 are forced to true. Only the
                    // indices below the channel count are ever reached.
                    if (CPub.G_DebugInfo.DebugTXRun)
                    {
                        switch (i)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 10:
                                FPageView.OVdt.Rows[i][CCol_Val] = true;
                                break;
                        }
                    }
                }

            }
            finally
            {
                this.grdList.EndUpdate();
            }
            #endregion

        }
 
        TChlPageList FChlList;
        THostPageView FPageView;




        /// <summary>
        /// Cell drawing is passed unchanged to the page view helper.
        /// </summary>
        private void gtvList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            FPageView.EvtCustomDrawCell(sender, e);
        }

        #region 网格列




        /// <summary>
        /// The integer indices and the name strings must agree with each other and with the column
        /// order that InitGrid builds.
        /// </summary>
        const int CCol_Index = 0;
        const string CCol_s_Index = "CCol_Index";
        const int CCol_ChlName = 1;
        const string CCol_s_ChlName = "CCol_ChlName";
        const int CCol_Val = 2;
        const string CCol_s_Val = "CCol_Val";
        #endregion
    }
}
