/*
 * Maps the instrument's register protocol: mode-function codes (C_MFunc_*), register addresses
 * (C_RegAddr_*) and status bit masks (CZT_BIT_*), plus converters between TDevModeFunc and the
 * device codes or display names. The f_ and n_ prefixes match how the shown callers read these
 * addresses: ReadFloat on f_ addresses and ReadInteger on n_ ones. The SEQ step limits are mutable
 * statics that stay zero until LoadObj runs. FreeObj has an empty body, so calling it changes
 * nothing. The three converters hold no state and can be called at any time.
 */
namespace N6140.APIInstrument
{
    using CPub;

    internal static class NAPIConst
    {
        /// <summary>
        /// Sequence step bounds, filled only by LoadObj (1 to 100 steps, step time 0 to 1E7); code
        /// that reads them before LoadObj sees 0 for all four.
        /// </summary>
        public static int SEQStepNum_Max;
        public static int SEQStepNum_Min;
        public static double SEQStepTime_Max;
        public static double SEQStepTime_Min;

        /// <summary>
        /// Function codes for the device's mode register. Each matches what DevFuncToInt returns
        /// for the same-named TDevModeFunc. C_MFunc_Close (0) has no enum counterpart, and
        /// IntToDevFunc turns it into None.
        /// </summary>
        public const int C_MFunc_CC = 2;
        public const int C_MFunc_CCD = 5;
        public const int C_MFunc_CP = 3;
        public const int C_MFunc_CPD = 7;
        public const int C_MFunc_CR = 4;
        public const int C_MFunc_CRD = 8;
        public const int C_MFunc_CV = 1;
        public const int C_MFunc_CVD = 6;
        public const int C_MFunc_Close = 0;
        public const int C_MFunc_LoadEffect = 12;
        public const int C_MFunc_OCP = 9;
        public const int C_MFunc_OPP = 11;
        public const int C_MFunc_OVP = 10;
        public const int C_MFunc_SEQ = 0x81;
        public const int C_MFunc_ShortTest = 13;
        /// <summary>
        /// Registers 0x266 to 0x26b hold the live snapshot in the order Chn_state, Chn_Event,
        /// CapUVal, CapIVal, CapRVal, CapPVal. TNTXPort.CapData reads those six as one buffer, so
        /// moving any of these addresses changes how that buffer must be split.
        /// </summary>
        public const int C_RegAddr_f_CapIVal = 0x269;
        public const int C_RegAddr_f_CapiRipple = 0x278;
        public const int C_RegAddr_f_CapiRipple_max = 0x279;
        public const int C_RegAddr_f_CapPVal = 0x26b;
        public const int C_RegAddr_f_CapQ = 0x2cb;
        public const int C_RegAddr_f_CapRVal = 0x26a;
        public const int C_RegAddr_f_CapTVal = 0x275;
        public const int C_RegAddr_f_CapUVal = 0x268;
        public const int C_RegAddr_f_CapvRipple = 0x276;
        public const int C_RegAddr_f_CapVRipple_vpp = 0x277;
        /// <summary>
        /// Each static mode owns a 20-register block: range at the base, set value at base+1, run
        /// time at base+2 and second range at base+9. CV and CC also keep rate up and down at
        /// base+3 and base+4. For example, CC has range 30, value 31 (0x1f), run time 32, rates 33
        /// and 34, and second range 39.
        /// </summary>
        public const int C_RegAddr_f_CCRateDn = 0x22;
        public const int C_RegAddr_f_CCRateUp = 0x21;
        public const int C_RegAddr_f_CCRun_time = 0x20;
        public const int C_RegAddr_f_CCvalue = 0x1f;
        public const int C_RegAddr_f_CPRun_time = 0x34;
        public const int C_RegAddr_f_CPvalue = 0x33;
        public const int C_RegAddr_f_CRRun_time = 0x48;
        public const int C_RegAddr_f_CRvalue = 0x47;
        public const int C_RegAddr_f_CurrentWhenUnload = 0x27f;
        public const int C_RegAddr_f_CVRateDn = 14;
        public const int C_RegAddr_f_CVRateUp = 13;
        public const int C_RegAddr_f_CVRun_time = 12;
        public const int C_RegAddr_f_CVvalue = 11;
        /// <summary>
        /// Dynamic modes use blocks at 90 (DV), 110 (DC), 130 (DP) and 150 (DR). Within a block,
        /// base is the range, base+1 the run mode, base+2 the trigger, base+3 to base+6 are La, Lb,
        /// Ta and Tb, base+7 the run count and base+10 the second range. DV and DC add rate up and
        /// down at base+8 and base+9. For example, DCLa is 0x71, which is 113, or 110+3.
        /// </summary>
        public const int C_RegAddr_f_DCLa = 0x71;
        public const int C_RegAddr_f_DCLb = 0x72;
        public const int C_RegAddr_f_DCRateDn = 0x77;
        public const int C_RegAddr_f_DCRateUp = 0x76;
        public const int C_RegAddr_f_DCTa = 0x73;
        public const int C_RegAddr_f_DCTb = 0x74;
        public const int C_RegAddr_f_DPLa = 0x85;
        public const int C_RegAddr_f_DPLb = 0x86;
        public const int C_RegAddr_f_DPTa = 0x87;
        public const int C_RegAddr_f_DPTb = 0x88;
        public const int C_RegAddr_f_DRLa = 0x99;
        public const int C_RegAddr_f_DRLb = 0x9a;
        public const int C_RegAddr_f_DRTa = 0x9b;
        public const int C_RegAddr_f_DRTb = 0x9c;
        public const int C_RegAddr_f_DVLa = 0x5d;
        public const int C_RegAddr_f_DVLb = 0x5e;
        public const int C_RegAddr_f_DVRateDn = 0x63;
        public const int C_RegAddr_f_DVRateUp = 0x62;
        public const int C_RegAddr_f_DVTa = 0x5f;
        public const int C_RegAddr_f_DVTb = 0x60;
        /// <summary>
        /// Test blocks share one layout: parameter registers from the base, then the _Ret result
        /// registers, then an n_ _Finshed register right after the last result. For example, OCP
        /// has parameters 800 to 804, results 0x325 to 0x329 (805 to 809) and a finished flag at
        /// 0x32a (810). OVP differs: its finished flag 0x3c1 sits between its base 960 and its
        /// results 0x3c2 and 0x3c3.
        /// </summary>
        public const int C_RegAddr_f_DynS_0 = 920;
        public const int C_RegAddr_f_DynS_1 = 0x399;
        public const int C_RegAddr_f_DynS_2 = 0x39a;
        public const int C_RegAddr_f_DynS_3 = 0x39b;
        public const int C_RegAddr_f_DynS_4 = 0x39c;
        public const int C_RegAddr_f_DynS_5 = 0x39d;
        public const int C_RegAddr_f_DynS_6 = 0x39e;
        public const int C_RegAddr_f_DynS_7 = 0x39f;
        public const int C_RegAddr_f_DynS_8 = 0x3a0;
        public const int C_RegAddr_f_DynS_Ret1 = 0x3a1;
        public const int C_RegAddr_f_DynS_Ret2 = 0x3a2;
        public const int C_RegAddr_f_LE_0 = 900;
        public const int C_RegAddr_f_LE_1 = 0x385;
        public const int C_RegAddr_f_LE_2 = 0x386;
        public const int C_RegAddr_f_LE_3 = 0x387;
        public const int C_RegAddr_f_LE_Ret1 = 0x388;
        public const int C_RegAddr_f_LE_Ret2 = 0x389;
        public const int C_RegAddr_f_LE_Ret3 = 0x38a;
        /// <summary>
        /// Rating limits sit four registers apart per quantity, Max then Min: V at 0x2ef/0x2f0, A
        /// at 0x2f3/0x2f4, P at 0x2f7/0x2f8 and R at 0x2fb/0x2fc. TDevicesConfig.ReadInfo reads the
        /// four Max registers as the card's ratings.
        /// </summary>
        public const int C_RegAddr_f_MaxARange0 = 0x2f3;
        public const int C_RegAddr_f_MaxPRange0 = 0x2f7;
        public const int C_RegAddr_f_MaxRRange0 = 0x2fb;
        public const int C_RegAddr_f_MaxVRange0 = 0x2ef;
        public const int C_RegAddr_f_MinARange0 = 0x2f4;
        public const int C_RegAddr_f_MinPRange0 = 0x2f8;
        public const int C_RegAddr_f_MinRRange0 = 0x2fc;
        public const int C_RegAddr_f_MinVRange0 = 0x2f0;
        public const int C_RegAddr_f_OCP_0 = 800;
        public const int C_RegAddr_f_OCP_1 = 0x321;
        public const int C_RegAddr_f_OCP_2 = 0x322;
        public const int C_RegAddr_f_OCP_3 = 0x323;
        public const int C_RegAddr_f_OCP_4 = 0x324;
        public const int C_RegAddr_f_OCP_Ret1 = 0x325;
        public const int C_RegAddr_f_OCP_Ret2 = 0x326;
        public const int C_RegAddr_f_OCP_Ret3 = 0x327;
        public const int C_RegAddr_f_OCP_Ret4 = 0x328;
        public const int C_RegAddr_f_OCP_Ret5 = 0x329;
        public const int C_RegAddr_f_On_time = 0x27c;
        public const int C_RegAddr_f_OPP_0 = 860;
        public const int C_RegAddr_f_OPP_1 = 0x35d;
        public const int C_RegAddr_f_OPP_2 = 0x35e;
        public const int C_RegAddr_f_OPP_3 = 0x35f;
        public const int C_RegAddr_f_OPP_4 = 0x360;
        public const int C_RegAddr_f_OPP_Ret1 = 0x361;
        public const int C_RegAddr_f_OPP_Ret2 = 0x362;
        public const int C_RegAddr_f_OPP_Ret3 = 0x363;
        public const int C_RegAddr_f_OPP_Ret4 = 0x364;
        public const int C_RegAddr_f_OPP_Ret5 = 0x365;
        public const int C_RegAddr_f_OVP_0 = 960;
        public const int C_RegAddr_f_OVP_Ret1 = 0x3c2;
        public const int C_RegAddr_f_OVP_Ret2 = 0x3c3;
        public const int C_RegAddr_f_ProtectI = 0x2ca;
        public const int C_RegAddr_f_ProtectP = 0x2c8;
        public const int C_RegAddr_f_ProtectV = 0x2c9;
        public const int C_RegAddr_f_ripple_time = 0x2c7;
        /// <summary>
        /// Sequence program and step registers run from 300 (n_SEQ_totalNum) to 314
        /// (f_SEQ_StepRangeTwo). The check limits, result and auto run state follow at 350 to 356.
        /// </summary>
        public const int C_RegAddr_f_SEQ_CheckH = 0x161;
        public const int C_RegAddr_f_SEQ_CheckL = 0x160;
        public const int C_RegAddr_f_SEQ_CSlope1 = 0x138;
        public const int C_RegAddr_f_SEQ_CSlope2 = 0x139;
        public const int C_RegAddr_f_SEQ_OnTime = 0x137;
        public const int C_RegAddr_f_SEQ_SetValue = 310;
        public const int C_RegAddr_f_SEQ_StepRangeTwo = 0x13a;
        public const int C_RegAddr_f_ShortTime = 880;
        /// <summary>
        /// The TT block mixes f_ and n_ registers in one consecutive run: n 940, f 941, n 942 and
        /// 943, f 944, n 945 and 946, f 947, n_TT_Finshed 948 and f_TT_Ret1 949.
        /// </summary>
        public const int C_RegAddr_f_TT_1 = 0x3ad;
        public const int C_RegAddr_f_TT_4 = 944;
        public const int C_RegAddr_f_TT_7 = 0x3b3;
        public const int C_RegAddr_f_TT_Ret1 = 949;
        public const int C_RegAddr_f_VIon_CapDelayTime = 0x2d2;
        public const int C_RegAddr_f_VIon_CheckTime = 0x2d1;
        public const int C_RegAddr_f_Voff_value = 720;
        public const int C_RegAddr_f_Von_value = 719;
        public const int C_RegAddr_f_VoltageWhenUnload = 0x27e;
        public const int C_RegAddr_n_Auto_RunState = 0x164;
        public const int C_RegAddr_n_Chn_Event = 0x267;
        public const int C_RegAddr_n_Chn_state = 0x266;
        public const int C_RegAddr_n_Chn_test_type = 0x25b;
        public const int C_RegAddr_n_CPRange = 50;
        public const int C_RegAddr_n_CPRangeTwo = 0x3b;
        public const int C_RegAddr_n_CRRange = 70;
        public const int C_RegAddr_n_CRRangeTwo = 0x4f;
        public const int C_RegAddr_n_CVRange = 10;
        public const int C_RegAddr_n_CVRangeTwo = 0x13;
        public const int C_RegAddr_n_CCRange = 30;
        public const int C_RegAddr_n_CCRangeTwo = 0x27;
        public const int C_RegAddr_n_Ripple_type = 5;
        public const int C_RegAddr_n_ResponseSleep = 6;
        /// <summary>
        /// TNTXPort.ReadXsw reads this register and unpacks four 3-bit range fields from it.
        /// </summary>
        public const int C_RegAddr_n_data_avlid_bit = 0x265;
        public const int C_RegAddr_n_data_cc_range = 0x260;
        public const int C_RegAddr_n_data_cp_range = 0x263;
        public const int C_RegAddr_n_data_cr_range = 610;
        public const int C_RegAddr_n_data_cv_range = 0x261;
        public const int C_RegAddr_n_switch_enable_bit = 612;
        public const int C_RegAddr_n_DCRange = 110;
        public const int C_RegAddr_n_DCRangeTwo = 120;
        public const int C_RegAddr_n_DCRunmode = 0x6f;
        public const int C_RegAddr_n_DCTrigle = 0x70;
        public const int C_RegAddr_n_DCRuncount = 0x75;
        public const int C_RegAddr_n_DPRange = 130;
        public const int C_RegAddr_n_DPRangeTwo = 140;
        public const int C_RegAddr_n_DPRunmode = 0x83;
        public const int C_RegAddr_n_DPTrigle = 0x84;
        public const int C_RegAddr_n_DPRuncount = 0x89;
        public const int C_RegAddr_n_DRRange = 150;
        public const int C_RegAddr_n_DRRangeTwo = 160;
        public const int C_RegAddr_n_DRRunmode = 0x97;
        public const int C_RegAddr_n_DRTrigle = 0x98;
        public const int C_RegAddr_n_DRRuncount = 0x9d;
        public const int C_RegAddr_n_DVRange = 90;
        public const int C_RegAddr_n_DVRangeTwo = 100;
        public const int C_RegAddr_n_DVRunmode = 0x5b;
        public const int C_RegAddr_n_DVTrigle = 0x5c;
        public const int C_RegAddr_n_DVRuncount = 0x61;
        public const int C_RegAddr_n_DynS_Finshed = 0x3a3;
        public const int C_RegAddr_n_LE_Finshed = 0x38b;
        public const int C_RegAddr_n_Von_latch = 0x2ce;
        public const int C_RegAddr_n_OCP_Finshed = 0x32a;
        public const int C_RegAddr_n_OPP_Finshed = 870;
        public const int C_RegAddr_n_OVP_Finshed = 0x3c1;
        public const int C_RegAddr_n_Function = 3;
        public const int C_RegAddr_n_Onoff = 2;
        public const int C_RegAddr_n_SEQ_CheckLBS = 350;
        public const int C_RegAddr_n_SEQ_CheckLBSDo = 0x15f;
        public const int C_RegAddr_n_SEQ_File = 0x12e;
        public const int C_RegAddr_n_SEQ_FreeSize = 0x12d;
        public const int C_RegAddr_n_SEQ_Loop = 0x130;
        public const int C_RegAddr_n_SEQ_Mode = 0x134;
        public const int C_RegAddr_n_SEQ_Result = 0x163;
        public const int C_RegAddr_n_SEQ_StepCount = 0x12f;
        public const int C_RegAddr_n_SEQ_StepRange = 0x135;
        public const int C_RegAddr_n_SEQ_totalNum = 0x12c;
        public const int C_RegAddr_n_SEQ_Step = 0x133;
        public const int C_RegAddr_n_SysVer = 0xf800;
        public const int C_RegAddr_n_Volt_Loc_Rmt = 4;
        public const int C_RegAddr_n_TT_0 = 940;
        public const int C_RegAddr_n_TT_2 = 0x3ae;
        public const int C_RegAddr_n_TT_3 = 0x3af;
        public const int C_RegAddr_n_TT_5 = 0x3b1;
        public const int C_RegAddr_n_TT_6 = 0x3b2;
        public const int C_RegAddr_n_TT_Finshed = 0x3b4;
        /// <summary>
        /// Channel status masks. Each has the same value as the like-named TDevChlStates member
        /// (RevVolt is RV, 0x10; RevCurr is RC, 0x20), so a status word can be cast to that enum.
        /// TDevChlStates also defines OTP (0x200) and Err (0x400), which have no mask here.
        /// </summary>
        public const int CZT_BIT_OC = 2;
        public const int CZT_BIT_OP = 4;
        public const int CZT_BIT_OPP = 0x100;
        public const int CZT_BIT_OT = 8;
        public const int CZT_BIT_OV = 1;
        public const int CZT_BIT_OVP = 0x40;
        public const int CZT_BIT_OCP = 0x80;
        public const int CZT_BIT_RevCurr = 0x20;
        public const int CZT_BIT_RevVolt = 0x10;

        public static void FreeObj()
        {
        }

        /// <summary>
        /// Maps by name, not by enum number. TDevModeFunc.CC is 1 in the enum but returns 2
        /// (C_MFunc_CC), and CV goes from 2 to 1. Any value not listed, including None, falls
        /// through to 2 and is sent as CC, so None passed through DevFuncToInt and then
        /// IntToDevFunc comes back as CC.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            switch (AValue)
            {
                case TDevModeFunc.CV:
                    return 1;

                case TDevModeFunc.CC:
                    return 2;

                case TDevModeFunc.CP:
                    return 3;

                case TDevModeFunc.CR:
                    return 4;

                case TDevModeFunc.CCD:
                    return 5;

                case TDevModeFunc.CVD:
                    return 6;

                case TDevModeFunc.CPD:
                    return 7;

                case TDevModeFunc.CRD:
                    return 8;

                case TDevModeFunc.shortTest:
                    return 13;

                case TDevModeFunc.SEQ:
                    return 0x81;

                case TDevModeFunc.OCP:
                    return 9;

                case TDevModeFunc.OPP:
                    return 11;

                case TDevModeFunc.OVP:
                    return 10;

                case TDevModeFunc.LoadEffect:
                    return 12;
            }
            return 2;
        }

        /// <summary>
        /// Display labels. None and any unlisted value give an empty string, and shortTest and
        /// LoadEffect use the labels "Short" and "Load Effect" instead of their enum names.
        /// </summary>
        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            switch (AValue)
            {
                case TDevModeFunc.CV:
                    return "CV";

                case TDevModeFunc.CC:
                    return "CC";

                case TDevModeFunc.CP:
                    return "CP";

                case TDevModeFunc.CR:
                    return "CR";

                case TDevModeFunc.CCD:
                    return "CCD";

                case TDevModeFunc.CVD:
                    return "CVD";

                case TDevModeFunc.CPD:
                    return "CPD";

                case TDevModeFunc.CRD:
                    return "CRD";

                case TDevModeFunc.shortTest:
                    return "Short";

                case TDevModeFunc.SEQ:
                    return "SEQ";

                case TDevModeFunc.OCP:
                    return "OCP";

                case TDevModeFunc.OPP:
                    return "OPP";

                case TDevModeFunc.OVP:
                    return "OVP";

                case TDevModeFunc.LoadEffect:
                    return "Load Effect";
            }
            return "";
        }

        /// <summary>
        /// Reverses DevFuncToInt for every listed code. Any other code, including 0 (C_MFunc_Close)
        /// and negative numbers, returns None rather than throwing.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            switch (AValue)
            {
                case 1:
                    return TDevModeFunc.CV;

                case 2:
                    return TDevModeFunc.CC;

                case 3:
                    return TDevModeFunc.CP;

                case 4:
                    return TDevModeFunc.CR;

                case 5:
                    return TDevModeFunc.CCD;

                case 6:
                    return TDevModeFunc.CVD;

                case 7:
                    return TDevModeFunc.CPD;

                case 8:
                    return TDevModeFunc.CRD;

                case 13:
                    return TDevModeFunc.shortTest;

                case 0x81:
                    return TDevModeFunc.SEQ;

                case 9:
                    return TDevModeFunc.OCP;

                case 11:
                    return TDevModeFunc.OPP;

                case 10:
                    return TDevModeFunc.OVP;

                case 12:
                    return TDevModeFunc.LoadEffect;
            }
            return TDevModeFunc.None;
        }

        /// <summary>
        /// Must run before the SEQ limits are used. Calling it again resets them to the same
        /// values.
        /// </summary>
        public static void LoadObj()
        {
            SEQStepNum_Min = 1;
            SEQStepNum_Max = 100;
            SEQStepTime_Min = 0.0;
            SEQStepTime_Max = 1E+07;
        }
    }
}
