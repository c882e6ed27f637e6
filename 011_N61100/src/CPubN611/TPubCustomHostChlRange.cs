/*
 * Keeps a host's per-channel limit table and checks entered values against it or against fixed
 * bounds. ReadValueRange reads voltage, current, power, resistance and current-slew limits from
 * instrument registers through the NTXPort that a subclass supplies. It stores each limit once in
 * a list keyed by THostChlRangeLB and caches four of them for the GetMax methods. The InRange
 * methods scale stored limits with TNTXPort helpers for a chosen device range, or use fixed
 * bounds, and end in the static InRange check, which builds the error text. TRXTimeSlice holds one
 * reading of a channel's state and measured values, and TWMErrorObj pairs a device ID with an
 * error flag.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CPub;
using CPub.Host;
using CPubN611.APIInstrument;
using CSTX;
using FenveDor;

namespace CPubN611
{
  /// <summary>
  /// 定制主机通道范围
  /// </summary>
  public class TPubCustomHostChlRange
    {
        /// <summary>
        /// Items are unique only by the key that added them: the address overload of AddValue skips
        /// an existing RegAddr, and the label overload skips an existing LB. Items added by address
        /// and by label share this one list, and FindItem scans it in insertion order.
        /// </summary>
        private System.Collections.Generic.List<THostChlRangeItem> FList = new System.Collections.Generic.List<THostChlRangeItem>();

        /// <summary>
        /// Cached references to list items, set by ReadValueRange and null until then, so the
        /// GetMax methods fall back to fixed defaults. ClearValue empties the list but does not
        /// reset these fields, so they keep pointing at the old items until ReadValueRange runs
        /// again.
        /// </summary>
        protected THostChlRangeItem FVRange;

        protected THostChlRangeItem FIRange;

        protected THostChlRangeItem FPRange;

        protected THostChlRangeItem FRRange;

        /// <summary>
        /// Chooses the NXI3201 handling. ReadValueRange then converts the current limits with
        /// TAppPublic.ATomA, and InRangeLB passes this flag to the TNTXPort scaling helpers.
        /// </summary>
        public bool IsNXI3201 { get; set; }
        /// <summary>
        /// Returns null here, so a subclass must override it to supply a port. While it is null,
        /// AddRegFloatRange and AddRegIntRange add nothing, and ReadValueRange leaves every cached
        /// range null.
        /// </summary>
        public virtual CPubN611.APIInstrument.TNTXPort NTXPort
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        public THostChlRangeItem FindItem(int AValue)
        {
            THostChlRangeItem r = null;
            foreach (THostChlRangeItem v in FList)
            {
                if (v.RegAddr == AValue)
                {
                    r = v;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Same scan as the address overload, matching on the LB label instead.
        /// </summary>
        public THostChlRangeItem FindItem(THostChlRangeLB AValue)
        {
            THostChlRangeItem r = null;
            foreach (THostChlRangeItem v in FList)
            {
                if (v.LB == AValue)
                {
                    r = v;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Empties the list. Because FindItem then finds nothing, a later ReadValueRange reads all
        /// registers again and applies the NXI3201 current conversion again.
        /// </summary>
        public void ClearValue()
        {
            FList.Clear();
        }

        /// <summary>
        /// The first value wins. If the address is already present, the new min and max are ignored
        /// rather than updated, so DeleteValue must be called first to replace an entry.
        /// </summary>
        public void AddValue(int ARegAddr, double AMin, double AMax)
        {
            THostChlRangeItem rec = FindItem(ARegAddr);
            if (rec == null)
            {
                rec = new THostChlRangeItem();
                rec.RegAddr = ARegAddr;
                rec.MinValue = AMin;
                rec.MaxValue = AMax;
                this.FList.Add(rec);
            }
        }

        public void AddValue(THostChlRangeLB ALB, double AMin, double AMax)
        {
            THostChlRangeItem rec = FindItem(ALB);
            if (rec == null)
            {
                rec = new THostChlRangeItem();
                rec.LB = ALB;
                rec.MinValue = AMin;
                rec.MaxValue = AMax;
                FList.Add(rec);
            }
        }

        public void DeleteValue(int ARegAddr)
        {
            THostChlRangeItem rec = FindItem(ARegAddr);
            if (rec != null)
            {
                FList.Remove(rec);
            }
        }

        /// <summary>
        /// Reads a label's lower limit from AMinReg and its upper limit from AMaxReg, once per
        /// label. If the label is already stored, no register is read. When DebugRun is set, the
        /// port is not read and the limits are -9999 and 9999.
        /// </summary>
        public void AddRegFloatRange(THostChlRangeLB ALB, int AMinReg, int AMaxReg)
        {
            CPubN611.APIInstrument.TNTXPort nt = NTXPort;
            if (nt == null)
            {
                return;
            }
            if (FindItem(ALB) == null)
            {
                double vMin;
                double vMax;
                if (nt.DebugRun)
                {
                    vMin = -9999;
                    vMax = 9999;
                }
                else
                {
                    nt.ReadFloat(AMinReg, out vMin);
                    nt.ReadFloat(AMaxReg, out vMax);
                }
                // Rounds both limits to 5 decimals before storing, e.g. 60.0000012 becomes 60.0
                // and -0.000004 becomes 0.0.
                vMin = System.Math.Round(vMin, 5);
                vMax = System.Math.Round(vMax, 5);
                AddValue(ALB, vMin, vMax);
            }
        }

        /// <summary>
        /// Integer version of AddRegFloatRange. Values come from ReadInteger, need no rounding, and
        /// are widened to double when stored.
        /// </summary>
        public void AddRegIntRange(THostChlRangeLB ALB, int AMinReg, int AMaxReg)
        {
            CPubN611.APIInstrument.TNTXPort nt = NTXPort;
            if (nt == null)
            {
                return;
            }
            if (FindItem(ALB) == null)
            {
                int vMin;
                int vMax;
                if (nt.DebugRun)
                {
                    vMin = -9999;
                    vMax = 9999;
                }
                else
                {
                    nt.ReadInteger(AMinReg, out vMin);
                    nt.ReadInteger(AMaxReg, out vMax);
                }
                AddValue(ALB, vMin, vMax);
            }
        }

        /// <summary>
        /// Each call passes the min register first and the max register second, e.g. voltage takes
        /// its min from 752 and its max from 751. Labels already present keep their stored values
        /// and are not read again.
        /// </summary>
        public void ReadValueRange()
        {
            AddRegFloatRange(THostChlRangeLB.V, 752, 751);
            // This must be checked before the next line adds the A item. Afterwards FindItem would
            // always find it, and the conversion below would run on every call.
            bool aRead = FindItem(THostChlRangeLB.A) == null;
            AddRegFloatRange(THostChlRangeLB.A, 754, 753);
            AddRegFloatRange(THostChlRangeLB.P, 756, 755);
            AddRegFloatRange(THostChlRangeLB.R, 758, 757);
            AddRegFloatRange(THostChlRangeLB.SlewA, 776, 775);
            // The current limits are converted with ATomA only on NXI3201 hosts, and only on the
            // first pass. A second call leaves the stored items in place and does not convert
            // them again.
            THostChlRangeItem range = FindItem(THostChlRangeLB.A);
            if (IsNXI3201 && range != null && aRead)
            {
                range.MaxValue = TAppPublic.ATomA(range.MaxValue);
                range.MinValue = TAppPublic.ATomA(range.MinValue);
            }
            // Only V, A, P and R are cached. The SlewA item is looked up by InRangeASLEW through
            // FindItem each time it is called.
            range = FindItem(THostChlRangeLB.V);
            FVRange = range;
            range = FindItem(THostChlRangeLB.A);
            FIRange = range;
            range = FindItem(THostChlRangeLB.P);
            FPRange = range;
            range = FindItem(THostChlRangeLB.R);
            FRRange = range;
        }

        /// <summary>
        /// The four GetMax methods return the cached item's MaxValue. When ReadValueRange has not
        /// run or stored nothing for that label, they return fixed fallbacks of 60, 100, 5000 and
        /// 200.
        /// </summary>
        public double GetMaxV()
        {
            if (FVRange != null)
            {
                return FVRange.MaxValue;
            }
            return 60.0;
        }

        public double GetMaxA()
        {
            if (FIRange != null)
            {
                return FIRange.MaxValue;
            }
            return 100;
        }

        public double GetMaxW()
        {
            if (FPRange != null)
            {
                return FPRange.MaxValue;
            }
            return 5000.0;
        }

        public double GetMaxR()
        {
            if (FRRange != null)
            {
                return FRRange.MaxValue;
            }
            return 200.0;
        }

        /// <summary>
        /// If no item is stored for the label, the check passes and AErr stays empty, so values are
        /// unrestricted until ranges are read. Resistance limits go through CalcRangeTow_R and all
        /// other labels through CalcRangeTow. Both ends are scaled separately with the device range
        /// and IsNXI3201, and the scaled pair is then passed to InRange.
        /// </summary>
        protected bool InRangeLB(THostChlRangeLB ALB, CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = "";
            bool r = true;
            THostChlRangeItem range = FindItem(ALB);
            if (range != null)
            {
                double vMin;
                double vMax;
                if (ALB == THostChlRangeLB.R)
                {
                    vMin = CPubN611.APIInstrument.TNTXPort.CalcRangeTow_R(range.MinValue, ADevRange, IsNXI3201);
                    vMax = CPubN611.APIInstrument.TNTXPort.CalcRangeTow_R(range.MaxValue, ADevRange, IsNXI3201);
                }
                else
                {
                    vMin = CPubN611.APIInstrument.TNTXPort.CalcRangeTow(range.MinValue, ADevRange, IsNXI3201);
                    vMax = CPubN611.APIInstrument.TNTXPort.CalcRangeTow(range.MaxValue, ADevRange, IsNXI3201);
                }
                r = InRange(AValue, vMin, vMax, ref AErr);
            }
            return r;
        }

        public bool InRangeA(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.A, ADevRange, AValue, out AErr);
        }

        /// <summary>
        /// The overloads without a device range all use TDevCCRange.H.
        /// </summary>
        public bool InRangeA(double AValue, out string AErr)
        {
            return InRangeA(CPubN611.APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        public bool InRangeV(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.V, ADevRange, AValue, out AErr);
        }

        public bool InRangeV(double AValue, out string AErr)
        {
            return InRangeV(CPubN611.APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        public bool InRangeP(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.P, ADevRange, AValue, out AErr);
        }

        public bool InRangeP(double AValue, out string AErr)
        {
            return InRangeP(CPubN611.APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        public bool InRangeR(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.R, ADevRange, AValue, out AErr);
        }

        public bool InRangeR(double AValue, out string AErr)
        {
            return InRangeR(CPubN611.APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        public bool InRangeASLEW(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.SlewA, ADevRange, AValue, out AErr);
        }

        /// <summary>
        /// Passes for any value and leaves AErr empty, because no voltage-slew limit is stored or
        /// checked.
        /// </summary>
        public bool InRangeVSLEW(CPubN611.APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = "";
            return true;
        }

        /// <summary>
        /// Bounds are inclusive with a tolerance of 0.000001. With min 0 and max 100, 100.0000005
        /// passes and 100.000002 fails. On failure AErr becomes the out-of-range text plus
        /// ":(min~max)", e.g. ":(0~100)". On success AErr is left as passed in, which is why every
        /// caller sets it to "" first.
        /// </summary>
        public static bool InRange(double AValue, double AMin, double AMax, ref string AErr)
        {
            bool r = AValue > AMin - 0.000001d && AValue < AMax + 0.000001d;
            if (!r)
            {
                AErr = CPub.LangV2.CommonRs.C_OutOfRange + string.Format(":({0}~{1})", AMin, AMax);
            }
            return r;
        }

        /// <summary>
        /// Accepts every value and leaves AErr empty.
        /// </summary>
        public static bool InRangeAll(double AValue, out string AErr)
        {
            AErr = "";
            return true;
        }

        /// <summary>
        /// This and the other fixed-bound checkers below reset AErr, then delegate to InRange with
        /// constant limits. Here 0.016 passes and 0.015 fails.
        /// </summary>
        public static bool InRangeCCDTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.016;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeCVDTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.02;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeCVSleep(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 9;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeInputTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 90000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeTime0_6W(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeTime001_6W(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.01;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangePercent0_100(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 100;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeSEQStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        /// <summary>
        /// The upper bound rises from 30000 to 50000 when G_AppGlobal.IsN62100 is set. The global
        /// is read on each call, so the limit follows it if it changes.
        /// </summary>
        public static bool InRangeSweepFREQ(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.02;
            double tmax = 30000;
            if (N61100.G_AppGlobal.IsN62100)
            {
                tmax = 50000;
            }
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        /// <summary>
        /// Same switch as InRangeSweepFREQ, with a lower minimum of 0.01.
        /// </summary>
        public static bool InRangeSweepStepFREQ(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.01;
            double tmax = 30000;
            if (N61100.G_AppGlobal.IsN62100)
            {
                tmax = 50000;
            }
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeOCPStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.02;
            double tmax = 60000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        /// <summary>
        /// Unlike the checkers above, this one and the next three are instance methods, though they
        /// use only constant bounds apart from the IsN62100 global.
        /// </summary>
        public bool InRangeSweepTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0.01;
            double tmax = 10000;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public bool InRangeSweepDuty(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 1;
            double tmax = 100;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public bool InRangeAh(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 999999;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        /// <summary>
        /// The default maximum is 60*60*24 = 86400. With IsN62100 set, it is 1000*60 = 60000, which
        /// is lower.
        /// </summary>
        public bool InRangeChargeTime(double AValue, out string AErr)
        {
            AErr = "";
            double tmin = 0;
            double tmax = 60 * 60 * 24;
            if (N61100.G_AppGlobal.IsN62100)
            {
                tmax = 1000 * 60;
            }
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        public static bool InRangeLED_R(double AValue, out string AErr)
        {
            AErr = "";
            // The cast makes this a floating division giving 0.01. Integer 1 / 100 would give 0.
            double tmin = (double)1 / 100;
            double tmax = 1;
            return InRange(AValue, tmin, tmax, ref AErr);
        }

        /// <summary>
        /// Unlisted addresses give 0 and 0, so InRangeRegAddr then accepts only values within
        /// 0.000001 of zero. Subclasses can override this method to add limits for more addresses.
        /// </summary>
        public virtual void GetRegAddrRange(int ARegAddr, out double AMin, out double AMax)
        {
            AMin = 0;
            AMax = 0;
            switch (ARegAddr)
            {
                case 450: //脉冲占空比
                    AMin = 0.1;
                    AMax = 100;
                    break;
                case 466:
                    //脉冲电池容量时间
                    AMin = 0;
                    AMax = 60000;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up the limits with the virtual GetRegAddrRange, so an override in a subclass
        /// changes what this check accepts.
        /// </summary>
        public bool InRangeRegAddr(int ARegAddr, double AValue, out string AErr)
        {
            AErr = "";
            double tmin;
            double tmax;
            GetRegAddrRange(ARegAddr, out tmin, out tmax);
            return InRange(AValue, tmin, tmax, ref AErr);
        }
    }

    /// <summary>
    /// 设备时间切片
    /// </summary>
    public class TRXTimeSlice
    {
        /// <summary>
        /// VValue, AValue, PValue and TValue start at -99, while RValue and the averages stay 0.
        /// Txsw starts at 1 and the other range fields at 0.
        /// </summary>
        public TRXTimeSlice()
        {
            VValue = -99;
            AValue = VValue;
            PValue = VValue;
            TValue = VValue;
            this.Txsw = 1;
        }

        /// <summary>
        /// Read-only from outside through DevID. It is set by PutDevID or copied by Assigned.
        /// </summary>
        private TDevID FDevID;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime SysTime { get; set; }

        public FenveDor.TDevID DevID
        {
            get
            {
                return this.FDevID;
            }
        }

        public void PutDevID(FenveDor.TDevID AValue)
        {
            FDevID = AValue;
        }

        /// <summary>
        /// 输出状态
        /// </summary>
        public bool IsON { get; set; }

        /// <summary>
        /// 短路状态
        /// </summary>
        public bool IsShort { get; set; }

        /// <summary>
        /// 模式-功能
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 通道状态集合
        /// </summary>
        public TDevChlStates DevStates { get; set; }

        /// <summary>
        /// /电压自动量程
        /// </summary>
        public int VRange { get; set; }

        /// <summary>
        /// 电流自动量程
        /// </summary>
        public int ARange { get; set; }

        /// <summary>
        /// 电压值
        /// </summary>
        public double VValue { get; set; }

        /// <summary>
        /// 电压量程
        /// </summary>
        public int Vxsw { get; set; }

        /// <summary>
        /// 电流值
        /// </summary>
        public double AValue { get; set; }

        /// <summary>
        /// 电流量程
        /// </summary>
        public int Axsw { get; set; }

        /// <summary>
        /// 输出功率值
        /// </summary>
        public double PValue { get; set; }

        /// <summary>
        /// 功率量程
        /// </summary>
        public int Pxsw { get; set; }

        /// <summary>
        /// 内阻值
        /// </summary>
        public double RValue { get; set; }

        /// <summary>
        /// 内阻量程
        /// </summary>
        public int Rxsw { get; set; }

        /// <summary>
        /// 温度值/辅助值
        /// </summary>
        public double TValue { get; set; }

        /// <summary>
        /// 温度量程
        /// </summary>
        public int Txsw { get; set; }

        /// <summary>
        /// 开启时间,秒
        /// </summary>
        public double OnTime { get; set; }

        /// <summary>
        /// 是否可视化显示平均/最大/最小
        /// </summary>
        public bool VisibleVpp { get; set; }

        /// <summary>
        /// 电压平均值
        /// </summary>
        public double Vpp1 { get; set; }

        /// <summary>
        /// 电压最大值
        /// </summary>
        public double Vpp2 { get; set; }

        /// <summary>
        /// 电压最小值
        /// </summary>
        public double Vpp3 { get; set; }

        /// <summary>
        /// 电流平均值
        /// </summary>
        public double App1 { get; set; }

        /// <summary>
        /// 电流最大值
        /// </summary>
        public double App2 { get; set; }

        /// <summary>
        /// 电流最小值
        /// </summary>
        public double App3 { get; set; }

        /// <summary>
        /// OCP完整响应切片
        /// </summary>
        public TPubZHRetSlice ZHRetOCP { get; set; }

        /// <summary>
        /// OVP完整响应切片
        /// </summary>
        public TPubZHRetSlice ZHRetOVP { get; set; }

        /// <summary>
        /// 检测Flags是否在当前通道状态集合ChlStates中
        /// </summary>
        /// <param name="AFlag"></param>
        /// <returns></returns>
        public bool InChlStates(TDevChlStates AFlag)
        {
            // True only when every bit of AFlag is also set in DevStates. If AFlag has two bits
            // and DevStates only one of them, the result is false. A zero AFlag always returns
            // true.
            return (AFlag & DevStates) == AFlag;
        }

        /// <summary>
        /// 复制属性值
        /// </summary>
        /// <param name="ASource"></param>
        public void Assigned(TRXTimeSlice ASource)
        {
            // Copies every value field from ASource.
            this.FDevID = ASource.FDevID; ;
            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.IsShort = ASource.IsShort;
            this.ModeFunc = ASource.ModeFunc;
            this.DevStates = ASource.DevStates;
            this.VRange = ASource.VRange;
            this.ARange = ASource.ARange;
            this.VValue = ASource.VValue;
            this.Vxsw = ASource.Vxsw;
            this.AValue = ASource.AValue;
            this.Axsw = ASource.Axsw;
            this.PValue = ASource.PValue;
            this.Pxsw = ASource.Pxsw;
            this.RValue = ASource.RValue;
            this.Rxsw = ASource.Rxsw;
            this.TValue = ASource.TValue;
            this.Txsw = ASource.Txsw;
            this.OnTime = ASource.OnTime;
            this.VisibleVpp = ASource.VisibleVpp;
            this.Vpp1 = ASource.Vpp1;
            this.Vpp2 = ASource.Vpp2;
            this.Vpp3 = ASource.Vpp3;
            this.App1 = ASource.App1;
            this.App2 = ASource.App2;
            this.App3 = ASource.App3;
            // The response slices are cloned, so the two time slices do not share them. When the
            // source slice is null, this object keeps its current slice instead of becoming null.
            if(ASource.ZHRetOCP!=null)
            {
                this.ZHRetOCP = ASource.ZHRetOCP.Clone();
            }
            if (ASource.ZHRetOVP != null)
            {
                this.ZHRetOVP = ASource.ZHRetOVP.Clone();
            }
        }
    }

    /// <summary>
    /// 设备错误信息
    /// </summary>
    public class TWMErrorObj
    {
        public FenveDor.TDevID DevID;

        public THostErrorFlag ErrorFlag;
    }
}
