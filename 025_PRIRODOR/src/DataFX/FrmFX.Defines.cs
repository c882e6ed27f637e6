/*
 * Loads sample records from the work_list table of an offline data file and keeps them for
 * plotting. TFXDataMgr.Execute connects and upgrades the file, then resets the Y-axis bounds to
 * fixed defaults and copies the Ah/Wh visibility and unit strings from the file object. AddD then
 * fills TFXDItemSampList row by row, raising the maxima and recording the first and last sample
 * times. Finally Execute raises OnExecute. TFXDItemSamp returns each value as a string formatted
 * with its own decimal count, and IPlot lists the calls a plotting surface offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#region 数据源定义

namespace PRIRODOR.DataFX
{
    /// <summary>
    /// 数据项目：与work_list表结构一致。
    /// </summary>
    public class TFXDItemSamp
    {

        /// <summary>
        /// Filled from the SysTimeF column, read as an OLE Automation date; SysTimeStr below keeps
        /// the SysTime column text unchanged.
        /// </summary>
        public DateTime   SysTime { get; set; }//系统时间：GateFWPGS.DBWriter数据时间一致
        public string     SysTimeStr { get; set; }//数据库字符窜原格式
        public double     VValue { get; set; }//电压值
        public int        Vxsw { get; set; }//显示小位
        public double     AValue { get; set; }//电流值
        public int        Axsw { get; set; }//显示小位
        public double     PValue { get; set; }//功率值
        public int        Pxsw { get; set; }//显示小位
        public double     RValue { get; set; }//内阻值
        public int        Rxsw { get; set; }//显示小位
        public double     TValue { get; set; }//温度值
        public int        Txsw { get; set; }//显示小位
        public double     AhValue { get; set; }//Ah
        public int        Ahxsw { get; set; }//显示小位
        public double     WhValue { get; set; }//Wh
        public int        Whxsw { get; set; }//显示小位


        /// <summary>
        /// 以DT开头共8个函数为TField2Series的参数赋值提供了规范:方便使用精简Doshow
        ///        ...ATableView.Columns[FindIndex("SysTime")].Caption = "系统时间";
        /// </summary>
        #region 以DT开头共8个函数:获取字串符型值
        public string DTSysTime()
        {
            // Returns the stored database text rather than formatting SysTime, so the shown time
            // matches the file exactly.
            return SysTimeStr;
        }
        public string DTV()
        {
            // Each DT method pairs a value with its own decimal-count field, so one record can
            // show different precisions for each quantity.
            return FenveDor.PublicSys.MyFormatFloat(this.VValue, Vxsw);
        }
        public string DTA()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.AValue, Axsw);
        }
        public string DTP()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.PValue, Pxsw);
        }
        public string DTR()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.RValue, Rxsw);
        }
        public string DTTmp()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.TValue, Txsw);
        }
        public string DTAh()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.AhValue, Ahxsw);
        }
        public string DTWh()
        {
            return FenveDor.PublicSys.MyFormatFloat(this.WhValue, Whxsw);
        }
        #endregion

    }
    /// <summary>
    /// 数据项链表
    /// </summary>
    public class TFXDItemSampList : List<TFXDItemSamp>
    {
        public void ClearAndFree()
        {
            // Only empties the list; the items themselves are not otherwise released.
            Clear();
        }
    }
}
#endregion

namespace PRIRODOR.DataFX
{
using CPub.DB;
using System.Data;

#region 数据管理类

    /// <summary>
    /// 数据管理对象：管离线数据文件，和离线数据项列表。
    /// </summary>
    public class TFXDataMgr
    {
        #region  变量与属性
        /// <summary>
        /// Created once in the constructor and reconnected on every Execute, so one manager can
        /// load several files in turn.
        /// </summary>
        private TDmDBFileNDAT FDmFile;//管理离线数据文件对象
        private TFXDItemSampList FDataList;//离线数据项列表
        /// <summary>
        /// VMin below is an auto-property and does not use this field.
        /// </summary>
        private double FVMin;
        public TDmDBFileNDAT DmFile
        {
            get { return FDmFile; }
        }
        public double VMin { get; set; }

        public double VMax { get; set; }

        public double AMin { get; set; }

        public double AMax { get; set; }

        public double PMin { get; set; }

        public double PMax { get; set; }

        public double RMin { get; set; }

        public double RMax { get; set; }
        //显示X轴的下上界值
        public DateTime MinDRTime { get; set; }

        public DateTime MaxDRTime { get; set; }

        //数据文件名
        public string DatFileName { get; set; }
        private bool FVisibleTmp;
        public bool VisibleTmp
        {
            get { return FVisibleTmp; }
        }
        private bool FVisibleAh;
        public bool VisibleAh
        {
            get { return FVisibleAh; }

        }
        private string FAhDWStr;
        public string AhDWStr
        {
            get { return FAhDWStr; }

        }
        private bool FVisibleWh;
        public bool VisibleWh
        {
            get { return FVisibleWh; }

        }
        private string FWhDWStr;
        public string WhDWStr
        {
            get { return FWhDWStr; }

        }


        public event EventHandler OnExecute;
        #endregion

        #region 公共方法与函数

        public TFXDItemSampList SampItems { get { return FDataList; } }

        //构造函数
        public TFXDataMgr()
        {
            FDataList = new TFXDItemSampList();
            FDmFile = new TDmDBFileNDAT();

            // Placeholders until a load with at least one row sets real bounds.
            MinDRTime = DateTime.Now;
            MaxDRTime = DateTime.Now;
        }

        //释放资源
        public void Free()
        {
            this.FDataList.ClearAndFree();
        }

        private void DoOnExecute()
        {
            // The null check avoids an exception when no handler is attached.
            if (OnExecute != null)
            {
                OnExecute(this, new EventArgs());
            }
        }

        //执行：加载，根据文件执行所有。              
        public void Execute()
        {

            // The file must be connected and upgraded before the flags below are read or AddD
            // queries it.
            FDmFile.ConnFile(this.DatFileName);
            FDmFile.UpgradeDB();

            //重配曲线的Y最小值
            VMin = 0;
            // Minima stay at zero for the whole load; AddD only ever raises the maxima.
            AMin = 0;
            PMin = 0;
            RMin = 0;
            //重配曲线Y最大值
            VMax = 5;
            // Defaults act as floors: a peak voltage of 3.7 leaves VMax at 5, while 12.4 raises it
            // to 12.4.
            AMax = 1;
            PMax = 5;
            RMax = 1;
            
            this.FDataList.ClearAndFree();
            // Temperature columns are read in AddD only when this flag is true, and it is cleared
            // before each load.
            FVisibleTmp = false;
            //自动载入最新小数位定义
            FVisibleAh = FDmFile.VisibleAh_WL;
            FAhDWStr = FDmFile.DWStrAh;
            FVisibleWh = FDmFile.VisibleWh_WL;
            FWhDWStr = FDmFile.DWStrWh;

                this.AddD();//加载数据项目
          
            // Raised after the list and the bounds are final, so handlers see the complete result.
            DoOnExecute();//@: FrmFX:Do OnExecute return; :添加X轴的下上限值 
        }


        //显示文件的所有记录
        private void AddD()
        {
            // Items are reused by position, so a list that already holds items is overwritten in
            // place instead of being reallocated.
            int LAddIndex = 0;//索引


            // No ORDER BY is given, so items follow the order in which the table returns its rows.
            string LSQL = "select * from work_list";
   
            DataTable LDataTable = FDmFile.OpenQrySQLDataTable(LSQL);

            foreach (DataRow LDataRow in LDataTable.Rows)
            {
                if (LAddIndex >= FDataList.Count)
                {
                    // Execute clears the list beforehand, so during Execute this runs for every
                    // row.
                    FDataList.Add(new TFXDItemSamp());
                }
                //抽取项目m
                TFXDItemSamp LItem = FDataList[LAddIndex];
                FenveDor.DB.TField LField = new FenveDor.DB.TField(LDataRow);

         
                // OLE Automation dates count days as the whole part and the time of day as the
                // fraction, so a value ending in .5 is noon.
                double LDTime = LField.AsFloat("SysTimeF");
                //系统时间
                LItem.SysTime = DateTime.FromOADate(LDTime);
                LItem.SysTimeStr = LField.AsString("SysTime");
                //电压
                LItem.VValue = LField.AsFloat("VValue");
                LItem.Vxsw = LField.AsInteger("Vxsw");
                //电流
                LItem.AValue = LField.AsFloat("AValue");
                LItem.Axsw = LField.AsInteger("Axsw");
                //功率
                LItem.PValue = LField.AsFloat("PValue");
                LItem.Pxsw = LField.AsInteger("Pxsw");
                //内阻
                LItem.RValue = LField.AsFloat("RValue");
                LItem.Rxsw = LField.AsInteger("Rxsw");

                if (VisibleTmp)
                {
                    //温度
                    LItem.TValue = LField.AsFloat("TValue");
                    LItem.Txsw = LField.AsInteger("Txsw");
                }
                // When Ah or Wh is hidden, the item keeps zero for that value and its decimal
                // count.
                if (VisibleAh)
                {
                    //Ah
                    LItem.AhValue = LField.AsFloat("Ah");
                    LItem.Ahxsw = LField.AsInteger("Ahxsw");
                }
                if (VisibleWh)
                {
                    //Wh
                    LItem.WhValue = LField.AsFloat("Wh");
                    LItem.Whxsw = LField.AsInteger("Whxsw");
                }


                //修改最大值
                if (LItem.VValue > VMax)
                {
                    VMax = LItem.VValue;
                }
                if (LItem.AValue > AMax)
                {
                    AMax = LItem.AValue;
                }
                if (LItem.PValue > PMax)
                {
                    PMax = LItem.PValue;
                }
                if (LItem.RValue > RMax)
                {
                    RMax = LItem.RValue;
                }
                //X轴的时间量这里统一用VV
                if (LAddIndex == 0)
                {
                    MinDRTime = DateTime.FromOADate(LDTime);
                }
                MaxDRTime = DateTime.FromOADate(LDTime);

                LAddIndex++;
            }//循环完成所有数据添加
        }

        #endregion
    }
    #endregion
}
namespace PRIRODOR.DataFX
{
    using System.Windows.Forms;

    #region 旧版的接口定义
     /// <summary>
     /// AddLine takes a series number, while AddLineV, AddLineA, AddLineP and AddLineR address one
     /// series each; UpdateXRange accepts either numeric or DateTime bounds.
     /// </summary>
     internal interface IPlot
    {
        void PutParent(Control AParent);
        /// <summary>
        /// Takes the manager whose items and bounds are to be displayed.
        /// </summary>
        void InitShow(TFXDataMgr AMgr);
        void InitPlotYRange(double AUMin, double AUMax, double AIMin, double AIMax);
        void InitPlotYRangeV(double AMin, double AMax);
        void InitPlotYRangeA(double AMin, double AMax);
        void InitPlotYRangeP(double AMin, double AMax);
        void InitPlotYRangeR(double AMin, double AMax);
        //
        void BeginUpdate();
        void EndUpdate();
        void ClearData();
        void AddLine(int AYID, DateTime ASystime, double AValue);
        void AddLineV(DateTime ASystime, double AValue);
        void AddLineA(DateTime ASystime, double AValue);
        void AddLineP(DateTime ASystime, double AValue);
        void AddLineR(DateTime ASystime, double AValue);
        void UpdateXRange(double AMin, double AMax);
        void UpdateXRange(DateTime AMin, DateTime AMax);

        void UpdateLayout();

    }
    #endregion
}
