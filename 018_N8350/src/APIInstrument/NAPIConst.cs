using System;
using System.Collections.Generic;

namespace N8350.APIInstrument
{
    /// <summary>
    /// Register addresses and mode codes shared by the N8350 port and dialogs; names prefixed f
    /// hold FLOAT registers, n integer registers.
    /// </summary>
    static class NAPIConst
    {
        // 文档工作寄存器地址
        public const int C_RegAddr_n_Onoff = 2;
        public const int C_RegAddr_n_Function = 3;
        public const int C_RegAddr_n_CapD_ModeFun = 300; // 模式(CC/CV/CW/CR)
        public const int C_RegAddr_n_Chn_state = 303; // 通道状态
        public const int C_RegAddr_n_Chn_Event = 304; // 结束状态
        public const int C_RegAddr_f_CapUVal = 305; // 实时电压
        public const int C_RegAddr_f_CapIVal = 306; // 实时电流
        public const int C_RegAddr_f_CapRVal = 307; // 实时阻抗
        public const int C_RegAddr_f_CapPVal = 308; // 实定功率
        public const int C_RegAddr_f_CapTVal = 309; // 实时温度
        public const int C_RegAddr_f_PIVal = 312; // 积分值(CAP/Chg/Dchg Ah)
        /// <summary>
        /// Listed out of address order: the capacity block runs 300 to 312, so PIVal at 312 is the
        /// last register of that read.
        /// </summary>
        public const int C_RegAddr_f_On_time = 310; // 时间值 (0.1mS)
        public const int C_RegAddr_f_PVVal = 311; // 积分值 (0.1mW Wh)
        public const int C_RegAddr_f_ProtectP = 150;
        public const int C_RegAddr_f_ProtectV = 151;
        public const int C_RegAddr_f_ProtectI = 152;
        public const int C_RegAddr_f_VMax = 751; // 负载电压最大值
        public const int C_RegAddr_f_VMin = 752; // 负载电压最小值
        public const int C_RegAddr_f_AMax = 753; // 负载电流最大值
        public const int C_RegAddr_f_AMin = 754; // 负载电流最小值
        public const int C_RegAddr_f_PMax = 755; // 负载功率最大值
        public const int C_RegAddr_f_PMin = 756; // 负载功率最小值
        public const int C_RegAddr_f_RMax = 757; // 负载阻抗最大值
        public const int C_RegAddr_f_RMin = 758; // 负载阻抗最小值
        public const int C_RegAddr_f_RatedV = 759;
        public const int C_RegAddr_f_RatedA = 760;
        public const int C_RegAddr_f_RatedP = 761;
        public const int C_RegAddr_n_RateEnabled = 765;

        // *** 寄存器地址。 CC模式
        public const int C_RegAddr_f_CCvalue = 11;      // CC 值:电流值
        public const int C_RegAddr_f_CCRun_time = 12;   // CC 运行时间 Run_time (mSec)
        public const int C_RegAddr_f_CCRateUp = 13;     // CC 上升率 Ris_Slew  (mA/uSec)
        public const int C_RegAddr_f_CCRateDn = 14;     // CC 下降率 Fall_Slew (mA/uSec)

        // *** 寄存器地址。 CV 模式
        public const int C_RegAddr_f_CVvalue = 21;      // CV 值.电压值
        public const int C_RegAddr_f_CVRun_time = 22;   // CV 运行时间  Run_time
        public const int C_RegAddr_f_CVRateUp = 23;     // CV 上升率
        public const int C_RegAddr_f_CVRateDn = 24;

        // *** 寄存器地址。 CP模式
        public const int C_RegAddr_f_CPvalue = 31;      // CP 值.功率值
        public const int C_RegAddr_f_CPRun_time = 32;   // CP 运行时间

        // *** 寄存器地址。 CR模式
        public const int C_RegAddr_f_CRvalue = 41;      // CR 值: 电阻值
        public const int C_RegAddr_f_CRRun_time = 42;   // CR 运行时间

        // *** 寄存器地址。 动态加载 DCV
        public const int C_RegAddr_n_DCRunmode = 111;   // 动载 CC 运行模式	RunMode
        public const int C_RegAddr_n_DCTrigle = 112;    // 动载 CC 触发源	    TrigSource
        public const int C_RegAddr_f_DCLa = 113;        // 动载 CC 阶段A的加载值.
        public const int C_RegAddr_f_DCLb = 114;        // 动载 CC 阶段B的加载值.
        public const int C_RegAddr_f_DCTa = 115;        // 动载 CC 阶段A的时间.
        public const int C_RegAddr_f_DCTb = 116;        // 动载 CC 阶段B的时间.
        public const int C_RegAddr_n_DCRuncount = 117;  // 动载 CC 执行重复的次数.
        public const int C_RegAddr_f_DCRateUp = 118;    // 动载 CC 电流上升率.
        public const int C_RegAddr_f_DCRateDn = 119;    // 动载 CC 电流下降率.

        public const int C_RegAddr_n_DVRunmode = 121;   // 动载 CV 运行模式	RunMode
        public const int C_RegAddr_n_DVTrigle = 122;    // 动载 CV 触发源	    TrigSource
        public const int C_RegAddr_f_DVLa = 123;        // 动载 CV 阶段A的加载值.
        public const int C_RegAddr_f_DVLb = 124;        // 动载 CV 阶段B的加载值.
        public const int C_RegAddr_f_DVTa = 125;        // 动载 CV 阶段A的时间.
        public const int C_RegAddr_f_DVTb = 126;        // 动载 CV 阶段B的时间.
        public const int C_RegAddr_n_DVRuncount = 127;  // 动载 CV 执行重复的次数.
        public const int C_RegAddr_f_DVRateUp = 128;    // 动载 CV 电流上升率.
        public const int C_RegAddr_f_DVRateDn = 129;    // 动载 CV 电流下降率.

        public const int C_RegAddr_n_DPRunmode = 131;   // 动载 CP 运行模式	RunMode
        public const int C_RegAddr_n_DPTrigle = 132;    // 动载 CP 触发源	    TrigSource
        public const int C_RegAddr_f_DPLa = 133;        // 动载 CP 阶段A的加载值.
        public const int C_RegAddr_f_DPLb = 134;        // 动载 CP 阶段B的加载值.
        public const int C_RegAddr_f_DPTa = 135;        // 动载 CP 阶段A的时间.
        public const int C_RegAddr_f_DPTb = 136;        // 动载 CP 阶段B的时间.
        public const int C_RegAddr_n_DPRuncount = 137;  // 动载 CP 执行重复的次数.

        public const int C_RegAddr_n_DRRunmode = 141;    //动载 CR 运行模式	RunMode
        public const int C_RegAddr_n_DRTrigle = 142;     //动载 CR 触发源	    TrigSource
        public const int C_RegAddr_f_DRLa = 143;         //动载 CR 阶段A的加载值.
        public const int C_RegAddr_f_DRLb = 144;         //动载 CR 阶段B的加载值.
        public const int C_RegAddr_f_DRTa = 145;         //动载 CR 阶段A的时间.
        public const int C_RegAddr_f_DRTb = 146;         //动载 CR 阶段B的时间.
        public const int C_RegAddr_n_DRRuncount = 147;   //动载 CR 执行重复的次数.

        /// <summary>
        /// OCP block occupies 820 to 830 contiguously; parameters 0 to 4 are written before the
        /// run, Ret1 to Ret5 read after the finished flag is set.
        /// </summary>
        public const int C_RegAddr_f_OCP_0 = 820;	      //过电流参数开始电流 ( Amps) FLOAT
        public const int C_RegAddr_f_OCP_1 = 821;	      //过电流参数截止电流 ( Amps) FLOAT
        public const int C_RegAddr_f_OCP_2 = 822;	      //过电流参数阶梯电流值 ( Amps) FLOAT
        public const int C_RegAddr_f_OCP_3 = 823;	      //过电流参数阶梯时间 (Sec) FLOAT
        public const int C_RegAddr_f_OCP_4 = 824;	      //过电流参数终止延时 (Sec) FLOAT
        public const int C_RegAddr_f_OCP_Ret1 = 825;    //过电流实际测量值 MEMORY[CH][1]
        public const int C_RegAddr_f_OCP_Ret2 = 826;    //过电流未过流时的使能状态(无操作请设为0) MEMORY[CH][2]
        public const int C_RegAddr_f_OCP_Ret3 = 827;    //过电流未过流时视为合格 MEMORY[CH][3]
        public const int C_RegAddr_f_OCP_Ret4 = 828;    //过电流未过流时的电子负载电压值 MEMORY[CH][4]
        public const int C_RegAddr_f_OCP_Ret5 = 829;
        /// <summary>
        /// Finished flag values: 0 measuring, 1 measured, 2 completion already reported.
        /// </summary>
        public const int C_RegAddr_n_OCP_Finshed = 830; // 过电流完成标志 0-测量未完成/ 1-测量已完成/ 2-已发送OPC

        /// <summary>
        /// OPP block mirrors the OCP layout 40 registers higher, 860 to 870.
        /// </summary>
        public const int C_RegAddr_f_OPP_0 = 860;	     //过功率参数开始功率 ( Watts) FLOAT
        public const int C_RegAddr_f_OPP_1 = 861;	     //过功率参数截止功率 ( Watts) FLOAT
        public const int C_RegAddr_f_OPP_2 = 862;	     //过功率参数阶梯功率值 ( Watts) FLOAT
        public const int C_RegAddr_f_OPP_3 = 863;	     //过功率参数阶梯时间 (Sec) FLOAT
        public const int C_RegAddr_f_OPP_4 = 864;	     //过功率参数终止延时 (Sec) FLOAT
        public const int C_RegAddr_f_OPP_Ret1 = 865;    //过功率实际测量值 MEMORY[CH][1]
        public const int C_RegAddr_f_OPP_Ret2 = 866;    //过功率未过流时的使能状态(无操作请设为0) MEMORY[CH][2]
        public const int C_RegAddr_f_OPP_Ret3 = 867;    //过功率未过流时视为合格 MEMORY[CH][3]
        public const int C_RegAddr_f_OPP_Ret4 = 868;    //过功率未过流时的电子负载电压值 MEMORY[CH][4]
        public const int C_RegAddr_f_OPP_Ret5 = 869;
        public const int C_RegAddr_n_OPP_Finshed = 870; // 过功率测量完成标志

        public const int C_RegAddr_f_LE_0 = 900;        // 负载效应参数输出电流 (0-I[n] Amps) FLOAT
        public const int C_RegAddr_f_LE_1 = 901;        // 负载效应参数开始电压 ( Volts) FLOAT
        public const int C_RegAddr_f_LE_2 = 902;        // 负载效应参数截止电压 ( Volts) FLOAT
        public const int C_RegAddr_f_LE_3 = 903;        // 负载效应参数效应终止延迟 (Sec)
        public const int C_RegAddr_f_LE_Ret1 = 904;     // 负载效应实际负载效应电压
        public const int C_RegAddr_f_LE_Ret2 = 905;     // 负载效应实际过流故障电压
        public const int C_RegAddr_f_LE_Ret3 = 906;     // 负载效应实际负载效应电流
        public const int C_RegAddr_n_LE_Finshed = 907;  // 负载效应测量完成标志
        public const int C_RegAddr_f_ShortTime = 880;   // 短路测量时间

        public const int C_RegAddr_f_DynS_0 = 920;	     //动态扫描参数最大值10 ( Volts) FLOAT
        public const int C_RegAddr_f_DynS_1 = 921;	     //动态扫描参数最小值0.1 ( Volts) FLOAT
        public const int C_RegAddr_f_DynS_2 = 922;       //动态扫描参数模式202
        public const int C_RegAddr_f_DynS_3 = 923;       //动态扫描参数上升最小时间0.0001 (Sec) FLOAT
        public const int C_RegAddr_f_DynS_4 = 924;       //动态扫描参数下降最小时间0.0001 (Sec) FLOAT
        public const int C_RegAddr_f_DynS_5 = 925;       //动态扫描参数采样频率0.01 (S/Sec)FLOAT
        public const int C_RegAddr_f_DynS_6 = 926;       //动态扫描参数设置的周期时间5 (Sec)FLOAT
        public const int C_RegAddr_f_DynS_7 = 927;       //动态扫描参数电压上限7 (Volts)FLOAT
        public const int C_RegAddr_f_DynS_8 = 928;       //动态扫描参数电压下限3 (Volts)FLOAT
        public const int C_RegAddr_f_DynS_Ret1 = 929;    //动态扫描最大电压
        public const int C_RegAddr_f_DynS_Ret2 = 930;    //动态扫描最小电压
        public const int C_RegAddr_n_DynS_Finshed = 931; // 动态扫描完成标志

        public const int C_RegAddr_n_TT_0 = 940;	      // 时间测量参数启动计时标准 1=CV 2=CC
        public const int C_RegAddr_f_TT_1 = 941;	      // 时间测量参数标准值 CC =电流/(A), CV=电压/(V)
        /// <summary>
        /// Comparison code is a decimal pattern: 0 equal, 10 greater, 100 less.
        /// </summary>
        public const int C_RegAddr_n_TT_2 = 942;	      // 时间测量参数计时参数判断符号 0=了等于， 10=大于， 100=小于
        public const int C_RegAddr_n_TT_3 = 943;	      // 时间测量参数档位 0=高档 1=中档 2=低档
        public const int C_RegAddr_f_TT_4 = 944;	      // 时间测量参数合格上限值 (mSec)
        public const int C_RegAddr_n_TT_5 = 945;	      // 时间测量参数判断合格的上限是否有效 0=无效 1=有效
        public const int C_RegAddr_n_TT_6 = 946;	      // 时间测量参数合格下限 (mSec)
        public const int C_RegAddr_f_TT_7 = 947;	      // 时间测量参数判断合格的下限是否有效 0=无效 1=有效
        public const int C_RegAddr_n_TT_Finshed = 948;   // 时间测量完成标志
        public const int C_RegAddr_f_TT_Ret1 = 949;      // 时间测量实际 时间(mSec)

        public const int C_RegAddr_f_OVP_0 = 960;        // 过电压保护值
        public const int C_RegAddr_n_OVP_Finshed = 961;   // 过电压测量完成标志
        public const int C_RegAddr_f_OVP_Ret1 = 962;      // 过电压实际测量值
        public const int C_RegAddr_f_OVP_Ret2 = 963;      // 过电压未过流时的电子负载输入电压值

        /// <summary>
        /// Von parameters sit at 800 to 805, below the OCP block at 820.
        /// </summary>
        public const int C_RegAddr_n_Von_0 = 800;	     //上电测量参数 上电测试电流
        public const int C_RegAddr_f_Von_1 = 801;	     //上电测量参数 上电测试阻抗
        public const int C_RegAddr_f_Von_2 = 802;	     //上电测量参数 上电测试电压值
        public const int C_RegAddr_f_Von_3 = 803;	     //上电测量参数 上电测试中的响应时间
        public const int C_RegAddr_f_Von_4 = 804;	     //上电测量参数 上电测试的响应延迟
        public const int C_RegAddr_f_Von_5 = 805;       //上电测量参数 临时电压高判断值

        public const int C_RegAddr_f_FD_161 = 161;// 起始电流
        public const int C_RegAddr_f_FD_163 = 163;// 截止电流
        public const int C_RegAddr_f_FD_164 = 164;// 需求电压
        public const int C_RegAddr_f_FD_165 = 165;// 响应延时设置
        public const int C_RegAddr_f_FD_167 = 167;// 跃变电压值
        public const int C_RegAddr_f_FD_168 = 168;// 放电终止判定时间设置


        // 工作模式
        public const int C_MFunc_Close = 0;//关
        public const int C_MFunc_CC = 1;
        public const int C_MFunc_CV = 2;
        public const int C_MFunc_CP = 3;
        public const int C_MFunc_CR = 4;
        public const int C_MFunc_CCD = 5;
        public const int C_MFunc_CVD = 6;
        public const int C_MFunc_CPD = 7;
        public const int C_MFunc_CRD = 8;

        /// <summary>
        /// 101 is not assigned; OPP starts at 102.
        /// </summary>
        public const int C_MFunc_OCP = 100; // 过电流测量
        public const int C_MFunc_OPP = 102;
        public const int C_MFunc_LoadEffect = 103;
        public const int C_MFunc_ShortTest = 104; // 短路测试
        public const int C_MFunc_DynScan = 105;   // 动态加载
        public const int C_MFunc_TimeTest = 106;
        public const int C_MFunc_OVP = 107;       // 过电压
        public const int C_MFunc_VonVoff = 108;
        public const int C_MFunc_Discharge = 109; // 放电
        /// <summary>
        /// List mode code 129 differs from the enum value 9, so always convert through DevFuncToInt
        /// and IntToDevFunc.
        /// </summary>
        public const int C_MFunc_SEQ = 129;       // 列表加载

        /// <summary>
        /// 将设方式 转为 整型值
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        static public int DevFuncToInt(TDevModeFunc AValue)
        {
            // Maps enum values to instrument codes; the enum numbering only matches for CC to CRD.
            switch (AValue)
            {
                case TDevModeFunc.CC: return 1;
                case TDevModeFunc.CV: return 2;
                case TDevModeFunc.CP: return 3;
                case TDevModeFunc.CR: return 4;
                case TDevModeFunc.CCD: return 5;
                case TDevModeFunc.CVD: return 6;
                case TDevModeFunc.CPD: return 7;
                case TDevModeFunc.CRD: return 8;

                case TDevModeFunc.shortTest: return C_MFunc_ShortTest;
                case TDevModeFunc.Discharge: return C_MFunc_Discharge;
                case TDevModeFunc.SEQ: return C_MFunc_SEQ;
                case TDevModeFunc.Von: return C_MFunc_VonVoff;
                case TDevModeFunc.OCP: return C_MFunc_OCP;
                case TDevModeFunc.OPP: return C_MFunc_OPP;
                case TDevModeFunc.LoadEffect: return C_MFunc_LoadEffect;
                case TDevModeFunc.DynScan: return C_MFunc_DynScan;
                case TDevModeFunc.TimeTest: return C_MFunc_TimeTest;
                case TDevModeFunc.OVP: return C_MFunc_OVP;
            }

            // None and any unlisted value fall back to 1, so an unmapped mode is sent as CC rather
            // than rejected.
            return 1;
        }
        /// <summary>
        /// 由整型转为方式
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        static public TDevModeFunc IntToDevFunc(int AValue)
        {
            // Inverse of DevFuncToInt; code 101 and any unknown code map to None.
            switch (AValue)
            {
                case 1: return TDevModeFunc.CC;
                case 2: return TDevModeFunc.CV;
                case 3: return TDevModeFunc.CP;
                case 4: return TDevModeFunc.CR;
                case 5: return TDevModeFunc.CCD;
                case 6: return TDevModeFunc.CVD;
                case 7: return TDevModeFunc.CPD;
                case 8: return TDevModeFunc.CRD;

                case C_MFunc_ShortTest: return TDevModeFunc.shortTest;

                case C_MFunc_Discharge: return TDevModeFunc.Discharge;
                case C_MFunc_SEQ: return TDevModeFunc.SEQ;
                case C_MFunc_VonVoff: return TDevModeFunc.Von;
                case C_MFunc_OCP: return TDevModeFunc.OCP;
                case C_MFunc_OPP: return TDevModeFunc.OPP;
                case C_MFunc_LoadEffect: return TDevModeFunc.LoadEffect;
                case C_MFunc_DynScan: return TDevModeFunc.DynScan;
                case C_MFunc_TimeTest: return TDevModeFunc.TimeTest;
                case C_MFunc_OVP: return TDevModeFunc.OVP;
            }

            // Unlike the forward mapping, unknown codes give None rather than CC, so a round trip
            // of None yields CC.
            return TDevModeFunc.None;
        }
        /// <summary>
        /// 获取设备模式的字符串
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        static public String GetDevFuncStr(TDevModeFunc AValue)
        {
            // Display names used by the dialogs; Von shows as "On Load".
            switch (AValue)
            {
                case TDevModeFunc.CC: return "CC";
                case TDevModeFunc.CV: return "CV";
                case TDevModeFunc.CP: return "CP";
                case TDevModeFunc.CR: return "CR";
                case TDevModeFunc.CCD: return "CCD";
                case TDevModeFunc.CVD: return "CVD";
                case TDevModeFunc.CPD: return "CPD";
                case TDevModeFunc.CRD: return "CRD";

                case TDevModeFunc.shortTest: return "Short"; 
                case TDevModeFunc.Discharge: return "Discharge";
                case TDevModeFunc.SEQ: return "SEQ";
                case TDevModeFunc.Von: return "On Load";
                case TDevModeFunc.OCP: return "OCP";
                case TDevModeFunc.OPP: return "OPP";
                case TDevModeFunc.LoadEffect: return "Load Effect";
                case TDevModeFunc.DynScan: return "DynScan"; 
                case TDevModeFunc.TimeTest: return "Time Measure";
                case TDevModeFunc.OVP: return "OVP";

            }

            // None and unknown values give an empty name.
            return "";
        }

        // 0bit: OV / 过压(OVP)      判断依 据: Volt >= [N%Rated_Volt]
        // 1bit: OC / 过流(OCP)	     判断依据: Curr >= [N%Rated_Curr]
        // 2bit: OP / 过载(OPP)	     判断依据: Pwr >= [N%Rated_Pwr]
        // 3bit: OT / 过温保护(OTP)	判断依据: 通道温度过高
        // 4bit: RV / 反向电压(RevVolt)  判断依据: Volt <= [-N%Rated_Volt]
        // 5bit: RC / 反向电流(RevCurr)  判断依据: Curr >= [N%Rated_Curr], Neg_Pol 标志位为 TRUE时.

        public const int C_WORK_BIT_CC = 0x01;
        public const int C_WORK_BIT_CV = 0x02;
        public const int C_WORK_BIT_CP = 0x04;
        public const int C_WORK_BIT_CR = 0x08;
        public const int C_WORK_BIT_SENSE = 0x10;

        /// <summary>
        /// Channel state bits, matching TDevChlStates; the low six follow the bit table above.
        /// </summary>
        public const int CZT_BIT_OV = 0x0001;  // 过压(OVP)
        public const int CZT_BIT_OC = 0x0002; //过流(OCP)
        public const int CZT_BIT_OP = 0x0004;   // 过载(OPP)
        public const int CZT_BIT_OT = 0x0008; //温度过高(OTP)

        public const int CZT_BIT_RevVolt = 0x0010; // 反向电压(RevVolt)
        public const int CZT_BIT_RevCurr = 0x0020; // 反向电流(RevCurr)
        /// <summary>
        /// Bits 6 to 8 have no entry in the bit table above; they line up with the OVP, OCP and OPP
        /// members of TDevChlStates.
        /// </summary>
        public const int CZT_BIT_OVP = 0x0040;
        public const int CZT_BIT_OCP = 0x0080;
        public const int CZT_BIT_OPP = 0x0100;
    }

    /// <summary>
    /// SEQ List 
    /// </summary>
    static class NAPIConst_SEQ
    {
        // *** 地址
        public const int C_RegAddr_n_Auto_totalNum = 200;
        public const int C_RegAddr_n_Auto_FreeSize = 201;
        public const int C_RegAddr_n_Auto_File = 202;
        public const int C_RegAddr_n_Auto_StepNum = 203;
        /// <summary>
        /// A loop count of 0 repeats the sequence without end.
        /// </summary>
        public const int C_RegAddr_n_Auto_Loop = 204;     // 循环次数，0，无限循环
        public const int C_RegAddr_n_Auto_Link = 205;
        public const int C_RegAddr_n_Auto_Step = 207;     // 步骤
        public const int C_RegAddr_n_Auto_Mode = 208;     // 模式
        public const int C_RegAddr_f_Auto_SetValue = 210;
        public const int C_RegAddr_f_Auto_OnTime = 211;
        public const int C_RegAddr_f_Auto_CSlope1 = 212;
        public const int C_RegAddr_f_Auto_CSlope2 = 213;
        public const int C_RegAddr_n_Auto_CheckLBS = 250;
        public const int C_RegAddr_n_Auto_CheckLBS_OP = 251;
        public const int C_RegAddr_f_Auto_CheckL = 252;
        public const int C_RegAddr_f_Auto_CheckH = 253;
        public const int C_RegAddr_n_Auto_Result = 255; // 结果显示
        public const int C_RegAddr_n_Auto_Run = 257;
        public const int C_RegAddr_n_Auto_Save = 258;

        // *** 参数范围
        // 文档有误，参数范围应该是1-4，而不是0- - 3
        public static int SEQFile_Max = 0;
        public static int SEQFile_Min = 0;
        public static int SEQStepNum_Max = 0;
        public static int SEQStepNum_Min = 0;
        public static double SEQStepTime_Max = 0;
        public static double SEQStepTime_Min = 0;
        public static double SEQChekV_Max = 0;
        public static double SEQChekV_Min = 0;
        public static double SEQChekA_Max = 0;
        public static double SEQChekA_Min = 0;
        public static double SEQChekP_Max = 0;
        public static double SEQChekP_Min = 0;

        /// <summary>
        /// Sets file numbers to 1 to 4, steps to 1 to 100 and step time up to 10,000,000; the check
        /// voltage, current and power limits stay 0.
        /// </summary>
        public static void LoadObj()
        {
            SEQFile_Min = 1;
            SEQFile_Max = 4;
            SEQStepNum_Min = 1;
            SEQStepNum_Max = 100;
            SEQStepTime_Min = 0;
            SEQStepTime_Max = 10000000.0;
        }

        /// <summary>
        /// Nothing is allocated by LoadObj, so there is nothing to release.
        /// </summary>
        public static void FreeObj()
        {

        }


    }

}
