using FenveDor;

namespace N69200.APIInstrument;

/// <summary>
/// 寄存器地址定义
/// </summary>
public static class NAPIConst
{
    public const int C_MAP_BOUND_MAX = 1000;
    public const int C_MAP_BOUND_MIN = 2000;

    //基本量输出
    public const int C_RegAddr_n_State2 = 3;

    //基本量输出
    public const int C_RegAddr_n_State1 = 4;

    //基本量输出
    public const int C_RegAddr_f_CapV = 5;

    //基本量输出
    public const int C_RegAddr_f_CapA = 6;

    //基本量输出
    public const int C_RegAddr_f_CapP = 7;

    //基本量输出
    public const int C_RegAddr_f_CapR = 8;

    //基本量输出
    public const int C_RegAddr_f_CapQ = 9;

    //基本量输出
    public const int C_RegAddr_f_OnTime = 10;

    //基本量输出
    public const int C_RegAddr_f_CapTEMP = 11;

    //基本量输出
    public const int C_RegAddr_n_Event = 12;

    //基本量输出
    public const int C_RegAddr_f_CapAh = 407;

    //基本量输出
    public const int C_RegAddr_f_CapWh = 408;

    //功能选择寄存器
    public const int C_RegAddr_n_Function = 13;

    //输入接通控制,0关闭,1开启
    public const int C_RegAddr_n_Onoff = 14;

    //输出短路设置,0关闭,1开启
    public const int C_RegAddr_n_Short = 19;

    //保护清除,0关闭,1开启
    public const int C_RegAddr_n_ProtectClear = 128;

    //电容量两档量程选择使能寄存器
    public const int C_RegAddr_n_Capdata_VRangeTwo = 184;

    //电容量两档量程选择使能寄存器
    public const int C_RegAddr_n_Capdata_ARangeTwo = 185;

    //电容量两档量程选择使能寄存器
    public const int C_RegAddr_n_Capdata_RRangeTwo = 186;

    //功能参数设置
    public const int C_RegAddr_f_CCHValue = 20;

    //功能参数设置
    public const int C_RegAddr_f_CCLValue = 21;

    //功能参数设置
    public const int C_RegAddr_f_CCMValue = 209;

    //功能参数设置
    public const int C_RegAddr_n_CCRange = 22;

    //功能参数设置
    public const int C_RegAddr_f_CCHSlope1 = 23;

    //功能参数设置
    public const int C_RegAddr_f_CCHSlope2 = 24;

    //功能参数设置
    public const int C_RegAddr_f_CCLSlope1 = 160;

    //功能参数设置
    public const int C_RegAddr_f_CCLSlope2 = 161;

    //功能参数设置
    public const int C_RegAddr_f_CCMSlope1 = 210;

    //功能参数设置
    public const int C_RegAddr_f_CCMSlope2 = 211;

    //功能参数设置
    public const int C_RegAddr_n_CVRange = 27;

    //功能参数设置
    public const int C_RegAddr_f_CVHValue = 25;

    //功能参数设置
    public const int C_RegAddr_f_CVLValue = 26;

    //功能参数设置
    public const int C_RegAddr_f_CVMValue = 212;

    //功能参数设置
    public const int C_RegAddr_n_CVSleep = 28;

    //功能参数设置
    public const int C_RegAddr_n_CVFMode = 29;

    //功能参数设置
    public const int C_RegAddr_f_CVHSlope1 = 30;

    //功能参数设置
    public const int C_RegAddr_f_CVHSlope2 = 31;

    //功能参数设置
    public const int C_RegAddr_f_CVLSlope1 = 162;

    //功能参数设置
    public const int C_RegAddr_f_CVLSlope2 = 163;

    //功能参数设置
    public const int C_RegAddr_f_CVMSlope1 = 213;

    //功能参数设置
    public const int C_RegAddr_f_CVMSlope2 = 214;

    //功能参数设置
    public const int C_RegAddr_n_CVHSleep = 370;

    //功能参数设置
    public const int C_RegAddr_n_CVLSleep = 371;

    //功能参数设置
    public const int C_RegAddr_n_CVMSleep = 372;

    //功能参数设置
    public const int C_RegAddr_n_CRRange = 34;

    //功能参数设置
    public const int C_RegAddr_f_CRHValue = 32;

    //功能参数设置
    public const int C_RegAddr_f_CRLValue = 33;

    //功能参数设置
    public const int C_RegAddr_f_CRMValue = 235;

    //功能参数设置
    public const int C_RegAddr_f_CRHSlope1 = 35;

    //功能参数设置
    public const int C_RegAddr_f_CRHSlope2 = 36;

    //功能参数设置
    public const int C_RegAddr_f_CRLSlope1 = 164;

    //功能参数设置
    public const int C_RegAddr_f_CRLSlope2 = 165;

    //功能参数设置
    public const int C_RegAddr_f_CRMSlope1 = 236;

    //功能参数设置
    public const int C_RegAddr_f_CRMSlope2 = 237;

    //功能参数设置
    public const int C_RegAddr_n_CPRange = 215;

    //功能参数设置
    public const int C_RegAddr_f_CPHValue = 37;

    //功能参数设置
    public const int C_RegAddr_f_CPLValue = 216;

    //功能参数设置
    public const int C_RegAddr_f_CPMValue = 232;

    //功能参数设置
    public const int C_RegAddr_f_CPHSlope1 = 38;

    //功能参数设置
    public const int C_RegAddr_f_CPHSlope2 = 39;

    //功能参数设置
    public const int C_RegAddr_f_CPMSlope1 = 233;

    //功能参数设置
    public const int C_RegAddr_f_CPMSlope2 = 234;

    //功能参数设置
    public const int C_RegAddr_f_CPLSlope1 = 217;

    //功能参数设置
    public const int C_RegAddr_f_CPLSlope2 = 218;

    //基本量设置
    public const int C_RegAddr_n_CCDFS = 135;

    //功能参数设置
    public const int C_RegAddr_n_CCDRange = 40;

    //功能参数设置
    public const int C_RegAddr_f_CCDHValue1 = 41;

    //功能参数设置
    public const int C_RegAddr_f_CCDHValue2 = 42;

    //功能参数设置
    public const int C_RegAddr_f_CCDLValue1 = 43;

    //功能参数设置
    public const int C_RegAddr_f_CCDLValue2 = 44;

    //功能参数设置
    public const int C_RegAddr_f_CCDMValue1 = 219;

    //功能参数设置
    public const int C_RegAddr_f_CCDMValue2 = 220;

    //功能参数设置
    public const int C_RegAddr_f_CCDTime1 = 45;

    //功能参数设置
    public const int C_RegAddr_n_CCDTimeDW1 = 390;

    //功能参数设置
    public const int C_RegAddr_f_CCDTime2 = 46;

    //功能参数设置
    public const int C_RegAddr_n_CCDTimeDW2 = 391;

    //功能参数设置
    public const int C_RegAddr_f_CCDHSlope1 = 47;

    //功能参数设置
    public const int C_RegAddr_f_CCDHSlope2 = 48;

    //功能参数设置
    public const int C_RegAddr_f_CCDLSlope1 = 166;

    //功能参数设置
    public const int C_RegAddr_f_CCDLSlope2 = 167;

    //功能参数设置
    public const int C_RegAddr_f_CCDMSlope1 = 221;

    //功能参数设置
    public const int C_RegAddr_f_CCDMSlope2 = 222;

    //基本量设置
    public const int C_RegAddr_n_CVDFS = 137;

    //功能参数设置
    public const int C_RegAddr_n_CVDRange = 138;

    //功能参数设置
    public const int C_RegAddr_f_CVDHValue1 = 139;

    //功能参数设置
    public const int C_RegAddr_f_CVDHValue2 = 140;

    //功能参数设置
    public const int C_RegAddr_f_CVDLValue1 = 141;

    //功能参数设置
    public const int C_RegAddr_f_CVDLValue2 = 142;

    //功能参数设置
    public const int C_RegAddr_f_CVDMValue1 = 223;

    //功能参数设置
    public const int C_RegAddr_f_CVDMValue2 = 224;

    //功能参数设置
    public const int C_RegAddr_f_CVDTime1 = 143;

    //功能参数设置
    public const int C_RegAddr_n_CVDTimeDW1 = 388;

    //功能参数设置
    public const int C_RegAddr_f_CVDTime2 = 144;

    //功能参数设置
    public const int C_RegAddr_n_CVDTimeDW2 = 389;

    //功能参数设置
    public const int C_RegAddr_f_CVDHSlope1 = 145;

    //功能参数设置
    public const int C_RegAddr_f_CVDHSlope2 = 146;

    //功能参数设置
    public const int C_RegAddr_f_CVDLSlope1 = 168;

    //功能参数设置
    public const int C_RegAddr_f_CVDLSlope2 = 169;

    //功能参数设置
    public const int C_RegAddr_f_CVDMSlope1 = 225;

    //功能参数设置
    public const int C_RegAddr_f_CVDMSlope2 = 226;

    //功能参数设置
    public const int C_RegAddr_n_CVDHSleep = 373;

    //功能参数设置
    public const int C_RegAddr_n_CVDLSleep = 374;

    //功能参数设置
    public const int C_RegAddr_n_CVDMSleep = 375;

    //基本量设置
    public const int C_RegAddr_n_CRDFS = 147;

    //功能参数设置
    public const int C_RegAddr_n_CRDRange = 148;

    //功能参数设置
    public const int C_RegAddr_f_CRDHValue1 = 149;

    //功能参数设置
    public const int C_RegAddr_f_CRDHValue2 = 150;

    //功能参数设置
    public const int C_RegAddr_f_CRDLValue1 = 151;

    //功能参数设置
    public const int C_RegAddr_f_CRDLValue2 = 152;

    //功能参数设置
    public const int C_RegAddr_f_CRDMValue1 = 238;

    //功能参数设置
    public const int C_RegAddr_f_CRDMValue2 = 239;

    //功能参数设置
    public const int C_RegAddr_f_CRDTime1 = 153;

    //功能参数设置
    public const int C_RegAddr_n_CRDTimeDW1 = 392;

    //功能参数设置
    public const int C_RegAddr_f_CRDTime2 = 154;

    //功能参数设置
    public const int C_RegAddr_n_CRDTimeDW2 = 393;

    //功能参数设置
    public const int C_RegAddr_f_CRDHSlope1 = 155;

    //功能参数设置
    public const int C_RegAddr_f_CRDHSlope2 = 156;

    //功能参数设置
    public const int C_RegAddr_f_CRDLSlope1 = 170;

    //功能参数设置
    public const int C_RegAddr_f_CRDLSlope2 = 171;

    //功能参数设置
    public const int C_RegAddr_f_CRDMSlope1 = 240;

    //功能参数设置
    public const int C_RegAddr_f_CRDMSlope2 = 241;

    //基本量设置
    public const int C_RegAddr_n_CPDFS = 349;

    //功能参数设置
    public const int C_RegAddr_n_CPDRange = 350;

    //功能参数设置
    public const int C_RegAddr_f_CPDHValue1 = 351;

    //功能参数设置
    public const int C_RegAddr_f_CPDHValue2 = 352;

    //功能参数设置
    public const int C_RegAddr_f_CPDMValue1 = 353;

    //功能参数设置
    public const int C_RegAddr_f_CPDMValue2 = 354;

    //功能参数设置
    public const int C_RegAddr_f_CPDLValue1 = 355;

    //功能参数设置
    public const int C_RegAddr_f_CPDLValue2 = 356;

    //功能参数设置
    public const int C_RegAddr_f_CPDTime1 = 357;

    //功能参数设置
    public const int C_RegAddr_n_CPDTimeDW1 = 394;

    //功能参数设置
    public const int C_RegAddr_f_CPDTime2 = 358;

    //功能参数设置
    public const int C_RegAddr_n_CPDTimeDW2 = 395;

    //功能参数设置
    public const int C_RegAddr_f_CPDHSlope1 = 359;

    //功能参数设置
    public const int C_RegAddr_f_CPDHSlope2 = 360;

    //功能参数设置
    public const int C_RegAddr_f_CPDMSlope1 = 361;

    //功能参数设置
    public const int C_RegAddr_f_CPDMSlope2 = 362;

    //功能参数设置
    public const int C_RegAddr_f_Sweep_337 = 337;

    //功能参数设置
    public const int C_RegAddr_f_CPDLSlope1 = 363;

    //功能参数设置
    public const int C_RegAddr_f_CPDLSlope2 = 364;

    //sweep param
    public const int C_RegAddr_f_Sweep_338 = 338;

    //sweep param
    public const int C_RegAddr_f_Sweep_339 = 339;

    //sweep param
    public const int C_RegAddr_f_Sweep_340 = 340;

    //sweep param
    public const int C_RegAddr_f_Sweep_341 = 341;

    //sweep param
    public const int C_RegAddr_f_Sweep_342 = 342;

    //sweep param
    public const int C_RegAddr_f_Sweep_343 = 343;

    //sweep param
    public const int C_RegAddr_f_Sweep_344 = 344;

    //sweep param
    public const int C_RegAddr_f_Sweep_345 = 345;

    //sweep param
    public const int C_RegAddr_f_Sweep_Ret1 = 346;

    //sweep state out
    public const int C_RegAddr_n_Sweep_State = 348;

    //功能参数设置
    public const int C_RegAddr_n_VONLock = 50;

    //功能参数设置
    public const int C_RegAddr_f_VON = 49;

    //功能参数设置
    public const int C_RegAddr_f_VOFF = 51;

    //功能参数设置
    public const int C_RegAddr_f_Protect_V = 53;

    //功能参数设置
    public const int C_RegAddr_f_Protect_A = 54;

    //功能参数设置
    public const int C_RegAddr_f_Protect_P = 55;

    //功能参数设置
    public const int C_RegAddr_f_DLXD = 17;

    //功能参数设置
    public const int C_RegAddr_n_InputTime = 52;

    //功能参数设置
    public const int C_RegAddr_f_RKRG = 385;

    //常规功能设置
    public const int C_RegAddr_n_BHYS = 409;

    //常规功能设置
    public const int C_RegAddr_n_DYCSFS = 16;

    //外控程序使能,0关闭,1开启
    public const int C_RegAddr_n_ExtProgram = 18;

    //设备重启 0-1次
    public const int C_RegAddr_n_DevReset = 73;

    /// <summary>
    /// This register and the three after it are named only by their address, and the numeric suffix
    /// equals the value, so C_RegAddr_f_386 is 386 and C_RegAddr_n_187 is 187; renaming one must
    /// not change its value.
    /// </summary>
    public const int C_RegAddr_f_386 = 386;

    public const int C_RegAddr_n_387 = 387;

    public const int C_RegAddr_n_187 = 187;

    public const int C_RegAddr_n_317 = 317;

    //外控功能
    public const int C_RegAddr_n_EXTCtrl = 131;

    //设备掉电后保存,0关闭,1开启
    public const int C_RegAddr_n_LostSave = 157;

    //上电后自动加载配置
    public const int C_RegAddr_n_OnLoad = 158;

    //工作模式
    public const int C_RegAddr_n_WorkMode = 295;

    //主机模式
    public const int C_RegAddr_n_MasterSlave = 230;

    //从机ID
    public const int C_RegAddr_n_MasterSlaveID = 231;

    //内阻ESR量程档位
    public const int C_RegAddr_n_ESR_DLRange = 85;

    //内阻ESR测试电流
    public const int C_RegAddr_f_ESR_DLHValue = 86;

    //内阻ESR测试电流
    public const int C_RegAddr_f_ESR_DLMValue = 261;

    //内阻ESR测试电流
    public const int C_RegAddr_f_ESR_DLLValue = 87;

    //内阻ESR功能选择寄存器
    public const int C_RegAddr_n_ESR_Function = 88;

    //内阻ESR测量范围
    public const int C_RegAddr_n_ESR_Range = 89;

    //内阻ESR上电时间
    public const int C_RegAddr_n_ESR_ONTime = 90;

    //内阻ESR状态查询
    public const int C_RegAddr_n_ESR_State = 83;

    //内阻ESR结果查询寄存器
    public const int C_RegAddr_f_ESR_Result = 84;

    //电池容量测试-放电电流
    public const int C_RegAddr_f_CAP_F_DL = 117;

    //电池容量测试-截止电压
    public const int C_RegAddr_f_CAP_F_JZDY = 118;

    //电池容量剩余时间
    public const int C_RegAddr_f_CAP_F_JZTime = 398;

    //电池容量剩余容量
    public const int C_RegAddr_f_CAP_F_JZCap = 399;

    //电池容量 任意操作的反馈
    public const int C_RegAddr_f_CAP_F_RunTime = 400;

    //电池容量 任意操作的反馈
    public const int C_RegAddr_f_CAP_F_RunCap = 401;

    //电池充电-恒流电流值
    public const int C_RegAddr_f_CAP_C_DL = 119;

    //电池充电-转恒压电压值
    public const int C_RegAddr_f_CAP_C_DY = 120;

    //电池充电-恒压时间值
    public const int C_RegAddr_n_CAP_C_DYTime = 121;

    //电池充电-高档休眠电流下限
    public const int C_RegAddr_n_CAP_C_HSleep = 382;

    //电池充电-中档休眠电流下限
    public const int C_RegAddr_n_CAP_C_MSleep = 383;

    //电池充电-低档休眠电流下限
    public const int C_RegAddr_n_CAP_C_LSleep = 384;

    //OCP-起始电流
    public const int C_RegAddr_f_OCP_QSDL = 122;

    //OCP-终止电流
    public const int C_RegAddr_f_OCP_ZZDL = 123;

    //OCP-变更步进时间
    public const int C_RegAddr_f_OCP_StepTime = 124;

    //OCP-判压电压
    public const int C_RegAddr_f_OCP_JZDY = 125;

    //OCP-判流电流
    public const int C_RegAddr_f_OCP_JZDL = 329;

    //OCP-状态查询
    public const int C_RegAddr_n_OCP_State = 126;

    //OCP-结果查询
    public const int C_RegAddr_f_OCP_Result = 127;

    //OPP-起始功率
    public const int C_RegAddr_f_OPP_QSDL = 330;

    //OPP-终止功率
    public const int C_RegAddr_f_OPP_ZZDL = 331;

    //OPP-变更步进时间
    public const int C_RegAddr_f_OPP_StepTime = 332;

    //OPP-判压电流
    public const int C_RegAddr_f_OPP_JZDY = 334;

    //OPP-判压功率
    public const int C_RegAddr_f_OPP_JZDL = 333;

    //OPP-状态查询
    public const int C_RegAddr_n_OPP_State = 335;

    //OPP-结果查询
    public const int C_RegAddr_f_OPP_Result = 336;

    //功能参数-MPPT
    public const int C_RegAddr_n_MMPT_208 = 208;

    //MPPT-起始电流
    public const int C_RegAddr_f_MMPT_200 = 200;

    //MPPT-结束电流
    public const int C_RegAddr_f_MMPT_201 = 201;

    //MPPT功能查询
    public const int C_RegAddr_n_MMPT_State = 202;

    //MPPT结果-最大功率点的输入电压
    public const int C_RegAddr_f_MMPT_ZHRet1 = 203;

    //MPPT结果-最大功率点的输入电流
    public const int C_RegAddr_f_MMPT_ZHRet2 = 204;

    //MPPT结果-最大功率点的输入功率
    public const int C_RegAddr_f_MMPT_ZHRet3 = 205;

    //MPPT结果-最大功率点对应的电池电压值
    public const int C_RegAddr_f_MMPT_ZHRet4 = 206;

    //MPPT结果-最大功率点对应的电池电流值
    public const int C_RegAddr_f_MMPT_ZHRet5 = 207;

    //CVCC-量程
    public const int C_RegAddr_n_CVCCRange = 265;

    //CVCC-恒定电压值
    public const int C_RegAddr_f_CVCCValueH = 262;

    //CVCC-恒定电压值
    public const int C_RegAddr_f_CVCCValueL = 263;

    //CVCC-恒定电压值
    public const int C_RegAddr_f_CVCCValueM = 264;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeH1 = 266;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeH2 = 267;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeL1 = 268;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeL2 = 269;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeM1 = 270;

    //CVCC-修正系数
    public const int C_RegAddr_f_CVCCSlopeM2 = 271;

    //CVCC-电流限制值
    public const int C_RegAddr_f_CVCCLimitI = 272;

    //CVCC-高量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCCHSleep = 376;

    //CVCC-中量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCCLSleep = 377;

    //CVCC-中量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCCMSleep = 378;

    //CRCC-量程
    public const int C_RegAddr_n_CRCCRange = 276;

    //CRCC-恒定电阻值
    public const int C_RegAddr_f_CRCCValueH = 273;

    //CRCC-恒定电阻值
    public const int C_RegAddr_f_CRCCValueL = 274;

    //CRCC-恒定电阻值
    public const int C_RegAddr_f_CRCCValueM = 275;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeH1 = 277;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeH2 = 278;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeL1 = 279;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeL2 = 280;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeM1 = 281;

    //CRCC-修正系数
    public const int C_RegAddr_f_CRCCSlopeM2 = 282;

    //CRCC-电流限制值
    public const int C_RegAddr_f_CRCCLimitI = 283;

    //CPCC-量程
    public const int C_RegAddr_n_CPCCRange = 287;

    //CPCC-恒定电压值
    public const int C_RegAddr_f_CPCCValueH = 284;

    //CPCC-恒定电压值
    public const int C_RegAddr_f_CPCCValueL = 285;

    //CPCC-恒定电压值
    public const int C_RegAddr_f_CPCCValueM = 286;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeH1 = 288;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeH2 = 289;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeL1 = 290;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeL2 = 291;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeM1 = 292;

    //CPCC-修正系数
    public const int C_RegAddr_f_CPCCSlopeM2 = 293;

    //CPCC-电流限制值
    public const int C_RegAddr_f_CPCCLimitI = 294;

    //CVCR-量程
    public const int C_RegAddr_n_CVCRRange = 321;

    //CVCR-恒定电压值
    public const int C_RegAddr_f_CVCRValueH = 318;

    //CVCR-恒定电压值
    public const int C_RegAddr_f_CVCRValueL = 319;

    //CVCR-恒定电压值
    public const int C_RegAddr_f_CVCRValueM = 320;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeH1 = 322;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeH2 = 323;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeL1 = 324;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeL2 = 325;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeM1 = 326;

    //CVCR-修正系数
    public const int C_RegAddr_f_CVCRSlopeM2 = 327;

    //CVCR-电流限制值
    public const int C_RegAddr_f_CVCRLimitR = 328;

    //CVCR-高量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCRHSleep = 379;

    //CVCR-中量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCRLSleep = 380;

    //CVCR-中量程80mA/低量程8mA
    public const int C_RegAddr_n_CVCRMSleep = 381;

    //CCD WAVE - 量程
    public const int C_RegAddr_n_CCDWAVE_Range = 303;

    //CCD WAVE - 修正系数
    public const int C_RegAddr_n_CCDWAVE_LX = 304;

    //CCD WAVE - 频率
    public const int C_RegAddr_f_CCDWAVE_Freq = 305;

    //CCD WAVE - A1
    public const int C_RegAddr_f_CCDWAVE_A1 = 306;

    //CCD WAVE - 变化周期
    public const int C_RegAddr_f_CCDWAVE_OnTime = 307;

    //CCD WAVE - A2
    public const int C_RegAddr_f_CCDWAVE_A2 = 308;

    //CCD WAVE - 能否运行
    public const int C_RegAddr_n_CCDWAVE_RunZT = 309;

    //故障文件1-100，预留，默认0
    public const int C_RegAddr_n_CCDWAVE_CustomFile = 367;

    //回放文件编号，预留，默认100
    public const int C_RegAddr_n_CCDWAVE_SelectedFile = 369;

    //SmartZone - Cell 1 电池容量，单位Ah
    public const int C_RegAddr_f_SZ_Set1 = 403;

    //SmartZone - Cell 2 电池容量，单位Ah
    public const int C_RegAddr_f_SZ_Set2 = 404;

    //SmartZone - Cell 3 电池容量，单位Ah
    public const int C_RegAddr_f_SZ_Set3 = 405;

    //SmartZone - Cell 4 电池容量，单位Ah
    public const int C_RegAddr_f_SZ_Set4 = 406;

    //Function
    public const int C_MFunc_CC = 0;

    //Function
    public const int C_MFunc_CV = 1;

    //Function
    public const int C_MFunc_CR = 2;

    //Function
    public const int C_MFunc_CP = 3;

    //Function
    public const int C_MFunc_CCD = 4;

    //Function
    public const int C_MFunc_ESR = 5;

    //Function
    public const int C_MFunc_Auto = 6;

    //Function
    public const int C_MFunc_Discharge = 7;

    //Function
    public const int C_MFunc_Charge = 8;

    //Function OCP
    public const int C_MFunc_OCP = 9;

    //Function
    public const int C_MFunc_CVD = 10;

    //Function
    public const int C_MFunc_CRD = 11;

    //Function MPPT
    public const int C_MFunc_MPPT = 12;

    //CVCC模式
    public const int C_MFunc_CVCC = 13;

    //CRCC模式
    public const int C_MFunc_CRCC = 14;

    //CPCC模式
    public const int C_MFunc_CPCC = 15;

    //CVCR模式
    public const int C_MFunc_CVCR = 16;

    //CCD WAVE模式
    public const int C_MFunc_WAVE = 17;

    //MFREQ模式
    public const int C_MFunc_FREQ = 18;

    //OPP
    public const int C_MFunc_OPP = 19;

    /// <summary>
    /// Code 20 comes after OPP's 19, so the function codes run from 0 to 21 with no gap and no
    /// repeat. DevFuncToInt sends TDevModeFunc.CPD to 20 and IntToDevFunc maps 20 back to CPD.
    /// </summary>
    public const int C_MFunc_CPD = 20;

    /// <summary>
    /// 21 is the highest function code, and IntToDevFunc turns any integer above it into CC. A new
    /// mode therefore needs its own constant and a case in both converters and both label methods,
    /// or it silently becomes CC or an empty label.
    /// </summary>
    public const int C_MFunc_SZ = 21;

    //第1位 0量程关闭 1量程启动
    public const int CZT_BIT_INPUT = 1;

    //第2位 0不反接 1反接,需要打开主界面检查
    public const int CZT_BIT_RV = 2;

    //第3位 0输出 1关闭,需要打开主界面检查
    public const int CZT_BIT_SHORT = 4;

    //第4位 0关闭远端,需要打开主界面检查 1开启远程测量
    public const int CZT_BIT_SENSE = 8;

    //第5..8位 模式位 $F0
    public const int CZT_BITS_MODE = 240;

    //第5..7 000 CC High range
    public const int CZT_BITS_MODE_CCH = 0;

    //第5..7 001 CC Low range
    public const int CZT_BITS_MODE_CCL = 1;

    //第5..7 010 CV High range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CVH = 2;

    //第5..7 011 CV Low range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CVL = 3;

    //第5..7 100 CVB High range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CVBH = 4;

    //第5..7 101 CVB Low range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CVBL = 5;

    //第5..7 110 CRH High range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CRH = 6;

    //第5..7 111 CRL Low range ON/OFF SLOPE
    public const int CZT_BITS_MODE_CRL = 7;

    //第5..7 CP
    public const int CZT_BITS_MODE_CP = 8;

    //第8..12位 功能位 $F00
    public const int CZT_BITS_FUNCTION = 3840;

    //第13..17位 保护位 $1F000
    public const int CZT_BITS_PROTECT = 126976;

    //001 OPP
    public const int CZT_BITS_PROTECT_OPP = 1;

    //010 OCP
    public const int CZT_BITS_PROTECT_OCP = 2;

    //011 OVP
    public const int CZT_BITS_PROTECT_OVP = 3;

    //100 OTP
    public const int CZT_BITS_PROTECT_OTP = 4;

    //101 TSF
    public const int CZT_BITS_PROTECT_TSF = 5;

    //110 MISS
    public const int CZT_BITS_PROTECT_MISS = 6;

    //111 MOT
    public const int CZT_BITS_PROTECT_MOT = 7;

    //第21位 驱动外部程序执行(扫描)
    public const int CZT_BIT_EXT_PROG = 1048576;

    //第25位 远程模式
    public const int CZT_BIT_RMT = 16777216;

    //异常状态定义
    public const int CEvent_BIT_RV = 1;

    //异常状态定义
    public const int CEvent_BIT_OP = 2;

    //异常状态定义
    public const int CEvent_BIT_OC = 4;

    //异常状态定义
    public const int CEvent_BIT_OV = 8;

    //异常状态定义
    public const int CEvent_BIT_OCP = 16;

    //异常状态定义
    public const int CEvent_BIT_OVP = 32;

    //异常状态定义
    public const int CEvent_BIT_OPP = 64;

    //异常状态定义
    public const int CEvent_BIT_OT = 128;

    //ESR状态：测试是否完成 1完成
    public const int CESR_BIT_ESR_MEAS_FINISH = 1;

    //ESR状态：测试是否发生错误 1错误
    public const int CESR_BIT_ESR_MEAS_ERROR = 2;

    //AUTO功能，检验状态
    public const int CAuto_BIT_CHECK = 0b11111111;

    //AUTO功能，检验状态，无
    public const int CAuto_BIT_CHECK_NONE = 0;

    //AUTO功能，检验状态，通过
    public const int CAuto_BIT_CHECK_PASS = 1;

    //AUTO功能，检验状态，失败
    public const int CAuto_BIT_CHECK_FAIL = 2;

    //AUTO功能，运行步骤
    public const int CAuto_BIT_AUTOFILE_STEP = 0b1111111100000000;

    //OCP状态，是否完成
    public const int COCP_BIT_FINISH = 1;

    //OCP状态，是否错误
    public const int COCP_BIT_ERROR = 2;

    //MPPT状态，是否完成
    public const int CMPPT_BIT_FINISH = 1;

    //MPPT状态，是否错误
    public const int CMPPT_BIT_ERROR = 2;

    /// <summary>
    /// Turns an enum member into the integer function code by a direct switch lookup, one case per
    /// member. For example TDevModeFunc.Sweep gives C_MFunc_FREQ, which is 18, and TDevModeFunc.SEQ
    /// gives C_MFunc_Auto, which is 6. All 22 handled members map to distinct codes.
    /// </summary>
    public static int DevFuncToInt(TDevModeFunc AValue)
    {
        // Starts at CC's code 0. Every case below overwrites it, and so does the default branch,
        // so this start value only takes effect if a path ever skips the assignment.
        int result = C_MFunc_CC;
        // The case order follows no numeric order, with CVD, CRD and CPD listed right after CCD.
        // Each case is an exact match, so moving cases around leaves every result the same.
        switch (AValue)
        {
            case TDevModeFunc.CC:
                result = C_MFunc_CC;
                break;
            case TDevModeFunc.CV:
                result = C_MFunc_CV;
                break;
            case TDevModeFunc.CR:
                result = C_MFunc_CR;
                break;
            case TDevModeFunc.CP:
                result = C_MFunc_CP;
                break;
            // The modes named with a D suffix use codes that are not consecutive: CCD is 4, CVD
            // 10, CRD 11 and CPD 20. A range test such as code >= 4 && code <= 7 therefore cannot
            // pick them out; each code must be matched on its own.
            case TDevModeFunc.CCD:
                result = C_MFunc_CCD;
                break;
            case TDevModeFunc.CVD:
                result = C_MFunc_CVD;
                break;
            case TDevModeFunc.CRD:
                result = C_MFunc_CRD;
                break;
            case TDevModeFunc.CPD:
                result = C_MFunc_CPD;
                break;
            case TDevModeFunc.ESR:
                result = C_MFunc_ESR;
                break;
            // SEQ has no C_MFunc constant of its own and is sent as the Auto code 6. IntToDevFunc
            // maps 6 back to SEQ, which keeps the pair symmetric.
            case TDevModeFunc.SEQ:
                result = C_MFunc_Auto;
                break;
            case TDevModeFunc.Discharge:
                result = C_MFunc_Discharge;
                break;
            case TDevModeFunc.Charge:
                result = C_MFunc_Charge;
                break;
            // OCP and OPP are ten codes apart, 9 and 19, even though they sit next to each other
            // in this switch.
            case TDevModeFunc.OCP:
                result = C_MFunc_OCP;
                break;
            case TDevModeFunc.OPP:
                result = C_MFunc_OPP;
                break;
            case TDevModeFunc.MPPT:
                result = C_MFunc_MPPT;
                break;
            case TDevModeFunc.CVCC:
                result = C_MFunc_CVCC;
                break;
            case TDevModeFunc.CRCC:
                result = C_MFunc_CRCC;
                break;
            case TDevModeFunc.CPCC:
                result = C_MFunc_CPCC;
                break;
            case TDevModeFunc.CVCR:
                result = C_MFunc_CVCR;
                break;
            // Here the enum name and the constant name differ: CCDWAVE becomes C_MFunc_WAVE (17),
            // and in the next case Sweep becomes C_MFunc_FREQ (18).
            case TDevModeFunc.CCDWAVE:
                result = C_MFunc_WAVE;
                break;
            case TDevModeFunc.Sweep:
                result = C_MFunc_FREQ;
                break;
            // SZ gives 21, the top of the code range.
            case TDevModeFunc.SZ:
                result = C_MFunc_SZ;
                break;
            // Any member that has no case above ends up here with 0, the same number as CC. After
            // conversion it cannot be told apart from CC, and no exception is raised.
            default:
                result = 0;
                break;
        }
        // The returned value always lies in 0 to 21, because every branch assigns one of the
        // C_MFunc constants or 0.
        return result;
    }

    /// <summary>
    /// Reverse of DevFuncToInt: maps a function code held as an int back to its enum member. For
    /// any code from 0 to 21 the result converts back to the same code; for example 9 gives OCP and
    /// DevFuncToInt(OCP) gives 9 again.
    /// </summary>
    public static TDevModeFunc IntToDevFunc(int AValue)
    {
        // This switch has no default branch, so the start value CC is what an unmatched code
        // returns. Codes such as 22, -1 or int.MaxValue all come back as CC with no error, the
        // same fallback DevFuncToInt uses in the other direction.
        TDevModeFunc result = TDevModeFunc.CC;
        // The case labels are the C_MFunc constants, and C# requires them to be compile-time
        // constants with no duplicates. The 22 codes are distinct, so each integer matches at most
        // one case.
        switch (AValue)
        {
            case C_MFunc_CC:
                result = TDevModeFunc.CC;
                break;
            case C_MFunc_CV:
                result = TDevModeFunc.CV;
                break;
            case C_MFunc_CR:
                result = TDevModeFunc.CR;
                break;
            case C_MFunc_CP:
                result = TDevModeFunc.CP;
                break;
            case C_MFunc_CCD:
                result = TDevModeFunc.CCD;
                break;
            // Codes 10 and 11 come right after ESR's 5 in this listing but are numerically far
            // from it; only the value decides which case runs, not the position.
            case C_MFunc_CVD:
                result = TDevModeFunc.CVD;
                break;
            case C_MFunc_CRD:
                result = TDevModeFunc.CRD;
                break;
            // Code 20 gives CPD, the counterpart of the CPD case in DevFuncToInt.
            case C_MFunc_CPD:
                result = TDevModeFunc.CPD;
                break;
            case C_MFunc_ESR:
                result = TDevModeFunc.ESR;
                break;
            // Code 6 gives SEQ, the member that DevFuncToInt sends as C_MFunc_Auto.
            case C_MFunc_Auto:
                result = TDevModeFunc.SEQ;
                break;
            case C_MFunc_Discharge:
                result = TDevModeFunc.Discharge;
                break;
            case C_MFunc_Charge:
                result = TDevModeFunc.Charge;
                break;
            case C_MFunc_OCP:
                result = TDevModeFunc.OCP;
                break;
            // Code 19 gives OPP, not a member whose name contains FREQ or WAVE; those are 18 and
            // 17.
            case C_MFunc_OPP:
                result = TDevModeFunc.OPP;
                break;
            case C_MFunc_MPPT:
                result = TDevModeFunc.MPPT;
                break;
            case C_MFunc_CVCC:
                result = TDevModeFunc.CVCC;
                break;
            case C_MFunc_CRCC:
                result = TDevModeFunc.CRCC;
                break;
            case C_MFunc_CPCC:
                result = TDevModeFunc.CPCC;
                break;
            case C_MFunc_CVCR:
                result = TDevModeFunc.CVCR;
                break;
            case C_MFunc_WAVE:
                result = TDevModeFunc.CCDWAVE;
                break;
            // Code 18 (C_MFunc_FREQ) gives Sweep, and code 17 above (C_MFunc_WAVE) gives CCDWAVE,
            // mirroring the two renamed cases in DevFuncToInt.
            case C_MFunc_FREQ:
                result = TDevModeFunc.Sweep;
                break;
            // Code 21 is the last value that has a case; anything larger goes back as the CC start
            // value.
            case C_MFunc_SZ:
                result = TDevModeFunc.SZ;
                break;
        }
        // The result is always one of the 22 members handled in DevFuncToInt, never an unnamed
        // enum value, because it comes only from the start value or from an explicit case.
        return result;
    }

    /// <summary>
    /// Returns a short fixed label for each member, for example "DCHG" for Discharge and "CHG" for
    /// Charge. These are string literals and do not go through LangMRs, so they are the same
    /// whatever LangMRs returns; GetDevFuncLongStr is the LangMRs counterpart.
    /// </summary>
    public static string GetDevFuncStr(TDevModeFunc AValue)
    {
        // A member without a case returns this empty string. The caller gets no exception, so an
        // unhandled member shows up as a blank label.
        string result = "";
        switch (AValue)
        {
            // Most labels repeat the enum member's name. The exceptions are Discharge, Charge and
            // CCDWAVE, so the label cannot be derived by calling ToString on the member.
            case TDevModeFunc.CC:
                result = "CC";
                break;
            case TDevModeFunc.CV:
                result = "CV";
                break;
            case TDevModeFunc.CR:
                result = "CR";
                break;
            case TDevModeFunc.CP:
                result = "CP";
                break;
            case TDevModeFunc.CCD:
                result = "CCD";
                break;
            case TDevModeFunc.CVD:
                result = "CVD";
                break;
            case TDevModeFunc.CRD:
                result = "CRD";
                break;
            case TDevModeFunc.CPD:
                result = "CPD";
                break;
            case TDevModeFunc.ESR:
                result = "ESR";
                break;
            // SEQ keeps its own name as the label, even though its function code is the Auto
            // constant.
            case TDevModeFunc.SEQ:
                result = "SEQ";
                break;
            case TDevModeFunc.Discharge:
                result = "DCHG";
                break;
            case TDevModeFunc.Charge:
                result = "CHG";
                break;
            case TDevModeFunc.OCP:
                result = "OCP";
                break;
            case TDevModeFunc.OPP:
                result = "OPP";
                break;
            case TDevModeFunc.MPPT:
                result = "MPPT";
                break;
            case TDevModeFunc.CVCC:
                result = "CVCC";
                break;
            case TDevModeFunc.CRCC:
                result = "CRCC";
                break;
            case TDevModeFunc.CPCC:
                result = "CPCC";
                break;
            case TDevModeFunc.CVCR:
                result = "CVCR";
                break;
            // This is the only label that contains a space. Code that splits these labels on
            // whitespace would see two tokens here.
            case TDevModeFunc.CCDWAVE:
                result = "CCD WAVE";
                break;
            case TDevModeFunc.Sweep:
                result = "Sweep";
                break;
            case TDevModeFunc.SZ:
                result = "SZ";
                break;
        }
        // The result is one of 22 distinct labels or the empty string.
        return result;
    }

    /// <summary>
    /// Returns the long name for each member, read from a LangMRs property rather than a literal,
    /// so the text is whatever LangMRs supplies at call time. It covers the same 22 members as
    /// GetDevFuncStr.
    /// </summary>
    public static string GetDevFuncLongStr(TDevModeFunc AValue)
    {
        // Members without a case return this empty string, just as in GetDevFuncStr.
        string result = "";
        switch (AValue)
        {
            case TDevModeFunc.CC:
                result = LangMRs.TDevModeFunc_CC;
                break;
            case TDevModeFunc.CV:
                result = LangMRs.TDevModeFunc_CV;
                break;
            case TDevModeFunc.CR:
                result = LangMRs.TDevModeFunc_CR;
                break;
            case TDevModeFunc.CP:
                result = LangMRs.TDevModeFunc_CP;
                break;
            case TDevModeFunc.CCD:
                result = LangMRs.TDevModeFunc_CCD;
                break;
            case TDevModeFunc.CVD:
                result = LangMRs.TDevModeFunc_CVD;
                break;
            // CPD is listed before CRD here but after it in the other switches. The order does not
            // affect any result, because each case is an exact match.
            case TDevModeFunc.CPD:
                result = LangMRs.TDevModeFunc_CPD;
                break;
            case TDevModeFunc.CRD:
                result = LangMRs.TDevModeFunc_CRD;
                break;
            case TDevModeFunc.ESR:
                result = LangMRs.TDevModeFunc_ESR;
                break;
            case TDevModeFunc.SEQ:
                result = LangMRs.TDevModeFunc_SEQ;
                break;
            case TDevModeFunc.Discharge:
                result = LangMRs.TDevModeFunc_Discharge;
                break;
            case TDevModeFunc.Charge:
                result = LangMRs.TDevModeFunc_Charge;
                break;
            case TDevModeFunc.OCP:
                result = LangMRs.TDevModeFunc_OCP;
                break;
            case TDevModeFunc.OPP:
                result = LangMRs.TDevModeFunc_OPP;
                break;
            case TDevModeFunc.MPPT:
                result = LangMRs.TDevModeFunc_MPPT;
                break;
            case TDevModeFunc.CVCC:
                result = LangMRs.TDevModeFunc_CVCC;
                break;
            case TDevModeFunc.CRCC:
                result = LangMRs.TDevModeFunc_CRCC;
                break;
            case TDevModeFunc.CPCC:
                result = LangMRs.TDevModeFunc_CPCC;
                break;
            case TDevModeFunc.CVCR:
                result = LangMRs.TDevModeFunc_CVCR;
                break;
            // CCDWAVE reads TDevModeFunc_WAVE, the one LangMRs property here whose suffix differs
            // from the enum member name. A search by member name will not find it.
            case TDevModeFunc.CCDWAVE:
                result = LangMRs.TDevModeFunc_WAVE;
                break;
            case TDevModeFunc.Sweep:
                result = LangMRs.TDevModeFunc_Sweep;
                break;
            case TDevModeFunc.SZ:
                result = LangMRs.TDevModeFunc_SZ;
                break;
        }
        // The returned text comes straight from LangMRs with no check, so whatever a property
        // yields is passed on unchanged.
        return result;
    }

    /// <summary>
    /// Same lookup pattern for TDevPropFunc: each of the three handled members maps to a LangMRs
    /// text, and any other value returns the empty start value.
    /// </summary>
    public static string GetDevPropLongStr(TDevPropFunc AValue)
    {
        // This empty string is the result for any TDevPropFunc value that is not one of the three
        // cases.
        string result = "";
        switch (AValue)
        {
            case TDevPropFunc.Prop:
                result = LangMRs.TDevPropFunc_Prop;
                break;
            case TDevPropFunc.VOnOff:
                result = LangMRs.TDevPropFunc_VonOff;
                break;
            case TDevPropFunc.Onther:
                result = LangMRs.TDevPropFunc_Onther;
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns the enum's underlying value unchanged, so the integer produced is whatever number
    /// each TDevCCRange member is declared with. Renumbering or reordering that enum changes the
    /// integer this method gives.
    /// </summary>
    public static int DevCCRangeToInt(TDevCCRange AValue)
    {
        // A cast from an enum to int always succeeds in C# and has no lookup table, unlike
        // DevFuncToInt.
        return (int)AValue;
    }

    /// <summary>
    /// This is a plain cast with no range check. For values that match a declared member it inverts
    /// DevCCRangeToInt.
    /// </summary>
    public static TDevCCRange IntToDevCCRange(int AValue)
    {
        // C# accepts any int in this cast. A number that matches no declared TDevCCRange member
        // becomes an enum value outside the named members instead of failing or falling back the
        // way IntToDevFunc does.
        return (TDevCCRange)AValue;
    }
}
