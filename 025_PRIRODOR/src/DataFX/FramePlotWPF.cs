/*
 * Wraps a WPF chart control, FrameSciChart, in a Windows Forms user control so that the data view
 * can plot voltage, current, power and resistance against time through the IPlot methods. The
 * constructor hosts the chart in elementHost1. InitShow must then run with the data manager: it
 * styles the four Y axes, reads whether power and resistance are shown, and selects the current
 * curve. After that, callers feed points through the AddLine methods and set axis ranges. Every
 * one of these calls forwards to FCore with the matching Y axis id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PRIRODOR.DataFX
{
    using CPub;
    using LangV2 = CPub.LangV2;
    using FenveDor;
    using PRIRODOR;
    using SymeRel.NChart;


    internal partial class FramePlotWPF : System.Windows.Forms.UserControl, IPlot
    {

        #region 变量
        /// <summary>
        /// Created in the constructor and never reassigned in this class; every IPlot call forwards
        /// to it.
        /// </summary>
        private SymeRel.NChart.FrameSciChart FCore;
        /// <summary>
        /// 电压Y轴id
        /// </summary>
        private int FYID_V;
        /// <summary>
        /// Axis ids 1 to 3 match the Tag strings "1", "2" and "3" that the designer puts on rbPltA,
        /// rbPltP and rbPltR, which the CheckedChanged handler converts back to an id; FYID_V keeps
        /// the default 0.
        /// </summary>
        private int FYID_A = 1;
        private int FYID_P = 2;
        private int FYID_R = 3;

        #region 选择曲线控件

        /// <summary>
        /// 当前选择的曲线（为了刷新实现比较方便）
        /// </summary>
        private int FSelectedYID_R = 0;

        /// <summary>
        /// 选择曲线单选按钮列表
        /// </summary>
        private List<Control> FBtnPltChooseList;

        #endregion

        /// <summary>
        /// 可见性功率和电阻 为了用事件 挪为全局变量
        /// </summary>
        private bool FVisibleP;
        /// <summary>
        /// Both flags stay false until InitStyle copies them from the data file, so power and
        /// resistance points passed before InitShow are dropped by AddLineP and AddLineR.
        /// </summary>
        private bool FVisibleR;
        #endregion


        #region 创建和释放

        /// <summary>
        /// 构造函数
        /// </summary>
        /// 
        public FramePlotWPF()
        {
            // InitializeComponent leaves elementHost1.Child null, so the chart can only be
            // attached after it has built the host.
            this.InitializeComponent();

            FCore = new FrameSciChart();
            this.elementHost1.Child = FCore;
            
        }


        /// <summary>
        /// 放置在某一面板上
        /// </summary>
        /// <param name="AParent"></param>
        public void PutParent(Control AParent)
        {

            this.Parent = AParent;
            // Fill docking is applied only when a parent was given; passing null detaches the
            // control and leaves Dock unchanged.
            if (this.Parent != null)
            {
                this.Dock = DockStyle.Fill;
            }
        }
        #endregion




        #region 界面显示

        /// <summary>
        /// 初始化Plot信息
        /// </summary>
        private void InitStyle(TFXDataMgr AMgr)
        {
            // The steps run in a fixed order: language, chart creation, the four Y axis styles,
            // the X title, then InitShow and ClearData on the chart.
            this.FCore.PutLangID(AfxPRIRODOR.GetLangID());

            this.FCore.CreateChart(true);

            // The axis titles below append a unit. Voltage and current use the unit stored in the
            // data file when EnabledVdw or EnabledAdw is set and the application default
            // otherwise, while power and resistance always use the default.
            this.FVisibleP = AMgr.DmFile.VisibleP_Chart;
            this.FVisibleR = AMgr.DmFile.VisibleR_Chart;
            // The curve-choice buttons are shown only when power or resistance is enabled; with
            // both off the panel is hidden.
            this.pnlBtn.Visible = this.FVisibleP || this.FVisibleR;

            //电压
            this.FCore.PutYStyle(this.FYID_V,
                LangV2.CommonRs.C_Voltage + (AMgr.DmFile.EnabledVdw ? AfxPRIRODOR.GetVDW(true,AMgr.DmFile.Vdw) : TAppPublic.GetVDW(true)) , LangV2.CommonRs.C_Voltage);

            //电流
            this.FCore.PutYStyle(this.FYID_A,
                LangV2.CommonRs.C_Current + (AMgr.DmFile.EnabledAdw ? AfxPRIRODOR.GetADW(true, AMgr.DmFile.Adw) : TAppPublic.GetADW(true)), LangV2.CommonRs.C_Current);

            //功率
            this.FCore.PutYStyle(this.FYID_P,
                LangV2.CommonRs.C_Power + TAppPublic.GetPDW(true), LangV2.CommonRs.C_Power);

            //电阻
            this.FCore.PutYStyle(this.FYID_R,
                LangV2.CommonRs.C_Res + TAppPublic.GetRDW(true), LangV2.CommonRs.C_Res);


            this.FCore.PutXTitle(LangV2.CommonRs.C_Time);

            //通用
            this.FCore.InitShow();

            // Empties the chart as the last styling step, before any AddLine call of the new load.
            this.FCore.ClearData();

        }

        /// <summary>
        /// 初始化曲线 
        /// </summary>
        public void InitShow(TFXDataMgr AMgr)
        {
            // Styling comes first, so FVisibleP and FVisibleR are set before the buttons and
            // handlers are wired.
            this.InitStyle(AMgr);

            // 选择绘制曲线问题

            this.rbPltA.Text = LangV2.CommonRs.C_Current;
            this.rbPltP.Text = LangV2.CommonRs.C_Power;
            this.rbPltR.Text = LangV2.CommonRs.C_Res;


            FBtnPltChooseList = new List<Control>();

            // One handler serves all three buttons; it tells them apart only by the sender's Tag.
            this.rbPltA.CheckedChanged += this.rbPltA_CheckedChanged;
            this.rbPltP.CheckedChanged += this.rbPltA_CheckedChanged;
            this.rbPltR.CheckedChanged += this.rbPltA_CheckedChanged;
            this.FBtnPltChooseList.Add(this.rbPltA);
            this.FBtnPltChooseList.Add(this.rbPltP);
            this.FBtnPltChooseList.Add(this.rbPltR);


            // Checking rbPltA after the handlers are attached raises CheckedChanged, so the
            // current axis is chosen through the same path as a user click.
            this.rbPltA.Checked = true;
        }


        /// <summary>
        /// 改变到选择某一系列 曲线的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbPltA_CheckedChanged(object sender, EventArgs e)
        {
            // The sender's Tag is the axis id, for example "2" on rbPltP gives 2, which equals
            // FYID_P.
            var ID1 = Convert.ToInt32((sender as Control).Tag);
            this.PutChoosePlotInt(ID1);
        }


        /// <summary>
        /// 改变到选择某一系列 曲线的状态
        /// </summary>
        /// <param name="AYID"></param>
        public void PutChoosePlotInt(int AYID)
        {
            // The id is passed to FCore.PutYVisible and then kept in FSelectedYID_R, so the field
            // holds the last chosen axis.
            FCore.PutYVisible(AYID, 1);
            this.FSelectedYID_R = AYID;
        }

        /// <summary>
        /// 垂直光标索引
        /// </summary>
        /// <param name="AYID"></param>
        private void PutCursorIndex(int AYID)
        {

        }
        #endregion

        #region IPlot
        /// <summary>
        /// 开始更新
        /// </summary>
        public void BeginUpdate()
        {
            this.FCore.BeginMyUpdate();
        }

        /// <summary>
        /// 结束更新
        /// </summary>
        public void EndUpdate()
        {
            this.FCore.EndMyUpdate();
        }

        /// <summary>
        /// 清除显示
        /// </summary>
        public void ClearData()
        {
            this.FCore.ClearData();
        }

        /// <summary>
        /// 粗加数据
        /// </summary>
        /// <param name="ASystime"></param>
        /// <param name="AValue"></param>
        public void AddLine(int AYID,DateTime ASystime, double AValue)
        {
            // Every typed AddLine method funnels here with its fixed axis id; for example,
            // AddLineA(t, 0.5) becomes FCore.AddLine(1, t, 0.5).
            this.FCore.AddLine(AYID,ASystime, AValue);
        }

        public void AddLineV(DateTime ASystime, double AValue)
        {
            this.AddLine(this.FYID_V, ASystime,AValue);
        }

        public void AddLineA(DateTime ASystime, double AValue)
        {
            this.AddLine(this.FYID_A, ASystime, AValue);
        }

        public void AddLineP(DateTime ASystime, double AValue)
        {
            // Power points reach the chart only when the data file enabled the power curve, as
            // read in InitStyle.
            if (this.FVisibleP)
            {
                this.AddLine(this.FYID_P, ASystime, AValue);
            }
        }

        public void AddLineR(DateTime ASystime, double AValue)
        {
            // Same gate as AddLineP, using the resistance flag read in InitStyle.
            if (this.FVisibleR)
            {
                this.AddLine(this.FYID_R, ASystime, AValue);
            }
        }

        /// <summary>
        /// 更新X轴的范围
        /// </summary>
        public void UpdateXRange(double AMin, double AMax)
        {
        
        }
        public void UpdateXRange(DateTime AMin, DateTime AMax)
        {
            this.FCore.UpdateXRange(AMin, AMax);
        }

        
        /// <summary>
        /// 逻辑曲线Y轴变化的范围
        /// </summary>
        public  void InitPlotYRange(double AUMin, double AUMax, double AIMin, double AIMax)
        {
            //通道A
            {
                // Only the voltage and current axes are set here; the power and resistance ranges
                // need InitPlotYRangeP and InitPlotYRangeR.
                FCore.UpdateYRange(this.FYID_V, AUMin, AUMax);
                FCore.UpdateYRange(this.FYID_A, AIMin, AIMax);
            }

        }

 

        /// <summary>
        /// 电压范围
        /// </summary>

        public  void InitPlotYRangeV(double AMin, double AMax)
        {
            FCore.UpdateYRange(this.FYID_V, AMin, AMax);
        }

        /// <summary>
        /// 电流范围
        /// </summary>

        public void InitPlotYRangeA(double AMin, double AMax)
        {
            FCore.UpdateYRange(this.FYID_A, AMin, AMax);
        }

        /// <summary>
        /// 功率范围
        /// </summary>

        public  void InitPlotYRangeP(double AMin, double AMax)
        {
            FCore.UpdateYRange(this.FYID_P, AMin, AMax);
        }
        /// <summary>
        /// 电阻范围
        /// </summary>

        public  void InitPlotYRangeR(double AMin, double AMax)
        {
            FCore.UpdateYRange(this.FYID_R, AMin, AMax);
        }


        /// <summary>
        /// 更新布局
        /// </summary>
        public void UpdateLayout()
        {
        }
        #endregion
    }


}
