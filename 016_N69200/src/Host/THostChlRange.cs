/*
 * Holds one channel's value ranges as min/max items keyed by register address, and checks
 * setpoints against them. ReadValueRange must run after FChl is set. It asks FChl.NTXPort for each
 * bound pair, stores the pair under the setting's register address, and then caches the high-range
 * CC, CV, CP and CR items for the GetMax methods. Those methods fall back to fixed constants when
 * no item was cached. The mode-based InRange* checks map a mode and an L/M/other range to one
 * stored address, test the value inclusively, and let any value pass when no item is found. The
 * remaining checks use fixed bounds.
 */
using System;
using System.Collections.Generic;



using FenveDor;
using CPub;
using CPub.LangV2;
using CSTX;
using N69200.APIInstrument;

//RefCPub   //CSTX_CS3.0 //CSTX_CS4.0 //CSTX_CS4.0_X64

namespace N69200.Host
{
    /// <summary>
    /// 上位机设备接道量程
    /// </summary>
    class THostChlRange
    {
        /// <summary>
        /// Owning channel. Every device read goes through its NTXPort, so it must be assigned
        /// before any AddReg* or ReadValueRange call; the constructor leaves it unset.
        /// </summary>
        public THostChl FChl;
        /// <summary>
        /// Range items in insertion order. FindItem scans the list linearly, and AddValue keeps
        /// register addresses unique, so each address maps to at most one item.
        /// </summary>
        List<THostChlRangeItem> FList;

        //快捷查询
        THostChlRangeItem FVRange;//电压量程
        /// <summary>
        /// Shortcut items, FVRange above included, are assigned only by ReadValueRange and stay
        /// null until then. ClearValue does not reset them.
        /// </summary>
        THostChlRangeItem FIRange;//电流量程
        THostChlRangeItem FPRange;//功率量程
        THostChlRangeItem FRRange;//电阻量程

        public THostChlRange()
        {
            FList = new List<THostChlRangeItem>();
        }

        //---------------------------------------------
        //数组操作
        public THostChlRangeItem FindItem(int ARegAddr)
        {
            // Returns the first item whose RegAddr equals ARegAddr, or null when none does. Every
            // range check treats this null as "no limit known".
            THostChlRangeItem result = null;
            foreach (THostChlRangeItem V in FList)
            {
                if (V.RegAddr == ARegAddr)
                {
                    result = V;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Empties only the item list. The shortcut fields keep pointing at the old items, so
        /// GetMaxV and the other GetMax methods still return the old maxima.
        /// </summary>
        public void ClearValue()
        {
            FList.Clear();
        }

        /// <summary>
        /// Adds an item only when the address is new. A later call for the same address is ignored,
        /// so the first range stored wins: AddValue(20, 0, 30) followed by AddValue(20, 0, 40)
        /// leaves 0~30.
        /// </summary>
        public void AddValue(int ARegAddr, double AMin, double AMax)
        {
            THostChlRangeItem V = FindItem(ARegAddr);
            if (V == null)
            {
                V = new THostChlRangeItem();
                V.RegAddr = ARegAddr;
                V.MinValue = AMin;
                V.MaxValue = AMax;

                FList.Add(V);
            }
        }

        /// <summary>
        /// Removes the item for ARegAddr if one exists; an unknown address does nothing. Once an
        /// address is removed, the matching InRange check lets any value pass.
        /// </summary>
        public void DeleteValue(int ARegAddr)
        {
            THostChlRangeItem V = FindItem(ARegAddr);
            if (V != null)
            {
                FList.Remove(V);
            }
        }

        /// <summary>
        /// Writes one debug line per item whose RegAddr is above zero. For example, an item for 20
        /// with bounds 0 and 30 prints RegAddr=20;(0~30).
        /// </summary>
        public void DebugStrValueList()
        {
            for (int I = 0; I < FList.Count; I++)
            {
                if (FList[I].RegAddr > 0)
                {
                    THostChlRangeItem V = FList[I] as THostChlRangeItem;

                    G_DebugInfo.DebugOutputString("RegAddr=" + V.RegAddr.ToString() + ";" +   //
                                                  "(" + V.MinValue.ToString() +
                                                  "~" + V.MaxValue.ToString() + ")");
                }
            }
        }

        /// <summary>
        /// Reads both bounds from one register through ReadBoundFloat. An address already stored is
        /// not read again, and nothing is stored when the read reports failure.
        /// </summary>
        public void AddRegFloatRange(int ARegAddr)
        {
            double AMin, AMax;
            if (FindItem(ARegAddr) == null)
            {
                if (FChl.NTXPort.ReadBoundFloat(ARegAddr, out AMin, out AMax))//调用上位机读取
                {
                    // Rounding to five decimals means the stored bounds, and the bounds shown in
                    // InRange's message, carry at most five decimal places.
                    AMin = Math.Round(AMin, 5);
                    AMax = Math.Round(AMax, 5);
                    AddValue(ARegAddr, AMin, AMax);
                }
            }
        }

        /// <summary>
        /// Reads the lower and upper bound from two separate registers and stores them under
        /// ARegAddr. Bounds are rounded to five decimal places, so 29.9999996 becomes 30.
        /// </summary>
        public void AddRegFloatRangeB(int ARegAddr, int AMinReg, int AMaxReg)
        {
            double AMin, AMax;
            if (FindItem(ARegAddr) == null)
            {
                // In DebugRun no device read happens and the range is -9999~9999, so the list can
                // still be built.
                if (FChl.NTXPort.DebugRun)
                {
                    AMin = -9999;
                    AMax = 9999;
                }
                else
                {
                    FChl.NTXPort.ReadFloat(AMinReg, out AMin);
                    FChl.NTXPort.ReadFloat(AMaxReg, out AMax);
                }
                AMin = Math.Round(AMin, 5);
                AMax = Math.Round(AMax, 5);
                AddValue(ARegAddr, AMin, AMax);
            }
        }

        /// <summary>
        /// Integer variant of AddRegFloatRangeB. Bounds come from ReadInteger, need no rounding,
        /// and are stored as doubles. DebugRun again gives -9999~9999.
        /// </summary>
        public void AddRegIntRange(int ARegAddr, int AMinReg, int AMaxReg)
        {
            int AMin, AMax;
            if (FindItem(ARegAddr) == null)
            {
                if (FChl.NTXPort.DebugRun)
                {
                    AMin = -9999;
                    AMax = 9999;
                }
                else
                {
                    FChl.NTXPort.ReadInteger(AMinReg, out AMin);
                    FChl.NTXPort.ReadInteger(AMaxReg, out AMax);
                }

                AddValue(ARegAddr, AMin, AMax);
            }
        }

        /// <summary>
        /// Same as AddRegIntRange but without the DebugRun branch, so it reads the device even in
        /// debug runs.
        /// </summary>
        public void AddRegIntRangeB(int ARegAddr, int AMinReg, int AMaxReg)
        {
            int AMin, AMax;
            if (FindItem(ARegAddr) == null)
            {
                FChl.NTXPort.ReadInteger(AMinReg, out AMin);
                FChl.NTXPort.ReadInteger(AMaxReg, out AMax);

                AddValue(ARegAddr, AMin, AMax);
            }
        }

        /// <summary>
        /// Loads all 24 ranges: eight groups, each listing its high, middle and low address in that
        /// order. Every address takes its bounds from the next consecutive pair of registers, 1007
        /// to 1054. Addresses already present are skipped, so calling it again only fills gaps left
        /// by an earlier run.
        /// </summary>
        public void ReadValueRange()
        {
            //CC
            AddRegFloatRangeB(20, 1007, 1008);
            AddRegFloatRangeB(209, 1009, 1010);
            AddRegFloatRangeB(21, 1011, 1012);
            //CV
            AddRegFloatRangeB(25, 1013, 1014);
            AddRegFloatRangeB(212, 1015, 1016);
            AddRegFloatRangeB(26, 1017, 1018);
            //CP
            AddRegFloatRangeB(37, 1019, 1020);
            AddRegFloatRangeB(232, 1021, 1022);
            AddRegFloatRangeB(216, 1023, 1024);
            //CR
            AddRegFloatRangeB(32, 1025, 1026);
            AddRegFloatRangeB(235, 1027, 1028);
            AddRegFloatRangeB(33, 1029, 1030);

            //CCSLEW
            AddRegFloatRangeB(23, 1031, 1032);
            AddRegFloatRangeB(210, 1033, 1034);
            AddRegFloatRangeB(160, 1035, 1036);

            //CVSLEW
            AddRegFloatRangeB(30, 1037, 1038);
            AddRegFloatRangeB(213, 1039, 1040);
            AddRegFloatRangeB(162, 1041, 1042);

            //CPSLEW
            AddRegFloatRangeB(38, 1043, 1044);
            AddRegFloatRangeB(233, 1045, 1046);
            AddRegFloatRangeB(217, 1047, 1048);

            //CRSLEW
            AddRegFloatRangeB(35, 1049, 1050);
            AddRegFloatRangeB(236, 1051, 1052);
            AddRegFloatRangeB(164, 1053, 1054);

            // The shortcuts take the high-range item of the CC, CV, CP and CR groups. If one of
            // them failed to load, FindItem gives null and the matching GetMax falls back to its
            // constant.
            THostChlRangeItem VTemp;

            //快捷访问
            VTemp = FindItem(20);
            FIRange = VTemp;  //电流量程 

            VTemp = FindItem(25);
            FVRange = VTemp;  //电压量程 

            VTemp = FindItem(37);
            FPRange = VTemp;  //功率量程 

            VTemp = FindItem(32);
            FRRange = VTemp;  //电阻量程 
        }

        /// <summary>
        /// Upper bound of the cached voltage range from address 25. Returns 60 when ReadValueRange
        /// has not run or found no item for that address.
        /// </summary>
        public double GetMaxV()
        {
            if (FVRange != null)
            {
                return FVRange.MaxValue;
            }
            else
            {
                return 60;
            }
        }

        /// <summary>
        /// Same pattern for the current range cached from address 20; fallback 100.
        /// </summary>
        public double GetMaxA()
        {
            if (FIRange != null)
            {
                return FIRange.MaxValue;
            }
            else
            {
                return 100;
            }
        }

        /// <summary>
        /// Same pattern for the power range cached from address 37; fallback 5000.
        /// </summary>
        public double GetMaxP()
        {
            if (FPRange != null)
            {
                return FPRange.MaxValue;
            }
            else
            {
                return 5000;
            }
        }

        /// <summary>
        /// Same pattern for the resistance range cached from address 32; fallback 200.
        /// </summary>
        public double GetMaxR()
        {
            if (FRRange != null)
            {
                return FRRange.MaxValue;
            }
            else
            {
                return 200;
            }
        }

        /// <summary>
        /// Inclusive test, so AMin and AMax themselves pass. On failure AErr becomes the
        /// out-of-range text plus the bounds: AValue 35 with 0 and 30 gives C_OutOfRange followed
        /// by :(0~30). On success AErr keeps whatever the caller set, which is why every caller
        /// clears it first.
        /// </summary>
        public static bool InRange(double AValue, double AMin, double AMax, ref String AErr)
        {
            bool result = (AValue >= AMin) && (AValue <= AMax);
            if (!result)
            {
                AErr = CommonRs.C_OutOfRange + String.Format(":({0}~{1})", AMin, AMax);
            }
            return result;
        }

        /// <summary>
        /// Accepts any value and returns an empty error.
        /// </summary>
        public static bool InRangeAll(double AValue, out String AErr)
        {
            AErr = "";
            return true;
        }

        /// <summary>
        /// Picks the setpoint range by mode family and range: L selects the low item, M the middle
        /// one, and any other range value the high one. Compound modes follow their leading family,
        /// so CVCC and CVCR use the CV items, CRCC the CR items and CPCC the CP items. An unlisted
        /// mode or an address never loaded leaves VRange null, and the value passes with an empty
        /// AErr.
        /// </summary>
        public bool InRangeCCValue(TDevModeFunc AMF, TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CCD:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(21);//CCL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(209);//CCM
                            break;

                        default:
                            VRange = FindItem(20);//CCH
                            break;
                    }
                    break;



                case TDevModeFunc.CV:
                case TDevModeFunc.CVD:
                case TDevModeFunc.CVCC:
                case TDevModeFunc.CVCR:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(26);//CVL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(212);//CVM
                            break;

                        default:
                            VRange = FindItem(25);//CVH
                            break;
                    }
                    break;



                case TDevModeFunc.CR:
                case TDevModeFunc.CRD:
                case TDevModeFunc.CRCC:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(33);//CRL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(235);//CRM
                            break;

                        default:
                            VRange = FindItem(32);//CRH
                            break;
                    }
                    break;




                case TDevModeFunc.CP:
                case TDevModeFunc.CPD:
                case TDevModeFunc.CPCC:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(216);//CPL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(232);//CPM
                            break;

                        default:
                            VRange = FindItem(37);//CPH
                            break;
                    }
                    break;

                default:
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Slew counterpart of InRangeCCValue, using the SLEW groups. Only the plain and D modes
        /// are mapped; compound modes such as CVCC or CPCC fall to default and pass unchecked.
        /// </summary>
        public bool InRangeCCSLEW(TDevModeFunc AMF, TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (AMF)
            {
                case TDevModeFunc.CC:
                case TDevModeFunc.CCD:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(160);//CCSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(210);//CCSLM
                            break;

                        default:
                            VRange = FindItem(23);//CCSLH
                            break;
                    }
                    break;

                case TDevModeFunc.CV:
                case TDevModeFunc.CVD:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(162);//CVSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(213);//CVSLM
                            break;

                        default:
                            VRange = FindItem(30);//CVSLH
                            break;
                    }
                    break;

                case TDevModeFunc.CR:
                case TDevModeFunc.CRD:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(164);//CRSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(236);//CRSLM
                            break;

                        default:
                            VRange = FindItem(35);//CRSLH
                            break;
                    }
                    break;


                case TDevModeFunc.CP:
                case TDevModeFunc.CPD:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(217);//CPSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(233);//CPSLM
                            break;

                        default:
                            VRange = FindItem(38);//CPSLH
                            break;
                    }
                    break;

                default:
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Checks the slew value of compound modes: CRCC uses the CR slew items, CPCC the CP slew
        /// items and CVCR the CV slew items. CVCC is not mapped, so it falls to default and passes,
        /// as does every other mode.
        /// </summary>
        public bool InRangeCVCC_SLEW(TDevModeFunc AMF, TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (AMF)
            {
                case TDevModeFunc.CRCC:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(164);//CRSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(236);//CRSLM
                            break;

                        default:
                            VRange = FindItem(35);//CRSLH
                            break;
                    }
                    break;

                case TDevModeFunc.CPCC:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(217);//CPSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(233);//CPSLM
                            break;

                        default:
                            VRange = FindItem(38);//CPSLH
                            break;
                    }
                    break;

                case TDevModeFunc.CVCR:
                    switch (ADevRange)
                    {
                        case TDevCCRange.L:
                            VRange = FindItem(162);//CVSLL
                            break;

                        case TDevCCRange.M:
                            VRange = FindItem(213);//CVSLM
                            break;

                        default:
                            VRange = FindItem(30);//CVSLH
                            break;
                    }
                    break;

                default:
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed bounds of 0 to 9 inclusive, independent of the device ranges.
        /// </summary>
        public bool InRangeCVSleep(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 9;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Accepts any value; no bound is checked.
        /// </summary>
        public bool InRangeCCDTime(double AValue, out String AErr)
        {
            AErr = "";
            return true;
        }

        /// <summary>
        /// Without a range argument the high range is used. The single-argument InRangeV, InRangeP,
        /// InRangeR and InRangeASLEW overloads do the same.
        /// </summary>
        public bool InRangeA(double AValue, out String AErr)
        {
            return InRangeA(TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// Checks the value against the CC items: L maps to 21, M to 209 and any other range to 20.
        /// A missing item lets the value pass.
        /// </summary>
        public bool InRangeA(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(21);//CCL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(209);//CCM
                    break;

                default:
                    VRange = FindItem(20);//CCH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        public bool InRangeV(double AValue, out String AErr)
        {
            return InRangeV(TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// Checks the value against the CV items: L maps to 26, M to 212 and any other range to 25.
        /// A missing item lets the value pass.
        /// </summary>
        public bool InRangeV(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(26);//CVL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(212);//CVM
                    break;

                default:
                    VRange = FindItem(25);//CVH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        public bool InRangeP(double AValue, out String AErr)
        {
            return InRangeP(TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// Checks the value against the CP items: L maps to 216, M to 232 and any other range to
        /// 37.
        /// </summary>
        public bool InRangeP(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(216);//CPL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(232);//CPM
                    break;

                default:
                    VRange = FindItem(37);//CPH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        public bool InRangeR(double AValue, out String AErr)
        {
            return InRangeR(TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// Checks the value against the CR items: L maps to 33, M to 235 and any other range to 32.
        /// </summary>
        public bool InRangeR(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange = null;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(33);//CRL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(235);//CRM
                    break;

                default:
                    VRange = FindItem(32);//CRH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        public bool InRangeASLEW(double AValue, out String AErr)
        {
            return InRangeASLEW(TDevCCRange.H, AValue, out AErr);
        }

        /// <summary>
        /// CC slew check: L maps to 160, M to 210 and any other range to 23. Every switch path
        /// assigns VRange, so it needs no initializer.
        /// </summary>
        public bool InRangeASLEW(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(160);//CCSLL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(210);//CCSLM
                    break;

                default:
                    VRange = FindItem(23);//CCSLH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// CV slew check: L maps to 162, M to 213 and any other range to 30. It has no overload
        /// that defaults to the high range.
        /// </summary>
        public bool InRangeVSLEW(TDevCCRange ADevRange, double AValue, out String AErr)
        {
            AErr = "";
            THostChlRangeItem VRange;

            switch (ADevRange)
            {
                case TDevCCRange.L:
                    VRange = FindItem(162);//CVSLL
                    break;

                case TDevCCRange.M:
                    VRange = FindItem(213);//CVSLM
                    break;

                default:
                    VRange = FindItem(30);//CVSLH
                    break;
            }

            if (VRange != null)
            {
                return InRange(AValue, VRange.MinValue, VRange.MaxValue, ref AErr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fixed bounds of 0 to 90000 (9 * 10000).
        /// </summary>
        public bool InRangeInputTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 9 * 10000;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Fixed bounds of 0 to 50000 (500 * 100).
        /// </summary>
        public bool InBHYSTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 500 * 100;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Fixed bounds of 0 to 86400 (24 * 60 * 60).
        /// </summary>
        public bool InRangeChargeTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 24 * 60 * 60;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Fixed bounds of 0 to 60000 (1000 * 60). InRangeDischargeJZCap below uses the same
        /// limits.
        /// </summary>
        public bool InRangeDischargeTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 1000 * 60;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        public bool InRangeDischargeJZCap(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 1000 * 60;

            return InRange(AValue, LMin, LMax, ref AErr);
        }



        /// <summary>
        /// Fixed bounds of 10 to 50, so zero is rejected.
        /// </summary>
        public bool InRangeESRTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 10;
            double LMax = 50;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// The lower bound of 0.1 excludes zero; the upper bound is 3600 (360 * 10).
        /// InRangeMPPTStepTime uses the same pair.
        /// </summary>
        public bool InRangeOCPStepTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0.1;
            double LMax = 360 * 10;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        public bool InRangeMPPTStepTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0.1;
            double LMax = 360 * 10;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Fixed bounds of 0 to 100000 (10000 * 10).
        /// </summary>
        public bool InRangeAutoStepTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0;
            double LMax = 10000 * 10;

            return InRange(AValue, LMin, LMax, ref AErr);
        }


        //交流源
        public bool InRangeSweepFREQ(double AValue, out String AErr)
        {
            // Accepts 0.2 to 30000 (30 * 1000) inclusive, so 0 and 0.1 fail.
            AErr = "";
            double LMin = 0.2;
            double LMax = 30 * 1000;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Accepts 0.01 to 10000 (10 * 1000) inclusive.
        /// </summary>
        public bool InRangeSweepTime(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 0.01;
            double LMax = 10 * 1000;

            return InRange(AValue, LMin, LMax, ref AErr);
        }

        /// <summary>
        /// Accepts 1 to 100 inclusive, so 0 fails and 100 passes.
        /// </summary>
        public bool InRangeSweepDuty(double AValue, out String AErr)
        {
            AErr = "";
            double LMin = 1;
            double LMax = 100;

            return InRange(AValue, LMin, LMax, ref AErr);
        }
    }
}
