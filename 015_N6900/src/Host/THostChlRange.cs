/*
 * Caches the allowed bounds for a channel's settings, read from device registers, and checks
 * entered values against them. ReadValueRange fills a list of items keyed by label and range. It
 * reads each min/max pair through the channel's NTXPort and rounds it to five decimals. A pair
 * already in the list is not read again, so ClearValue must run first to refresh. Afterwards the H
 * items for A, V, P and R are cached for the GetMax methods, which fall back to fixed numbers. The
 * InRange methods look items up by label and range and pass when none exists, while the time,
 * sweep and RPv checks use fixed inclusive limits.
 */
using System;
using System.Collections.Generic;
using CPub;
using LangV2 = CPub.LangV2;

namespace N6900.Host
{
    class THostChlRange
    {
        /// <summary>
        /// Owning channel. Its NTXPort does every register read and write in this class, so it must
        /// be set before ReadValueRange runs.
        /// </summary>
        public THostChl FChl;
        /// <summary>
        /// Holds at most one item per label and range pair, because AddValueItem adds only when
        /// FindItem finds none.
        /// </summary>
        List<THostChlRangeItem> FList;
        /// <summary>
        /// H items cached at the end of ReadValueRange. They stay null until then, or when their
        /// read failed. ClearValue does not reset them.
        /// </summary>
        THostChlRangeItem FVRange,FIRange,FPRange,FRRange;
        /// <summary>
        /// Chooses between per-range bounds read from separate min and max registers and a single H
        /// bound scaled by CalcRangeMax. The constructor sets it to true.
        /// </summary>
        bool EnabledNewRegAddr { get;  set; }

        public THostChlRange()
        {
            FList = new List<THostChlRangeItem>();
            EnabledNewRegAddr = true;
        }
        /// <summary>
        /// Linear search that returns the first item matching both label and range, or null when
        /// none does.
        /// </summary>
        public THostChlRangeItem FindItem(THostChlRangeLB AValue, APIInstrument.TDevCCRange ARange)
        {
            THostChlRangeItem result = null;
            foreach (THostChlRangeItem item in FList)
            {
                if (item.LB == AValue && item.Range == ARange)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Only empties the list. The cached H items keep pointing at the old entries until
        /// ReadValueRange runs again.
        /// </summary>
        public void ClearValue()
        {
            FList.Clear();
        }
        /// <summary>
        /// Adds nothing when an item with the same label and range already exists, so the first
        /// bounds stored for a pair win.
        /// </summary>
        private void AddValueItem(int ARegAddr, THostChlRangeLB ALB, double AMin, double AMax, APIInstrument.TDevCCRange ARange)
        {
            var item = FindItem(ALB, ARange);
            if (item == null)
            {
                item = new THostChlRangeItem();
                item.RegAddr = ARegAddr;
                item.LB = ALB;
                item.MinValue = AMin;
                item.MaxValue = AMax;
                item.Range = ARange;
                FList.Add(item);
            }
        }
        /// <summary>
        /// Reads both bounds from one register through ReadBoundFloat. On a failed read nothing is
        /// stored and the pair stays absent, so later checks for it pass. Rounding to five places
        /// turns 12.3456789 into 12.34568.
        /// </summary>
        public void AddRegFloatRangeC(int ARegAddr, THostChlRangeLB ALB,
            APIInstrument.TDevCCRange ARange = APIInstrument.TDevCCRange.H)
        {
            double AMin, AMax;
            if (FindItem(ALB, ARange) == null)
            {
                if (!FChl.NTXPort.ReadBoundFloat(ARegAddr, out AMin, out AMax))
                    return;
                AMin = Math.Round(AMin, 5);
                AMax = Math.Round(AMax, 5);
                AddValueItem(ARegAddr, ALB, AMin, AMax, ARange);
            }
        }
        /// <summary>
        /// Reads the lower bound from AMinReg and the upper bound from AMaxReg. ARegAddr is only
        /// stored on the item, and either failed read leaves the pair absent.
        /// </summary>
        public void AddRegFloatRangeD(int ARegAddr,int AMinReg,int AMaxReg, THostChlRangeLB ALB,APIInstrument.TDevCCRange ARange)
        {
            if (FindItem(ALB, ARange) == null)
            {
                double AMin = 0;
                double AMax = 0;
                if(!FChl.NTXPort.ReadFloat(AMinReg, out AMin))
                    return;
                if(!FChl.NTXPort.ReadFloat(AMaxReg, out AMax))
                    return;
                AMin = Math.Round(AMin, 5);
                AMax = Math.Round(AMax, 5);
                AddValueItem(ARegAddr, ALB, AMin, AMax, ARange);
            }
        }
        /// <summary>
        /// Each call passes the item's register, then its min and max registers. V, A and R get
        /// both an H and an L entry, while P gets only H.
        /// </summary>
        public void ReadValueRange()
        {
            if (EnabledNewRegAddr)
            {
                AddRegFloatRangeD(25, 525, 526, THostChlRangeLB.V, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeD(26, 527, 528, THostChlRangeLB.V, APIInstrument.TDevCCRange.L);

                AddRegFloatRangeD(20, 529, 530, THostChlRangeLB.A, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeD(21, 531, 532, THostChlRangeLB.A, APIInstrument.TDevCCRange.L);

                AddRegFloatRangeD(32, 533, 534, THostChlRangeLB.R, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeD(33, 535, 536, THostChlRangeLB.R, APIInstrument.TDevCCRange.L);

                AddRegFloatRangeD(37, 575, 576, THostChlRangeLB.P, APIInstrument.TDevCCRange.H);
            }
            else
            {
                AddRegFloatRangeC(20, THostChlRangeLB.A, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeC(25, THostChlRangeLB.V, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeC(32, THostChlRangeLB.R, APIInstrument.TDevCCRange.H);
                AddRegFloatRangeC(37, THostChlRangeLB.P, APIInstrument.TDevCCRange.H);
            }

            // Register 27 is read first. It is written 0 before the H slew bounds are read from
            // register 30 and 1 before the L bounds, then written back with the first value. The
            // same sequence runs on registers 22 and 23 for the current slew.
            int AIntValue;
            int AReg = 27;
            FChl.NTXPort.ReadInteger(AReg, out AIntValue);
            FChl.NTXPort.WriteInteger(AReg, 0);
            AddRegFloatRangeC(30, THostChlRangeLB.SlewV, APIInstrument.TDevCCRange.H);
            FChl.NTXPort.WriteInteger(AReg, 1);
            AddRegFloatRangeC(30, THostChlRangeLB.SlewV, APIInstrument.TDevCCRange.L);
            FChl.NTXPort.WriteInteger(AReg, AIntValue);

            AReg = 22;
            FChl.NTXPort.ReadInteger(AReg, out AIntValue);
            FChl.NTXPort.WriteInteger(AReg, 0);
            AddRegFloatRangeC(23, THostChlRangeLB.SlewA, APIInstrument.TDevCCRange.H);
            FChl.NTXPort.WriteInteger(AReg, 1);
            AddRegFloatRangeC(23, THostChlRangeLB.SlewA, APIInstrument.TDevCCRange.L);
            FChl.NTXPort.WriteInteger(AReg, AIntValue);

            // These lookups come after every read, so the GetMax methods see the items from this
            // pass.
            FIRange = FindItem(THostChlRangeLB.A, APIInstrument.TDevCCRange.H);
            FVRange = FindItem(THostChlRangeLB.V, APIInstrument.TDevCCRange.H);
            FPRange = FindItem(THostChlRangeLB.P, APIInstrument.TDevCCRange.H);
            FRRange = FindItem(THostChlRangeLB.R, APIInstrument.TDevCCRange.H);
        }
        /// <summary>
        /// Returns the read V/H maximum, or 60 when none was read. GetMaxA, GetMaxW and GetMaxR
        /// follow the same pattern with 100, 5000 and 200.
        /// </summary>
        public double GetMaxV()
        {
            if (FVRange != null)
                return FVRange.MaxValue;

            return 60;
        }
        public double GetMaxA()
        {
            if (FIRange != null)
                return FIRange.MaxValue;

            return 100;
        }
        public double GetMaxW()
        {
            if (FPRange != null)
                return FPRange.MaxValue;

            return 5000;
        }
        public double GetMaxR()
        {
            if (FRRange != null)
                return FRRange.MaxValue;

            return 200;
        }
        /// <summary>
        /// Bounds are inclusive. With 0 and 60, both 0 and 60 pass, while 60.1 fails and AErr gets
        /// the out-of-range text followed by ":(0~60)".
        /// </summary>
        private bool InRange(double AValue, double AMin, double AMax, out string AErr)
        {
            bool Result = ((AValue >= AMin) && (AValue <= AMax));
            if (!Result)
                AErr = LangV2.CommonRs.C_OutOfRange + string.Format(":({0}~{1})", AMin, AMax);
            else
                AErr = "";
            return Result;
        }
        public bool InRangeAll(double AValue, out string AErr)
        {
            AErr = "";
            return true;
        }
        /// <summary>
        /// Scales a full H maximum for a lower range: L keeps a tenth and M keeps half, while any
        /// other range leaves it unchanged. For example, 60 becomes 6 for L and 30 for M.
        /// </summary>
        public static double CalcRangeMax(APIInstrument.TDevCCRange ADevRange, double AValue)
        {
            double AMax = AValue;
            if (ADevRange == APIInstrument.TDevCCRange.L)
                AMax = AValue * 0.1;
            else if (ADevRange == APIInstrument.TDevCCRange.M)
                AMax = AValue * 0.5;

            return AMax;
        }
        /// <summary>
        /// With EnabledNewRegAddr, the exact label and range item supplies both bounds. Otherwise
        /// the H item's minimum is kept and its maximum is scaled through CalcRangeMax, so an H
        /// maximum of 100 limits L to 10. With no item the value passes and AErr stays empty.
        /// </summary>
        private bool InRangeLB(THostChlRangeLB ALB, APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = "";
            bool Result = true;
            if (EnabledNewRegAddr)
            {
                var R = FindItem(ALB, ADevRange);
                if (R != null)
                {
                    Result = InRange(AValue, R.MinValue, R.MaxValue, out AErr);
                }
            }
            else
            {
                var R = FindItem(ALB, APIInstrument.TDevCCRange.H);

                if (R != null)
                {
                    double AMin = R.MinValue;
                    double AMax = CalcRangeMax(ADevRange, R.MaxValue);
                    Result = InRange(AValue, AMin, AMax, out AErr);
                }
            }
            return Result;
        }
        /// <summary>
        /// The overloads without a range check against the H bounds.
        /// </summary>
        public bool InRangeV(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.V, ADevRange, AValue, out AErr);
        }
        public bool InRangeV(double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.V, APIInstrument.TDevCCRange.H, AValue, out AErr);
        }
        public bool InRangeA(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.A, ADevRange, AValue, out AErr);
        }

        public bool InRangeA(double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.A, APIInstrument.TDevCCRange.H, AValue, out AErr);
        }
       
        public bool InRangeP(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.P, ADevRange, AValue, out AErr);
        }

        public bool InRangeP(double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.P, APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        public bool InRangeR(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.R, ADevRange, AValue, out AErr);
        }

        public bool InRangeR(double AValue, out string AErr)
        {
            return InRangeLB(THostChlRangeLB.R, APIInstrument.TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// Looks up the exact label and range item in both modes, since H and L slew bounds are
        /// each read. A missing item passes.
        /// </summary>
        private bool InRangeSlew(THostChlRangeLB ALB, APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            AErr = "";
            bool Result = true;
            var R = FindItem(ALB, ADevRange);
            if (R != null)
            {
                Result = InRange(AValue, R.MinValue, R.MaxValue, out AErr);
            }
            return Result;
        }
        public bool InRangeASLEW(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeSlew(THostChlRangeLB.SlewA, ADevRange, AValue, out AErr);
        }

        public bool InRangeVSLEW(APIInstrument.TDevCCRange ADevRange, double AValue, out string AErr)
        {
            return InRangeSlew(THostChlRangeLB.SlewV, ADevRange, AValue, out AErr);
        }

        /// <summary>
        /// This and the checks below use fixed inclusive limits rather than values read from the
        /// device. Here 999 fails, while 1000 and 60000 pass.
        /// </summary>
        public bool InRangeCCDTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 1000;
            double AMax = 60000;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeInputTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0;
            double AMax = 90000;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeChargeTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0;
            double AMax = 86400;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeESRTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 10;
            double AMax = 50;
            return InRange(AValue, AMin, AMax, out AErr);
        }
        public bool InRangeOCPStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0.1;
            double AMax = 3600;
            return InRange(AValue, AMin, AMax, out AErr);
        }
        public bool InRangeMPPTStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0.1;
            double AMax = 3600;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeAutoStepTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0;
            double AMax = 100000;
            return InRange(AValue, AMin, AMax, out AErr);
        }
        public bool InRangeSweepFREQ(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0.2;
            double AMax = 30000;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeSweepTime(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 0.01;
            double AMax = 10000;
            return InRange(AValue, AMin, AMax, out AErr);
        }

        public bool InRangeSweepDuty(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = 1;
            double AMax = 100;
            return InRange(AValue, AMin, AMax, out AErr);
        }
        /// <summary>
        /// The lower limit is negative, so values down to -3.5 pass.
        /// </summary>
        public bool InRangeRPv(double AValue, out string AErr)
        {
            AErr = "";
            double AMin = -3.5;
            double AMax = 10;
            return InRange(AValue, AMin, AMax, out AErr);
        }
    }
}
