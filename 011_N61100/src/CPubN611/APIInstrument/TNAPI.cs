/*
 * Defines the register address map for instrument settings, readings and test functions, the
 * numeric function codes, and conversions between TDevModeFunc and those codes. TNTXPort extends
 * TTXCSPort to read the two capacity blocks and the two capacity range registers by address. Block
 * reads take a start address and a count computed from these constants, so registers inside a
 * block must stay contiguous. TNTXPort also works out how many decimals to show for a value. The
 * ReadxxxV2 methods scale a full-scale value by the selected range: the L range divides by 10, or
 * by 20 when IsNXI3201 is set, and resistance multiplies instead. CalcPrecisionDW then subtracts
 * the number of integer digits from the precision that LoadConfig sets.
 */
using CSTX;
using System;
using System.Collections.Generic;

namespace CPubN611.APIInstrument
{
    /// <summary>
    /// Holds only constants and static conversions, with no state. Because IntToDevFunc uses the
    /// C_MFunc_* codes as case labels, two codes with the same value would not compile.
    /// </summary>
    public static class NAPIConst
    {
        /* RegAddr Mode
        * Uint:n
        * Address:n
        */

        public const int C_RegAddr_n_Onoff = 2;                 //RW
        /// <summary>
        /// The C_MFunc_* codes further down are the numbers that DevFuncToInt produces and
        /// IntToDevFunc accepts.
        /// </summary>
        public const int C_RegAddr_n_Function = 3;              //RW 工作模式
        public const int C_RegAddr_n_WorkMode = 301;            //RW 001=CC100=CV200=CP500=CR300=CCD101=CVD102=CPD103=CRD;
        /// <summary>
        /// Bit-field register. The CZT_BIT_* masks below share the CZT tag and cover bits 0 to 8,
        /// with the same values as TDevChlStates.
        /// </summary>
        public const int C_RegAddr_n_Chn_state = 303;           //R CZT  ===  Int:[第0/1/2/3/4/5/6/7/8位]==
        public const int C_RegAddr_n_Chn_Event = 304;           //R CJSJ

        /// <summary>
        /// First of the values that CapData reads in one run of registers starting at 303, so 305
        /// to 310 must stay contiguous with 303 and 304.
        /// </summary>
        public const int C_RegAddr_f_CapUVal = 305;
        public const int C_RegAddr_f_CapIVal = 306;
        public const int C_RegAddr_f_CapRVal = 307;
        public const int C_RegAddr_f_CapPVal = 308;
        public const int C_RegAddr_f_CapTVal = 309;
        /// <summary>
        /// Last register of the CapData block. CapData takes this address minus
        /// C_RegAddr_n_Chn_state plus one as its length, so moving it changes how many registers
        /// are read.
        /// </summary>
        public const int C_RegAddr_f_On_time = 310;
        public const int C_RegAddr_f_PUVal = 311;       // PeakU
        public const int C_RegAddr_f_PIVal = 312;       // PeakI
        /// <summary>
        /// Read by ReadCapRangeV. It also lies inside the 313 to 320 block read by CapDataVpp, so
        /// that buffer includes both range registers, at register offsets 3 and 4.
        /// </summary>
        public const int C_RegAddr_n_Capdata_VRangeTwo = 316;
        /// <summary>
        /// Read by ReadCapRangeA. In debug run mode, ReadRangeTow returns the stored FMNCCRange
        /// field instead of the value read from here.
        /// </summary>
        public const int C_RegAddr_n_Capdata_ARangeTwo = 317;

        /// <summary>
        /// Single threshold registers for OPP, OVP and OCP, separate from the OCP test block at
        /// 820, the OPP test block at 860 and the OVP test block at 960.
        /// </summary>
        public const int C_RegAddr_f_OPP = 150;
        public const int C_RegAddr_f_OVP = 151;
        public const int C_RegAddr_f_OCP = 152;


        /// <summary>
        /// Integer capability register; only the bit named in the trailing comment is described
        /// here.
        /// </summary>
        public const int C_RegAddr_n_LoadOnTime = 466;   // bit1 1=支持负载定时
        //VonVolff
        public const int C_RegAddr_n_VONLock = 7;
        /// <summary>
        /// VON and VOFF follow the lock register at 7, forming the contiguous group 7 to 9.
        /// </summary>
        public const int C_RegAddr_f_VON = 8;
        public const int C_RegAddr_f_VOFF = 9;

        // 以下地址为 机器配置
        public const int C_RegAddr_f_DevConfig_PLC = 450;     //RW
        /// <summary>
        /// Configuration registers from 450 onward, separate from the per-mode range registers such
        /// as C_RegAddr_n_CCRange at 10.
        /// </summary>
        public const int C_RegAddr_n_DevConfig_WorkMode = 451;  //RW
        public const int C_RegAddr_n_DevConfig_ExtControl = 454; // Int '位'设置    2018-02-20
        public const int C_RegAddr_n_Short = 455;

        public const int C_RegAddr_n_CCD_Trigger = 462;  // 自动与手动切换

        public const int C_RegAddr_n_DevConfig_LostSave = 463; //c_b_连接启用;   Config_A_需要保持

        /// <summary>
        /// Configuration ranges for CV and CC. They are distinct from the capacity range registers
        /// at 316 and 317 that ReadRangeTow reads.
        /// </summary>
        public const int C_RegAddr_n_DevConfig_CVRange = 464;
        public const int C_RegAddr_n_DevConfig_CCRange = 465;

        public const int C_RegAddr_n_DevConfig_DYRmt = 468;  // 1 =支持远程和本地切换

        public const int C_RegAddr_n_DevReset = 6;
        /// <summary>
        /// Read-only limit registers from 751 upward. By name, each quantity has a maximum followed
        /// by a minimum, for example 751 and 752 for voltage and 753 and 754 for current.
        /// </summary>
        public const int C_RegAddr_f_VMax = 751;        //R
        public const int C_RegAddr_f_VMin = 752;        //R
        public const int C_RegAddr_f_AMax = 753;        //R
        public const int C_RegAddr_f_AMin = 754;        //R
        public const int C_RegAddr_f_PMax = 755;        //R
        public const int C_RegAddr_f_PMin = 756;        //R
        public const int C_RegAddr_f_RMax = 757;        //R
        public const int C_RegAddr_f_RMin = 758;        //R

        public const int C_RegAddr_f_RatedV = 759;      //R
        public const int C_RegAddr_f_RatedA = 760;      //R
        public const int C_RegAddr_f_RatedP = 761;      //R
        public const int C_RegAddr_f_TemptMax = 762;        //R

        public const int C_RegAddr_f_ASlewMax = 775;        //R
        public const int C_RegAddr_f_ASlewMin = 776;        //R

        public const int C_RegAddr_n_AutoAdjust = 799;        //R

        /*==========MFUNION 1-13 =========*/
        //--模式	协议	结构体
        public const int C_RegAddr_n_CCRange = 10;               //RW

        /// <summary>
        /// The CC, CP and CR groups share one layout. The range register sits at a multiple of ten,
        /// the H setpoint at +1 with its slews at +3 and +4, and the L setpoint at +5 with its
        /// slews at +6 and +7. For example, CC uses range 10, CCH 11, CCL 15 and CCL slews 16 and
        /// 17. CV at 20 places its H and L values the same way and has sleep registers at 28 and
        /// 29.
        /// </summary>
        public const int C_RegAddr_f_CCHValue = 11;             //FC145
        public const int C_RegAddr_f_CCHRateUp = 13;
        public const int C_RegAddr_f_CCHRateDn = 14;

        public const int C_RegAddr_f_CCLValue = 15;             //FC145
        public const int C_RegAddr_f_CCLRateUp = 16;
        public const int C_RegAddr_f_CCLRateDn = 17;

        public const int C_RegAddr_n_CVRange = 20;
        public const int C_RegAddr_f_CVHValue = 21;             //FC147
        public const int C_RegAddr_f_CVLValue = 25;             //FC147
        public const int C_RegAddr_n_CVH_CVSleep = 28;       //n_Sleep延长启动   // Active High 开启或关闭
        public const int C_RegAddr_n_CVL_CVSleep = 29;       //n_常' 00=关;

        public const int C_RegAddr_n_CPRange = 30;              //FC400
        public const int C_RegAddr_f_CPHValue = 31;             //FC400
        public const int C_RegAddr_f_CPHRateUp = 33;
        public const int C_RegAddr_f_CPHRateDn = 34;

        public const int C_RegAddr_f_CPLValue = 35;             //FC400
        public const int C_RegAddr_f_CPLRateUp = 36;
        public const int C_RegAddr_f_CPLRateDn = 37;

        public const int C_RegAddr_n_CRRange = 40;              //FC150
        public const int C_RegAddr_f_CRHValue = 41;             //FC150
        public const int C_RegAddr_f_CRHRateUp = 43;
        public const int C_RegAddr_f_CRHRateDn = 44;

        public const int C_RegAddr_f_CRLValue = 45;             //FC150
        public const int C_RegAddr_f_CRLRateUp = 46;
        public const int C_RegAddr_f_CRLRateDn = 47;

        //========CCD START
        public const int C_RegAddr_n_CCDRange = 110;
        /// <summary>
        /// Each dynamic mode has an H block at 110, 120, 130 or 140 laid out as range +0, run mode
        /// +1, SetLa +3, SetLb +4, Ta +5, Tb +6 and slews +8 and +9. It also has a block marked 单次
        /// at 70, 80, 90 or 100 holding SetLa, SetLb, two slews and DW1 and DW2 at +0 to +5.
        /// </summary>
        public const int C_RegAddr_n_CCDRunMode = 111;
        public const int C_RegAddr_f_CCDH_SetLa = 113;            //起始电流
        public const int C_RegAddr_f_CCDH_SetLb = 114;            //结束电流

        /// <summary>
        /// Ta and Tb exist once per dynamic mode, inside the H block. The time-unit registers DW1
        /// and DW2 are in the 单次 block at offsets 4 and 5.
        /// </summary>
        public const int C_RegAddr_f_CCD_Ta = 115;             //T1   ??时间单位默认：ms或us取决于时间单位标志
        public const int C_RegAddr_f_CCD_Tb = 116;             //T2


        public const int C_RegAddr_f_CCDH_RateUp = 118;
        public const int C_RegAddr_f_CCDH_RateDn = 119;
        //单次
        public const int C_RegAddr_f_CCDL_SetLa = 70;            //起始电流
        public const int C_RegAddr_f_CCDL_SetLb = 71;            //结束电流
        public const int C_RegAddr_f_CCDL_RateUp = 72;
        public const int C_RegAddr_f_CCDL_RateDn = 73;

        public const int C_RegAddr_n_CCDT_DW1 = 74;
        public const int C_RegAddr_n_CCDT_DW2 = 75;
        //====CCD end

        public const int C_RegAddr_n_CVDRange = 120;
        /// <summary>
        /// CVD repeats the CCD offsets from 120; its 单次 block starts at 80.
        /// </summary>
        public const int C_RegAddr_n_CVDRunMode = 121;
        public const int C_RegAddr_f_CVDH_SetLa = 123;
        public const int C_RegAddr_f_CVDH_SetLb = 124;

        public const int C_RegAddr_f_CVD_Ta = 125;
        public const int C_RegAddr_f_CVD_Tb = 126;

        public const int C_RegAddr_f_CVDH_RateUp = 128;
        public const int C_RegAddr_f_CVDH_RateDn = 129;

        //单次
        public const int C_RegAddr_f_CVDL_SetLa = 80;
        public const int C_RegAddr_f_CVDL_SetLb = 81;
        public const int C_RegAddr_f_CVDL_RateUp = 82;
        public const int C_RegAddr_f_CVDL_RateDn = 83;

        public const int C_RegAddr_n_CVDT_DW1 = 84;
        public const int C_RegAddr_n_CVDT_DW2 = 85;

        /// <summary>
        /// Only CVD adds sleep registers after its 单次 block, at 86 and 87. The other dynamic modes
        /// stop at offset 5.
        /// </summary>
        public const int C_RegAddr_n_CVDH_CVSleep = 86;
        public const int C_RegAddr_n_CVDL_CVSleep = 87;

        /// <summary>
        /// CPD repeats the same offsets from 130, with its 单次 block at 90.
        /// </summary>
        public const int C_RegAddr_n_CPDRange = 130;
        public const int C_RegAddr_n_CPDRunMode = 131;
        public const int C_RegAddr_f_CPDH_SetLa = 133;
        public const int C_RegAddr_f_CPDH_SetLb = 134;

        public const int C_RegAddr_f_CPD_Ta = 135;
        public const int C_RegAddr_f_CPD_Tb = 136; 

        public const int C_RegAddr_f_CPDH_RateUp = 138;
        public const int C_RegAddr_f_CPDH_RateDn = 139;

        //单次
        public const int C_RegAddr_f_CPDL_SetLa = 90;
        public const int C_RegAddr_f_CPDL_SetLb = 91;
        public const int C_RegAddr_f_CPDL_RateUp = 92;
        public const int C_RegAddr_f_CPDL_RateDn = 93;

        public const int C_RegAddr_n_CPDT_DW1 = 94;
        public const int C_RegAddr_n_CPDT_DW2 = 95;
        /// <summary>
        /// CRD repeats the same offsets from 140, with its 单次 block at 100.
        /// </summary>
        public const int C_RegAddr_n_CRDRange = 140;
        public const int C_RegAddr_n_CRDRunMode = 141;
        public const int C_RegAddr_f_CRDH_SetLa = 143;
        public const int C_RegAddr_f_CRDH_SetLb = 144;

        public const int C_RegAddr_f_CRD_Ta = 145;
        public const int C_RegAddr_f_CRD_Tb = 146;

        public const int C_RegAddr_f_CRDH_RateUp = 148;
        public const int C_RegAddr_f_CRDH_RateDn = 149;

        //单次
        public const int C_RegAddr_f_CRDL_SetLa = 100;
        public const int C_RegAddr_f_CRDL_SetLb = 101;
        public const int C_RegAddr_f_CRDL_RateUp = 102;
        public const int C_RegAddr_f_CRDL_RateDn = 103;

        public const int C_RegAddr_n_CRDT_DW1 = 104;
        public const int C_RegAddr_n_CRDT_DW2 = 105;

        //MFunction 100
        public const int C_RegAddr_f_OCP_StartDL = 820;
        /// <summary>
        /// The OCP test (function code 100) uses 820 onward: inputs at 820 to 824, a result at 827
        /// and a finished flag at 830.
        /// </summary>
        public const int C_RegAddr_f_OCP_StepDL = 821;
        public const int C_RegAddr_f_OCP_StepTime = 822;

        public const int C_RegAddr_f_OCP_JZDY = 823;
        public const int C_RegAddr_f_OCP_JZDL = 824;

        public const int C_RegAddr_f_OCP_Ret3 = 827;
        public const int C_RegAddr_n_OCP_Finshed = 830;
        //StartDL1 StepDL2 StepT3
        public const int C_RegAddr_f_OPP_StartDL = 860;
        /// <summary>
        /// The OPP test (function code 102) repeats the first five OCP offsets from 860, with a
        /// result at 865 and its finished flag at 870.
        /// </summary>
        public const int C_RegAddr_f_OPP_StepDL = 861;
        public const int C_RegAddr_f_OPP_StepTime = 862;

        public const int C_RegAddr_f_OPP_JZDY = 863;
        public const int C_RegAddr_f_OPP_JZDL = 864;
        
        public const int C_RegAddr_f_OPP_Ret1 = 865;


         public const int C_RegAddr_n_OPP_Finshed = 870;
        /// <summary>
        /// The load-effect test (code 103) occupies 900 to 908. Its range register comes last at
        /// 908, after the finished flag at 907.
        /// </summary>
        public const int C_RegAddr_n_LE_Range = 908;
        public const int C_RegAddr_f_LE_IMIN = 900;
        public const int C_RegAddr_f_LE_IMAX = 901;
        public const int C_RegAddr_f_LE_INormal = 902;
        public const int C_RegAddr_f_LE_IDelay = 903;
        public const int C_RegAddr_f_LE_Ret1 = 904;
        public const int C_RegAddr_f_LE_Ret2 = 905;
        public const int C_RegAddr_f_LE_Ret3 = 906;
        public const int C_RegAddr_n_LE_Finshed = 907;
        //MF104
        public const int C_RegAddr_f_ShortTime = 880;

        //MF105            
        public const int C_RegAddr_n_DynS_Range = 933;
        /// <summary>
        /// The sweep test (code 105) occupies 920 to 933. The range register is at the end (933),
        /// and the finished flag at 931 sits between Ret2 and Ret3.
        /// </summary>
        public const int C_RegAddr_f_DynS_SetAMin = 920;
        public const int C_RegAddr_f_DynS_SetAMax = 921;
        public const int C_RegAddr_f_DynS_FStart = 922;
        public const int C_RegAddr_f_DynS_FEnd = 923;
        public const int C_RegAddr_f_DynS_FStep = 924;
        public const int C_RegAddr_f_DynS_Dwell = 925;
        public const int C_RegAddr_f_DynS_Duty = 926;
        public const int C_RegAddr_f_DynS_UPSlew = 927;
        public const int C_RegAddr_f_DynS_DNSlew = 928;

        public const int C_RegAddr_f_DynS_Ret1 = 929;
        public const int C_RegAddr_f_DynS_Ret2 = 930;
        public const int C_RegAddr_n_DynS_Finshed = 931;
        public const int C_RegAddr_f_DynS_Ret3 = 932;
        //MF106
        public const int C_RegAddr_n_TT_Mode = 940;
        /// <summary>
        /// The time test (code 106) has a mode and set value, then two trigger definitions of three
        /// registers each (type, edge, value) starting at 942 and 945. The finished flag is at 948
        /// and the result at 949.
        /// </summary>
        public const int C_RegAddr_f_TT_SetValue = 941;

        public const int C_RegAddr_n_TT_TRIType1 = 942;
        public const int C_RegAddr_n_TT_Edge1 = 943;
        public const int C_RegAddr_f_TT_TRIValue1 = 944;

        public const int C_RegAddr_n_TT_TRIType2 = 945;
        public const int C_RegAddr_n_TT_Edge2 = 946;
        public const int C_RegAddr_f_TT_TRIValue2 = 947;

        public const int C_RegAddr_n_TT_Finshed = 948;
        public const int C_RegAddr_f_TT_Ret1 = 949;
        //MF107
        public const int C_RegAddr_f_OVP_0 = 960;
        /// <summary>
        /// The OVP test (code 107) uses the contiguous block 960 to 964.
        /// </summary>
        public const int C_RegAddr_n_OVP_Finshed = 961;
        public const int C_RegAddr_f_OVP_Ret1 = 962;
        public const int C_RegAddr_f_OVP_Ret2 = 963;
        public const int C_RegAddr_f_OVP_OnOff = 964;
        //MF108
        public const int C_RegAddr_n_Von_Mode = 800;
        /// <summary>
        /// The VonVoff function (code 108) uses 800 to 805, next to the OCP block at 820.
        /// </summary>
        public const int C_RegAddr_f_Von_Von = 801;
        public const int C_RegAddr_f_Von_VOff = 802;
        public const int C_RegAddr_f_Von_DelayTime = 804;
        public const int C_RegAddr_f_Von_SetA = 805;


        //========CVCC
        public const int C_RegAddr_f_CVCCValueH = 340;   //float , unit:V
        /// <summary>
        /// CVCC, CRCC, CPCC and CVCR start at 340, 350, 360 and 370 with one layout. That layout is
        /// H value, L value, range, four slopes and a switch limit at +7. CVCC and CVCR also have
        /// two sleep registers at +8 and +9.
        /// </summary>
        public const int C_RegAddr_f_CVCCValueL = 341;   //float , unit:V
        public const int C_RegAddr_n_CVCCRange = 342;   //int =0-1
        public const int C_RegAddr_f_CVCCSlopeH1 = 343;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CVCCSlopeH2 = 344;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CVCCSlopeL1 = 345;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CVCCSlopeL2 = 346;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CVCCLimitI = 347;  //触发切换的电流阀值   uint:A
        public const int C_RegAddr_n_CVCCHSleep = 348;
        public const int C_RegAddr_n_CVCCLSleep = 349; //CV关断
        //========CRCC   
        public const int C_RegAddr_f_CRCCValueH = 350;  //float , unit:ohm
        /// <summary>
        /// Same offsets as CVCC, from 350, without the sleep registers.
        /// </summary>
        public const int C_RegAddr_f_CRCCValueL = 351;  //float , unit:ohm
        public const int C_RegAddr_n_CRCCRange = 352;  //int =0-1
        public const int C_RegAddr_f_CRCCSlopeH1 = 353;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CRCCSlopeH2 = 354;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CRCCSlopeL1 = 355;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CRCCSlopeL2 = 356;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CRCCLimitI = 357;  //触发切换的电流阀值   uint:A
        //========CPCC
        public const int C_RegAddr_f_CPCCValueH = 360;   //float , unit:w
        public const int C_RegAddr_f_CPCCValueL = 361;   //float , unit:w
        public const int C_RegAddr_n_CPCCRange = 362;   //int =0-1
        public const int C_RegAddr_f_CPCCSlopeH1 = 363;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CPCCSlopeH2 = 364;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CPCCSlopeL1 = 365;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CPCCSlopeL2 = 366;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CPCCLimitI = 367;  //触发切换的电流阀值   uint:A
        //CVCR
        public const int C_RegAddr_f_CVCRValueH = 370;  //float , unit:ohm
        /// <summary>
        /// CVCR names its +7 register LimitR rather than LimitI; the offsets match CVCC.
        /// </summary>
        public const int C_RegAddr_f_CVCRValueL = 371;  //float , unit:ohm
        public const int C_RegAddr_n_CVCRRange = 372;  //int =0-1
        public const int C_RegAddr_f_CVCRSlopeH1 = 373;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CVCRSlopeH2 = 374;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CVCRSlopeL1 = 375;  //uint:A/us      电流变化率
        public const int C_RegAddr_f_CVCRSlopeL2 = 376;  //uint:A/us      恢复电流变化率
        public const int C_RegAddr_f_CVCRLimitR = 377;  //触发切换的电流阀值   uint:A
        public const int C_RegAddr_n_CVCRHSleep = 378;
        public const int C_RegAddr_n_CVCRLSleep = 379;
        //========= LED =========
        public const int C_RegAddr_f_LED_SetV = 980;
        /// <summary>
        /// LED mode (code 13) setpoints at 980 to 982.
        /// </summary>
        public const int C_RegAddr_f_LED_SetA = 981;
        public const int C_RegAddr_f_LED_SetR = 982;
        //==============FD
        public const int C_RegAddr_f_FD_SetA = 161;
        /// <summary>
        /// Discharge group 161 to 170. EndWh at 169 sits between Ret2 at 168 and Ret3 at 170, so
        /// these addresses are not ordered by name.
        /// </summary>
        public const int C_RegAddr_f_FD_EndTime = 163;
        public const int C_RegAddr_f_FD_EndV = 164;
        public const int C_RegAddr_f_FD_EndCap = 165;
        public const int C_RegAddr_f_FD_EndWh = 169;
        public const int C_RegAddr_f_FD_ZT = 166;
        public const int C_RegAddr_f_FD_Ret1 = 167;
        public const int C_RegAddr_f_FD_Ret2 = 168;
        public const int C_RegAddr_f_FD_Ret3 = 170;
        /*========= SZ =========*/
        public const int C_RegAddr_f_SZ_Set1 = 990;
        /// <summary>
        /// SZ function (code 110) setpoints at 990 to 993.
        /// </summary>
        public const int C_RegAddr_f_SZ_Set2 = 991;
        public const int C_RegAddr_f_SZ_Set3 = 992;
        public const int C_RegAddr_f_SZ_Set4 = 993;

        //========chanle function const==========
        public const int C_MFunc_Close = 0;
        /// <summary>
        /// The codes run from 1 to 13, 100 to 110 and 129 to 130, with no 101. DevFuncToInt and
        /// IntToDevFunc translate them to and from TDevModeFunc.
        /// </summary>
        public const int C_MFunc_CC = 1;
        public const int C_MFunc_CV = 2;
        public const int C_MFunc_CP = 3;
        public const int C_MFunc_CR = 4;
        public const int C_MFunc_CCD = 5;
        public const int C_MFunc_CVD = 6;
        public const int C_MFunc_CPD = 7;
        public const int C_MFunc_CRD = 8;

        public const int C_MFunc_CVCC = 9;
        public const int C_MFunc_CRCC = 10;
        public const int C_MFunc_CPCC = 11;
        public const int C_MFunc_CVCR = 12;
        public const int C_MFunc_LED = 13;

        public const int C_MFunc_OCP = 100;
        public const int C_MFunc_OPP = 102;
        public const int C_MFunc_LoadTest = 103;
        public const int C_MFunc_ShortTest = 104;
        public const int C_MFunc_SWEEP = 105;
        public const int C_MFunc_TimeTest = 106;
        public const int C_MFunc_OVP = 107;
        public const int C_MFunc_VonVoff = 108;
        public const int C_MFunc_Discharge = 109;
        public const int C_MFunc_SZ = 110;

        /// <summary>
        /// NAPIConst_SEQ notes this same code, 129, beside its own registers at 202 to 259.
        /// </summary>
        public const int C_MFunc_SEQ = 129;
        public const int C_MFunc_List = 130;

        //CZT功能限制
        public const int CZT_BIT_OV = 1;   //OV故障
        /// <summary>
        /// Each mask is a single bit, 0 through 8, with the same values as TDevChlStates.OV through
        /// OPP. For example, a state of 0x41 tests positive for both CZT_BIT_OV and CZT_BIT_OVP.
        /// </summary>
        public const int CZT_BIT_OC = 1 << 1; //OC故障
        public const int CZT_BIT_OP = 1 << 2; //OP故障
        public const int CZT_BIT_OT = 1 << 3; //OT故障
        public const int CZT_BIT_RV = 1 << 4; //反接报警
        public const int CZT_BIT_RC = 1 << 5; //反流报警

        public const int CZT_BIT_OVP = 1 << 6; //触发OVP
        public const int CZT_BIT_OCP = 1 << 7; //触发OCP
        public const int CZT_BIT_OPP = 1 << 8; //触发OPP

        /// <summary>
        /// These bound the block that CapDataVpp reads. The registers at 316 and 317 in between are
        /// the two capacity range registers.
        /// </summary>
        public const int C_RegAddr_f_Cap313 = 313;
        public const int C_RegAddr_f_Cap314 = 314; //readrea
        public const int C_RegAddr_f_Cap315 = 315; //readrea
        public const int C_RegAddr_f_Cap318 = 318; //readrea
        public const int C_RegAddr_f_Cap319 = 319; //readrea
        public const int C_RegAddr_f_Cap320 = 320; //readrea

        /// <summary>
        /// Any value without a case, including TDevModeFunc.None, keeps the initial C_MFunc_CC and
        /// so becomes indistinguishable from CC. For example, DynScan gives C_MFunc_SWEEP, which is
        /// 105.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            int TagFunc = C_MFunc_CC;
            switch (AValue)
            {
                case TDevModeFunc.CC:
                    TagFunc = C_MFunc_CC;
                    break;
                case TDevModeFunc.CV:
                    TagFunc = C_MFunc_CV;
                    break;
                case TDevModeFunc.CP:
                    TagFunc = C_MFunc_CP;
                    break;
                case TDevModeFunc.CR:
                    TagFunc = C_MFunc_CR;
                    break;
                case TDevModeFunc.CCD:
                    TagFunc = C_MFunc_CCD;
                    break;
                case TDevModeFunc.CVD:
                    TagFunc = C_MFunc_CVD;
                    break;
                case TDevModeFunc.CPD:
                    TagFunc = C_MFunc_CPD;
                    break;
                case TDevModeFunc.CRD:
                    TagFunc = C_MFunc_CRD;
                    break;
                case TDevModeFunc.shortTest:
                    TagFunc = C_MFunc_ShortTest;
                    break;
                case TDevModeFunc.Discharge:
                    TagFunc = C_MFunc_Discharge;
                    break;
                case TDevModeFunc.SEQ:
                    TagFunc = C_MFunc_SEQ;
                    break;
                case TDevModeFunc.Von:
                    TagFunc = C_MFunc_VonVoff;
                    break;
                case TDevModeFunc.OCP:
                    TagFunc = C_MFunc_OCP;
                    break;
                case TDevModeFunc.OPP:
                    TagFunc = C_MFunc_OPP;
                    break;
                case TDevModeFunc.LoadEffect:
                    TagFunc = C_MFunc_LoadTest;
                    break;
                case TDevModeFunc.DynScan:
                    TagFunc = C_MFunc_SWEEP;
                    break;
                case TDevModeFunc.TimeTest:
                    TagFunc = C_MFunc_TimeTest;
                    break;
                case TDevModeFunc.OVP:
                    TagFunc = C_MFunc_OVP;
                    break;
                case TDevModeFunc.CVCC:
                    TagFunc = C_MFunc_CVCC;
                    break;
                case TDevModeFunc.CRCC:
                    TagFunc = C_MFunc_CRCC;
                    break;
                case TDevModeFunc.CPCC:
                    TagFunc = C_MFunc_CPCC;
                    break;
                case TDevModeFunc.CVCR:
                    TagFunc = C_MFunc_CVCR;
                    break;
                case TDevModeFunc.LED:
                    TagFunc = C_MFunc_LED;
                    break;
                case TDevModeFunc.List:
                    TagFunc = C_MFunc_List;
                    break;
                case TDevModeFunc.SZ:
                    TagFunc = C_MFunc_SZ;
                    break;
                default:
                    break;
            }
            return TagFunc;
        }

        /// <summary>
        /// Inverse of DevFuncToInt for every C_MFunc_* constant except C_MFunc_Close. 0 and any
        /// unlisted number, such as 101, return TDevModeFunc.None. DevFuncToInt(IntToDevFunc(105))
        /// is 105, but IntToDevFunc(DevFuncToInt(None)) is CC because of the CC default.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            TDevModeFunc TagFunc = TDevModeFunc.None;
            switch (AValue)
            {
                case C_MFunc_CC:
                    TagFunc = TDevModeFunc.CC;
                    break;
                case C_MFunc_CV:
                    TagFunc = TDevModeFunc.CV;
                    break;
                case C_MFunc_CP:
                    TagFunc = TDevModeFunc.CP;
                    break;
                case C_MFunc_CR:
                    TagFunc = TDevModeFunc.CR;
                    break;
                case C_MFunc_CCD:
                    TagFunc = TDevModeFunc.CCD;
                    break;
                case C_MFunc_CVD:
                    TagFunc = TDevModeFunc.CVD;
                    break;
                case C_MFunc_CPD:
                    TagFunc = TDevModeFunc.CPD;
                    break;
                case C_MFunc_CRD:
                    TagFunc = TDevModeFunc.CRD;
                    break;
                case C_MFunc_ShortTest:
                    TagFunc = TDevModeFunc.shortTest;
                    break;
                case C_MFunc_Discharge:
                    TagFunc = TDevModeFunc.Discharge;
                    break;
                case C_MFunc_SEQ:
                    TagFunc = TDevModeFunc.SEQ;
                    break;
                case C_MFunc_VonVoff:
                    TagFunc = TDevModeFunc.Von;
                    break;
                case C_MFunc_OCP:
                    TagFunc = TDevModeFunc.OCP;
                    break;
                case C_MFunc_OPP:
                    TagFunc = TDevModeFunc.OPP;
                    break;
                case C_MFunc_LoadTest:
                    TagFunc = TDevModeFunc.LoadEffect;
                    break;
                case C_MFunc_SWEEP:
                    TagFunc = TDevModeFunc.DynScan;
                    break;
                case C_MFunc_TimeTest:
                    TagFunc = TDevModeFunc.TimeTest;
                    break;
                case C_MFunc_OVP:
                    TagFunc = TDevModeFunc.OVP;
                    break;
                case C_MFunc_CVCC:
                    TagFunc = TDevModeFunc.CVCC;
                    break;
                case C_MFunc_CRCC:
                    TagFunc = TDevModeFunc.CRCC;
                    break;
                case C_MFunc_CPCC:
                    TagFunc = TDevModeFunc.CPCC;
                    break;
                case C_MFunc_CVCR:
                    TagFunc = TDevModeFunc.CVCR;
                    break;
                case C_MFunc_LED:
                    TagFunc = TDevModeFunc.LED;
                    break;
                case C_MFunc_List:
                    TagFunc = TDevModeFunc.List;
                    break;
                case C_MFunc_SZ:
                    TagFunc = TDevModeFunc.SZ;
                    break;
                default:
                    break;
            }
            return TagFunc;
        }

        /// <summary>
        /// Uses fixed English labels rather than the localized resources used by GetDevPropLongStr.
        /// Unlisted values, including None, return an empty string. List is labelled "CC Sequence",
        /// while SEQ has its own label.
        /// </summary>
        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            string TagStr = "";
            switch (AValue)
            {
                case TDevModeFunc.CC:
                    TagStr = "CC Mode";
                    break;
                case TDevModeFunc.CV:
                    TagStr = "CV Mode";
                    break;
                case TDevModeFunc.CP:
                    TagStr = "CP Mode";
                    break;
                case TDevModeFunc.CR:
                    TagStr = "CR Mode";
                    break;
                case TDevModeFunc.CCD:
                    TagStr = "CCD Mode";
                    break;
                case TDevModeFunc.CVD:
                    TagStr = "CVD Mode";
                    break;
                case TDevModeFunc.CPD:
                    TagStr = "CPD Mode";
                    break;
                case TDevModeFunc.CRD:
                    TagStr = "CRD Mode";
                    break;
                case TDevModeFunc.shortTest:
                    TagStr = "Short Circuit";
                    break;
                case TDevModeFunc.Discharge:
                    TagStr = "Discharge";
                    break;
                case TDevModeFunc.SEQ:
                    TagStr = " Sequence";
                    break;
                case TDevModeFunc.Von:
                    TagStr = "On Load";
                    break;
                case TDevModeFunc.OCP:
                    TagStr = "OCP Test";
                    break;
                case TDevModeFunc.OPP:
                    TagStr = "OPP Test";
                    break;
                case TDevModeFunc.LoadEffect:
                    TagStr = "Load Effect";
                    break;
                case TDevModeFunc.DynScan:
                    TagStr = "Dyna Sweep";
                    break;
                case TDevModeFunc.TimeTest:
                    TagStr = "Time Meas";
                    break;
                case TDevModeFunc.OVP:
                    TagStr = "OVP";
                    break;
                case TDevModeFunc.CVCC:
                    TagStr = "CVCC Mode";
                    break;
                case TDevModeFunc.CRCC:
                    TagStr = "CRCC Mode";
                    break;
                case TDevModeFunc.CPCC:
                    TagStr = "CPCC Mode";
                    break;
                case TDevModeFunc.CVCR:
                    TagStr = "CVCR Mode";
                    break;
                case TDevModeFunc.LED:
                    TagStr = "LED Mode";
                    break;
                case TDevModeFunc.List:
                    TagStr = "CC Sequence";
                    break;
                case TDevModeFunc.SZ:
                    TagStr = "SZ";
                    break;
                default:
                    break;
            }
            return TagStr;
        }


        /// <summary>
        /// Returns the enum's underlying value, H as 0 and L as 1, the same numbering
        /// CalcRangeTow(double, int, bool) switches on.
        /// </summary>
        public static int DevCCRangeToInt(TDevCCRange AValue)
        {
            return (int)AValue;
        }

        /// <summary>
        /// Plain cast with no range check. For example, 2 yields an unnamed TDevCCRange value,
        /// which the TDevCCRange overloads of CalcRangeTow and CalcRangeTow_R handle in their
        /// default branch, like H.
        /// </summary>
        public static TDevCCRange IntToDevCCRange(int AValue)
        {
            return (TDevCCRange)AValue;
        }

        /// <summary>
        /// Looks up localized text in the N61100.LangMRs resources for Prop, OVP and Onther. Any
        /// other value returns an empty string.
        /// </summary>
        public static string GetDevPropLongStr(TDevPropFunc AValue)
        {
            string TagStr = "";
            switch (AValue)
            {
                case TDevPropFunc.Prop:
                    TagStr = N61100.LangMRs.TDevPropFunc_Prop;
                    break;
                case TDevPropFunc.OVP:
                    TagStr = N61100.LangMRs.TDevPropFunc_OVP;
                    break;
                case TDevPropFunc.Onther:
                    TagStr = N61100.LangMRs.TDevPropFunc_Onther;
                    break;
                default:
                    break;
            }
            return TagStr;
        }
    }

    /// <summary>
    /// Port for this instrument. It sets the precision for all four quantities, reads the capacity
    /// blocks and range registers by address from NAPIConst, and turns a full-scale value and a
    /// range into a decimal count.
    /// </summary>
    public class TNTXPort : TTXCSPort
    {
        /// <summary>
        /// Used by ReadRangeTow in place of the register value while debug run mode is on.
        /// </summary>
        private int FMNCCRange;
        private int FMNCVRange;
        private int FMNCRRange;

        /// <summary>
        /// Sets the inherited FUseLockOP flag when the port is created.
        /// </summary>
        public TNTXPort()
        {
            FUseLockOP = true;
        }
        /// <summary>
        /// 对NXI201的特殊处理
        /// </summary>
        public bool IsNXI3201 { get; set; } = false;

        /// <summary>
        /// Sets every precision to 6. These are the totals that CalcPrecisionDW subtracts integer
        /// digits from, so raising one gives more decimals for that quantity in the matching
        /// ReadxxxV2 call.
        /// </summary>
        protected override void LoadConfig()
        {
   
             FPrecisionV = 6;
             FPrecisionA = 6;
             FPrecisionW = 6;
             FPrecisionR = 6;
        }
        #region 读容量
        /// <summary>
        /// 读容量(303-310)
        /// </summary>
        /// <param name="AData"></param>
        /// <param name="AErrMsg"></param>
        /// <returns></returns>
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // Start 303 and length 310 - 303 + 1 = 8 registers. ReadBuffer's return value and
            // error text are passed straight back to the caller.
            int NStart = NAPIConst.C_RegAddr_n_Chn_state; //303
            int NLen = (NAPIConst.C_RegAddr_f_On_time - NAPIConst.C_RegAddr_n_Chn_state) + 1;
            //303-310为容量
            return this.ReadBuffer(NStart, NLen, out AData, out AErrMsg);
        }
        /// <summary>
        /// 读容量RMS(313-320)
        /// </summary>
        /// <param name="AData"></param>
        /// <param name="AErrMsg"></param>
        /// <returns></returns>
        public int CapDataVpp(out byte[] AData, out string AErrMsg)
        {
            // Reads 320 - 313 + 1 = 8 registers. That range includes the capacity range registers
            // at 316 and 317.
            int NStart = NAPIConst.C_RegAddr_f_Cap313;
            int NLen = (NAPIConst.C_RegAddr_f_Cap320 - NAPIConst.C_RegAddr_f_Cap313) + 1;
            return this.ReadBuffer(NStart, NLen, out AData, out AErrMsg);
        }
        #endregion
        //是否使用转换
        public override int ReadVDWxsw()
        {
            // Fixed result that ignores range and readings. ReadVDWxswV2 and its siblings below
            // compute the value from a full-scale number instead.
            return 3;
        }
        
        public override int ReadADWxsw()
        {
            return 5;
        }

        public override int ReadPDWxsw()
        {
            return 3;
        }
        
        public override int ReadRDWxsw()
        {
           return 2;
        }

        //制定量程读精度
        public int ReadVDWxswV2(double AValue, int VRange)
        {
            // Example: full scale 150 on range 1 (L) becomes 15. Its string 15.00 has two integer
            // digits, so the result is 6 - 2 = 4. On range 0 the value stays 150 and the result is
            // 3.
            double NRange = CalcRangeTow(AValue, VRange, IsNXI3201);
            return CalcPrecisionDW(FPrecisionV, NRange);
        }

        public int ReadADWxswV2(double AValue, int ARange)
        {
            // Same path as voltage, using FPrecisionA. With IsNXI3201 set, the L range divides by
            // 20, so 40 becomes 2 and gives 6 - 1 = 5.
            double NRange = CalcRangeTow(AValue, ARange, IsNXI3201);
            return CalcPrecisionDW(FPrecisionA, NRange);
        }

        public int ReadPDWxsw2(double AValue, int ARange)
        {
            // Power is also scaled with CalcRangeTow, so the L range divides, as it does for
            // voltage and current.
            double NRange = CalcRangeTow(AValue, ARange, IsNXI3201);
            return CalcPrecisionDW(FPrecisionW, NRange);
        }

        public int ReadRDWxsw2(double AValue, int ARange)
        {
            // Resistance uses CalcRangeTow_R, which multiplies on the L range. For example, 80 on
            // range 1 becomes 800, giving 6 - 3 = 3. With IsNXI3201 it becomes 1600, giving 6 - 4
            // = 2.
            double NRange = CalcRangeTow_R(AValue, ARange, IsNXI3201);
            return CalcPrecisionDW(FPrecisionR, NRange);
        }

        /// <summary>
        /// Counts the characters before the first '.' in AMaxValue formatted with "f". If that
        /// count does not exceed APrecision, it returns the precision minus the count. Otherwise,
        /// or when no '.' appears at all, the loop runs to the end and the method returns 1.
        /// </summary>
        private int CalcPrecisionDW(double APrecision, double AMaxValue)
        {
            int NPreicionDW = 1;
            int NPreicion;
            try
            {
                // Convert.ToInt32 rounds the double to the nearest integer. NaN or out-of-range
                // values throw, and the catch falls back to 6.
                NPreicion = Convert.ToInt32(APrecision);
            }
            catch
            {
                NPreicion = 6;
            }
            // The "f" format uses the current culture's default number of decimals and its
            // separator. For example, 12.021 becomes 12.02 when that is two digits with a '.'.
            // Only the '.' character ends the count.
            string NStr = AMaxValue.ToString("f");
            //12.021
            //calc 不计算小数点
            int NLen = NStr.Length;//5
            int NJsW = 0;
            for (int N = 0; N < NLen; N++)
            {
                // The first character that is not '.' starts the count. A leading '-' is counted
                // as well, so -12.5 gives a count of 3.
                if ((NJsW == 0) && (NStr[N] != '.'))
                    NJsW++;
                else if (NJsW > 0)
                {
                    if (NStr[N] != '.')
                        NJsW++;
                    else
                    {
                        // The comparison uses the double APrecision, while the subtraction uses
                        // its rounded integer form. For example, 12.02 reaches '.' with a count of
                        // 2 and returns 6 - 2 = 4.
                        if (NJsW <= APrecision)
                            return NPreicion - NJsW;
                    }
                }
            }
            return NPreicionDW;
        }

        /// <summary>
        /// Maps 0 to H and 1 to L. Any other number is treated as H, so the value comes back
        /// unscaled.
        /// </summary>
        public static double CalcRangeTow(double AMaxV, int ARange, bool AIsNXI3201)
        {
            TDevCCRange NTDCRR;
            switch (ARange)
            {
                case 0:
                    NTDCRR = TDevCCRange.H;
                    break;
                case 1:
                    NTDCRR = TDevCCRange.L;
                    break;
                default:
                    NTDCRR = TDevCCRange.H;
                    break;
            }
            return CalcRangeTow(AMaxV, NTDCRR, AIsNXI3201);
        }

        /// <summary>
        /// On L, divides by the factor from GetRangeXS. For example, 60 on L gives 6, or 3 when
        /// AIsNXI3201 is true. H and unnamed values are returned as they are.
        /// </summary>
        public static double CalcRangeTow(double AMaxV, TDevCCRange ARange, bool AIsNXI3201)
        {
            double TagV;
            switch (ARange)
            {
                case TDevCCRange.H:
                    TagV = AMaxV;
                    break;
                case TDevCCRange.L:
                    int DWXS = GetRangeXS(AIsNXI3201);
                    TagV = AMaxV / DWXS;
                    break;
                default:
                    TagV = AMaxV;
                    break;
            }
            return TagV;
        }
        /// <summary>
        /// NXI3201 特殊处理
        /// </summary>
        /// <returns></returns>
        public static int GetRangeXS(bool AIsNXI3201)
        {
            // Factor between the H and L full scales, shared by CalcRangeTow and CalcRangeTow_R:
            // 10 by default and 20 when the NXI3201 flag is set.
            int NXS = 10;
            if (AIsNXI3201) NXS = 20;
            return NXS;
        }

        /// <summary>
        /// Same index mapping as CalcRangeTow(int): 0 is H, 1 is L, and anything else is H.
        /// </summary>
        public static double CalcRangeTow_R(double AMaxV, int ARange, bool AIsNXI3201)
        {
            TDevCCRange NTDCRR;
            switch (ARange)
            {
                case 0:
                    NTDCRR = TDevCCRange.H;
                    break;
                case 1:
                    NTDCRR = TDevCCRange.L;
                    break;
                default:
                    NTDCRR = TDevCCRange.H;
                    break;
            }
            return CalcRangeTow_R(AMaxV, NTDCRR, AIsNXI3201);
        }

        /// <summary>
        /// Scales the opposite way from CalcRangeTow: on L the value is multiplied by the factor,
        /// so 80 becomes 800, or 1600 with AIsNXI3201.
        /// </summary>
        public static double CalcRangeTow_R(double AMaxV, TDevCCRange ARange, bool AIsNXI3201)
        {
            double TagV;
            switch (ARange)
            {
                case TDevCCRange.H:
                    TagV = AMaxV;
                    break;
                case TDevCCRange.L:
                    int DWXS = GetRangeXS(AIsNXI3201);
                    TagV = AMaxV * DWXS;
                    break;
                default:
                    TagV = AMaxV;
                    break;
            }
            return TagV;
        }
        #region 增加 获取容量信息 读取 量程
        /// <summary>
        /// Goes through ReadRangeTow, so a failed read returns 0.
        /// </summary>
        public int ReadCapRangeV()
        {
            return this.ReadRangeTow(NAPIConst.C_RegAddr_n_Capdata_VRangeTwo);
        }



        public int ReadCapRangeA()
        {
            return this.ReadRangeTow(NAPIConst.C_RegAddr_n_Capdata_ARangeTwo);
        }


        /// <summary>
        /// Returns 0 for a non-positive address or when ReadInteger reports failure. Otherwise it
        /// returns the integer read from the register.
        /// </summary>
        private int ReadRangeTow(int ARegAddr)
        {
            int TagV = 0;
            if (ARegAddr <= 0) return TagV;
            int NValue;
            if (!this.ReadInteger(ARegAddr, out NValue)) return TagV;
            // In debug run mode the read must still succeed, but the value read is discarded. The
            // stored FMNCCRange or FMNCVRange is returned for the two capacity range addresses,
            // and 0 for any other address.
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                if (ARegAddr == NAPIConst.C_RegAddr_n_Capdata_ARangeTwo)
                    TagV = this.FMNCCRange;
                else if (ARegAddr == NAPIConst.C_RegAddr_n_Capdata_VRangeTwo)
                    TagV = this.FMNCVRange;
            }
            else TagV = NValue;
            return TagV;
        }

        //量程定义    Vrange =  "--Undefine--, 0-6 V, 0-60 V, 0-150 V" =  0-3
        //         Arange =     "--Undefine--,0-4 A, 0-40 A, 0-120 A, 0-400 A" = 0-4
        //         Prange = "--Undefine--,0-24 W, 0-240 W, 0-720 W, 0-2.4 kW"= 0-3
        //         Rrange = "--Undefine--,0-80 ohms, 200-9.999 kohms"= 0-2
        #endregion
    }
}
