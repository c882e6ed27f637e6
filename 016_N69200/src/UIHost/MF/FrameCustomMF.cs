/*
 * Serves as a base WinForms page for one measurement mode on a channel. It holds the current
 * channel page (FChl) and the mode function (FMF). Its protected helpers read and write device
 * registers through FChl.HostChl. Static helpers convert between localized range text and
 * TDevCCRange. Subclasses override MgrData, ReadValueRange, PutCmd and TryCheckTJ, and the "By"
 * methods briefly point FChl at another channel so those same overrides act on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using CPub;
using N69200.Host;
using N69200.APIInstrument;

namespace N69200.UIHost.MF
{
    /// <summary>
    /// FrameCustomMF 的摘要说明。
    /// </summary>
    internal class FrameCustomMF : System.Windows.Forms.UserControl
    {
        protected bool FIsBat;
        private TPubLabelHint FLabelHint;
        protected TChlPage FChl;
        private TDevModeFunc FMF;

        /// <summary>
        /// Guards ReadCS so the first load runs once per instance. It is set only after MgrData and
        /// ReadValueRange both return, so if either throws, the next ReadCS tries again.
        /// </summary>
        protected bool FInitValueRange = false;//是否已初始化控件显示的范围值
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrameCustomMF()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The hint helper is created here, so PutLabelHint and GetLabelHint can be called on
            // any instance once it is constructed.
            FLabelHint = new TPubLabelHint();
            // Pages start with device initialization enabled. Callers must clear it explicitly to
            // skip it.
            EnabledInitDevValue = true;
        }

        public TChlPage Chl
        {
            get
            {
                return FChl;
            }
            set
            {
                FChl = value;
            }

        }
        /// <summary>
        /// Read-only here. Assign it through the virtual PutModeFunc so subclasses can react when
        /// the mode changes.
        /// </summary>
        public TDevModeFunc MF
        {
            get
            {
                return FMF;
            }
        }

        /// <summary>
        /// put当前页的测量模式运行测量功能
        /// </summary>
        /// <param name="AValue"></param>
        public virtual void PutModeFunc(TDevModeFunc AValue)
        {
            FMF = AValue;
        }
        public bool IsBatMode
        {
            get
            {
                return FIsBat;
            }
        }

        /// <summary>
        /// 进入页面时是否初始化设备上的相关设置数据
        /// </summary>
        public bool EnabledInitDevValue { get; set; }

        /// <summary>
        /// 装载量程large  medium  small 到字符串列表中
        /// </summary>
        /// <param name="AList"></param>
        public static void LoadRangeStrList(TStringList AList)
        {
            // The order is H, M, L. Code that maps a list index back to a range must follow this
            // order, or it can call GetRangeFormStr on the item text.
            AList.Add(LangMRs.C_RangeH);
            AList.Add(LangMRs.C_RangeM);
            AList.Add(LangMRs.C_RangeL);
        }

        /// <summary>
        /// 从字符串中获取量程
        /// </summary>
        /// <param name="AText"></param>
        /// <returns></returns>
        public static int GetRangeFormStr(string AText)
        {
            // Text that matches none of the three captions returns 0, not a range code. A null
            // AText throws at the first Equals call.
            int res = 0;
            if (AText.Equals(LangMRs.C_RangeH))
            {
                res = NAPIConst.DevCCRangeToInt(TDevCCRange.H);
            }
            else if (AText.Equals(LangMRs.C_RangeL))
            {
                res = NAPIConst.DevCCRangeToInt(TDevCCRange.L);
            }
            else if  (AText.Equals(LangMRs.C_RangeM))
            {
                res = NAPIConst.DevCCRangeToInt(TDevCCRange.M);
            }
            return res;
        }

        /// <summary>
        /// 根据量程获取文字
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static string GetTextFromRange(TDevCCRange AValue)
        {
            string res;
            if(AValue == TDevCCRange.H)
            {
                res = LangMRs.C_RangeH;
            }
            else if (AValue == TDevCCRange.M)
            {
                res = LangMRs.C_RangeM;
            }
            else if (AValue == TDevCCRange.L)
            {
                res = LangMRs.C_RangeL;
            }
            else
            {
                // Any value other than H, M or L falls back to the H caption. A list built by
                // LoadRangeStrList therefore always contains the returned text.
                res = LangMRs.C_RangeH;
            }
            return res;
        }

        /// <summary>
        /// 从字符串中获取量程（负载）
        /// </summary>
        /// <param name="AText"></param>
        /// <returns></returns>
        public static TDevCCRange GetRangeFormStrB(string AText)
        {
            // Unlike GetRangeFormStr, unmatched text returns H rather than 0. For example, an
            // empty string gives TDevCCRange.H.
            TDevCCRange res = TDevCCRange.H;
            if (AText.Equals(LangMRs.C_RangeH))
            {
                res = TDevCCRange.H;
            }
            else if (AText.Equals(LangMRs.C_RangeL))
            {
                res = TDevCCRange.L;
            }
            else if (AText.Equals(LangMRs.C_RangeM))
            {
                res = TDevCCRange.M;
            }
            return res;
        }

        #region 自定义帮助
        protected void PutLabelHint()
        {
            FLabelHint.PutLabelHint(this);
        }

        protected string GetLabelHint(Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }
 
        protected double GetEdtValue(TextEdit ACtrl)
        {
            return TAppDevExpress.GetEdtValue(ACtrl, -99);
        }
        protected int GetEdtValueInt(TextEdit ACtrl)
        {
            return TAppDevExpress.GetEdtValueInt(ACtrl, -99);
        }
        protected void PutEditValue(double AValue, TextEdit ACtrl, int dXsw=-1)
        {
            TAppDevExpress.PutEditValue(AValue, ACtrl, dXsw);
        }
        #endregion

        #region HostChl
        /// <summary>
        /// Every register helper below goes through FChl.HostChl. Chl must be assigned, or swapped
        /// in by PutCmdBy or MgrDataBy, before any of them is called. The bool result is whatever
        /// HostChl returns.
        /// </summary>
        protected bool WriteDevRange(int ARegAddr, TDevCCRange AValue)
        {
            return FChl.HostChl.WriteInt(ARegAddr, NAPIConst.DevCCRangeToInt(AValue));
        }
        protected bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            return FChl.HostChl.WriteFloat(ARegAddr, AValue, out AErrStr);
        }
        protected bool WriteInt(int ARegAddr, int AValue)
        {
            return FChl.HostChl.WriteInt(ARegAddr, AValue);
        }
        protected bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            return FChl.HostChl.WriteInt(ARegAddr, AValue, out AErrStr);
        }

        
        protected bool ReadFloat(int ARegAddr, out double AValue)
        {
            return FChl.HostChl.ReadFloat(ARegAddr, out AValue);

        }
        protected bool ReadInt(int ARegAddr, out int AValue)
        {
            return FChl.HostChl.ReadInt(ARegAddr, out AValue);
        }
        #endregion HostChl

        /// <summary>
        /// 同series sale;功能相同
        /// </summary>
        /// <param name="AObj"></param>
        /// <returns></returns>
        protected bool SameDevFunc(TRXTimeSlice AObj)
        {
            // True when the time slice was produced under this page's mode function. This lets
            // captured data from another mode be filtered out.
            return FMF == AObj.ModeFunc;
        }

        /// <summary>
        /// 通过通道指令此页的模式功能
        /// </summary>
        /// <param name="AChl"></param>
        /// <returns></returns>
        public bool PutCmdDevFuncBy(TChlPage AChl)
        {
            // Sends this page's mode function to the given channel directly, without changing
            // FChl.
            return AChl.HostChl.PutModeFunc(FMF);
        }

        /// <summary>
        /// put card 通道操作
        /// </summary>
        /// <param name="AChl">card</param>
        /// <returns></returns>
        public bool PutCmdBy(TChlPage AChl)
        {
            bool res = false;
            // Swapping FChl makes the PutCmd override, and every register helper it uses, target
            // AChl. The finally block restores the previous channel even if PutCmd throws.
            TChlPage oChl = FChl;
            try
            {
                FChl = AChl;
                // With the base PutCmd this returns true without touching the device.
                res= PutCmd();
            }
            finally
            {
                FChl = oChl;
            }
            return res;
        }

        /// <summary>
        /// V1.0.2
        /// 采集数据
        /// </summary>
        /// <param name="AObj"></param>
        public virtual void DoCapData(TRXTimeSlice AObj)
        {
        }

        public void ReadCS()
        {
            if (!FInitValueRange)
            {
                // Reads the device values first, then lets the subclass set up its value ranges.
                // This order lets ReadValueRange use the data MgrData just loaded.
                this.MgrData(true);
                ReadValueRange();
                FInitValueRange = true;
            }
        }
        /// <summary>
        /// ARead true loads values from the device into the page. ReadCS and MgrDataBy only ever
        /// pass what their callers give, and ReadCS always passes true.
        /// </summary>
        public virtual void MgrData(bool ARead)
        {

        }

        /// <summary>
        /// 通过通道获取范围值
        /// </summary>
        /// <param name="AChl"></param>
        public void MgrDataBy(bool ARead, TChlPage AChl)
        {
            // Uses the same swap-and-restore pattern as PutCmdBy, so one page's MgrData can serve
            // several channels in turn.
            TChlPage oChl = FChl;
            try
            {
                FChl = AChl;
                this.MgrData(ARead);
            }
            finally
            {
                FChl = oChl;
            }
        }

        /// <summary>
        /// V2.1.1 laod 初始化
        /// </summary>
        public virtual void ReadValueRange()
        {
        }

        public virtual Boolean PutCmd()
        {
            // The base page has nothing to send and reports success.
            return true;
        }

        public Boolean PutCmdDevFunc()
        {
            // Uses the current FChl, unlike PutCmdDevFuncBy, which takes the channel as an
            // argument.
            return FChl.HostChl.PutModeFunc(FMF);
        }

        #region Host
        protected THostChlRange RangeConfig
        {
            get
            {
                // Read from the current FChl on every access. During PutCmdBy or MgrDataBy it
                // reflects the swapped-in channel.
                return FChl.HostChl.RangeConfig;
            }
        }
        #endregion Host

        /// <summary>
        /// v2.0.3 win7
        /// </summary>
        /// <param name="AValue"></param>
        public virtual void PutVisiblePutBtn(bool AValue)
        {

        }

        /// <summary>
        /// V2.0.3 启用禁用protecttion 按钮
        /// </summary>
        /// <param name="AValue"></param>
        public virtual void PutVisibleZHRet(bool AValue)
        {

        }

        /// <summary>
        /// V2.1.1 参数检查
        /// </summary>
        /// <param name="AHint"></param>
        /// <returns></returns>
        public virtual bool TryCheckTJ(ref string AHint)
        {
            // The base page accepts any settings. Overrides return false and put the message to
            // show into AHint.
            return true;
        }

        public bool CheckTJ()
        {
            // Starts as empty, so a failing override that leaves AHint unset still shows a
            // message, just an empty one.
            string AHint = "";
            bool res = TryCheckTJ(ref AHint);
            if (!res)
            {
                // The message is shown only on failure. The caller still receives the false result
                // and decides whether to stop.
                PublicSys.InfMsg(AHint);
            }
            return res;
        }

        public void PutIsBat(bool AValue)
        {
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components created by the designer container are released here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameCustomMF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FrameCustomMF";
            this.Size = new System.Drawing.Size(290, 497);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
