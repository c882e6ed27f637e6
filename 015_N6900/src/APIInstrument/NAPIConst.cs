using CPub;
namespace N6900.APIInstrument
{
    public static class NAPIConst
    {
        #region 其它常量，定义所有寄存器地址
        /// <summary>
        /// 寄存器地址，二次量程的最大值
        /// </summary>
        public const int C_MAP_BOUND_MAX = 1000;
        /// <summary>
        /// 寄存器地址，二次量程的最小值
        /// </summary>
        public const int C_MAP_BOUND_MIN = 2000;

        /// <summary>
        /// 模式状态
        /// </summary>
        public const int C_RegAddr_n_State2 = 3;
        /// <summary>
        /// 模式状态
        /// </summary>
        public const int C_RegAddr_n_State1 = 4;
        /// <summary>
        /// 满量程的电压
        /// </summary>
        public const int C_RegAddr_f_CapV = 5;
        /// <summary>
        /// 满量程的电流
        /// </summary>
        public const int C_RegAddr_f_CapA = 6;

        /// <summary>
        /// 满量程的功率
        /// </summary>
        public const int C_RegAddr_f_CapP = 7;
        /// <summary>
        /// 关闭计时器启动后当前累计时间
        /// </summary>
        public const int C_RegAddr_f_CapR = 8;
        /// <summary>
        /// 累积电量
        /// </summary>
        public const int C_RegAddr_f_CapQ = 9;
        /// <summary>
        /// 负载开启后持续的时间
        /// </summary>
        public const int C_RegAddr_n_OnTime = 10;
        /// <summary>
        /// 温度
        /// </summary>
        public const int C_RegAddr_f_CapTEMP = 11;
        /// <summary>
        /// 当前所有异常信息
        /// </summary>
        public const int C_RegAddr_n_Event = 12;
        /// <summary>
        /// 满量程扩展电压
        /// </summary>
        public const int C_RegAddr_n_Capdata_VRangeTwo = 184;
        /// <summary>
        /// 满量程扩展电流
        /// </summary>
        public const int C_RegAddr_n_Capdata_ARangeTwo = 185;
        /// <summary>
        /// 满量程扩展电阻
        /// </summary>
        public const int C_RegAddr_n_Capdata_RRangeTwo = 186;

        /// <summary>
        /// 工作模式设置
        /// </summary>
        public const int C_RegAddr_n_Function = 13;
        /// <summary>
        /// 负载开启与关闭
        /// </summary>
        public const int C_RegAddr_n_Onoff = 14;

        /// <summary>
        /// 短路开启与关闭
        /// </summary>
        public const int C_RegAddr_n_Short = 19;
        /// <summary>
        /// 异常清除
        /// </summary>
        public const int C_RegAddr_n_ProtectClear = 128;

        /// <summary>
        /// 触发
        /// </summary>
        public const int C_RegAddr_n_Trigger = 136;

        /// <summary>
        /// 恒流高量程电流设置值
        /// </summary>
        public const int C_RegAddr_f_CCHValue = 20;
        /// <summary>
        /// 恒流低量程电流设置值
        /// </summary>
        public const int C_RegAddr_f_CCLValue = 21;
        /// <summary>
        /// 恒流量程设置
        /// </summary>
        public const int C_RegAddr_n_CCRange = 22;
        /// <summary>
        /// 恒流高量程一阶段电流斜率
        /// </summary>
        public const int C_RegAddr_f_CCHSlope1 = 23;
        /// <summary>
        /// 恒流高量程二阶段电流斜率
        /// </summary>
        public const int C_RegAddr_f_CCHSlope2 = 24;

        /// <summary>
        /// 恒流低量程一阶段电流斜率
        /// </summary>
        public const int C_RegAddr_f_CCLSlope1 = 160;
        /// <summary>
        /// 恒流低量程二阶段电流斜率
        /// </summary>
        public const int C_RegAddr_f_CCLSlope2 = 161;
        /// <summary>
        /// 恒流带载电压缓降
        /// <para>二进制位代表意义</para>
        /// <para>0位：恒流带载电压缓降功能使能</para>
        /// <para>1位：电压缓降时限(1000ms, 0100ms)。对应N6200无此选择，即为1000ms</para>
        /// </summary>
        public const int C_RegAddr_n_CCDYLC = 220;

        /// <summary>
        /// 恒压高量程电压设置值
        /// </summary>
        public const int C_RegAddr_f_CVHValue = 25;
        /// <summary>
        /// 恒压低量程电压设置值
        /// </summary>
        public const int C_RegAddr_f_CVLValue = 26;
        /// <summary>
        /// 恒压量程设置
        /// </summary>
        public const int C_RegAddr_n_CVRange = 27;
        /// <summary>
        /// 恒压模式下，负载内阻设置
        /// </summary>
        public const int C_RegAddr_n_CVSleep = 28;
        /// <summary>
        /// 恒压模式FSM模式
        /// </summary>
        public const int C_RegAddr_n_CVFMode = 29;
        /// <summary>
        /// 恒压高量程一阶段电压斜率
        /// </summary>
        public const int C_RegAddr_f_CVHSlope1 = 30;
        /// <summary>
        /// 恒压高量程二阶段电压斜率
        /// </summary>
        public const int C_RegAddr_f_CVHSlope2 = 31;

        /// <summary>
        /// 恒压低量程一阶段电压斜率
        /// </summary>
        public const int C_RegAddr_f_CVLSlope1 = 162;
        /// <summary>
        /// 恒压低量程二阶段电压斜率
        /// </summary>
        public const int C_RegAddr_f_CVLSlope2 = 163;

        /// <summary>
        /// 恒阻高量程电阻设置值
        /// </summary>
        public const int C_RegAddr_f_CRHValue = 32;
        /// <summary>
        /// 恒阻低量程电阻设置值
        /// </summary>
        public const int C_RegAddr_f_CRLValue = 33;
        /// <summary>
        /// 恒阻量程设置
        /// </summary>
        public const int C_RegAddr_n_CRRange = 34;
        /// <summary>
        /// 恒阻高量程一阶段电阻斜率
        /// </summary>
        public const int C_RegAddr_f_CRHSlope1 = 35;
        /// <summary>
        /// 恒阻高量程二阶段电阻斜率
        /// </summary>
        public const int C_RegAddr_f_CRHSlope2 = 36;

        /// <summary>
        /// 恒阻低量程一阶段电阻斜率
        /// </summary>
        public const int C_RegAddr_f_CRLSlope1 = 164;
        /// <summary>
        /// 恒阻低量程二阶段电阻斜率
        /// </summary>
        public const int C_RegAddr_f_CRLSlope2 = 165;

        /// <summary>
        /// 恒功率高量程功率设置值
        /// </summary>
        public const int C_RegAddr_f_CPHValue = 37;
        /// <summary>
        /// 恒功率高量程一阶段功率斜率
        /// </summary>
        public const int C_RegAddr_f_CPHSlope1 = 38;
        /// <summary>
        /// 恒功率高量程二阶段功率斜率
        /// </summary>
        public const int C_RegAddr_f_CPHSlope2 = 39;
        /// <summary>
        /// 动态的波形设置
        /// </summary>
        public const int C_RegAddr_n_CCDFS = 135;
        /// <summary>
        /// 动态恒流满量程设定
        /// </summary>
        public const int C_RegAddr_n_CCDRange = 40;
        /// <summary>
        /// 动态恒流高值设定
        /// </summary>
        public const int C_RegAddr_f_CCDHValue1 = 41;
        /// <summary>
        /// 动态恒流高值设定2
        /// </summary>
        public const int C_RegAddr_f_CCDHValue2 = 42;
        /// <summary>
        /// 动态恒流低值设定
        /// </summary>
        public const int C_RegAddr_f_CCDLValue1 = 43;
        /// <summary>
        /// 动态恒流低值设定2
        /// </summary>
        public const int C_RegAddr_f_CCDLValue2 = 44;
        /// <summary>
        /// 动态恒流高时间设定
        /// </summary>
        public const int C_RegAddr_f_CCDTime1 = 45;
        /// <summary>
        /// 动态恒流低时间设定
        /// </summary>
        public const int C_RegAddr_f_CCDTime2 = 46;
        /// <summary>
        /// 动态恒流第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CCDHSlope1 = 47;
        /// <summary>
        /// 动态恒流第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CCDHSlope2 = 48;

        /// <summary>
        /// 动态低量程下恒流第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CCDLSlope1 = 166;
        /// <summary>
        /// 动态低量程下恒流第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CCDLSlope2 = 167;


        /// <summary>
        /// 动态波形设置
        /// </summary>
        public const int C_RegAddr_n_CVDFS = 137;
        /// <summary>
        /// 动态恒压满量程设定
        /// </summary>
        public const int C_RegAddr_n_CVDRange = 138;
        /// <summary>
        /// 动态恒压高值设定
        /// </summary>
        public const int C_RegAddr_f_CVDHValue1 = 139;
        /// <summary>
        /// 动态恒压高值设定2
        /// </summary>
        public const int C_RegAddr_f_CVDHValue2 = 140;
        /// <summary>
        /// 动态恒压低值设定
        /// </summary>
        public const int C_RegAddr_f_CVDLValue1 = 141;
        /// <summary>
        /// 动态恒压低值设定2
        /// </summary>
        public const int C_RegAddr_f_CVDLValue2 = 142;
        /// <summary>
        /// 动态恒压高时间设定
        /// </summary>
        public const int C_RegAddr_f_CVDTime1 = 143;
        /// <summary>
        /// 动态恒压低时间设定
        /// </summary>
        public const int C_RegAddr_f_CVDTime2 = 144;
        /// <summary>
        /// 动态恒压第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CVDHSlope1 = 145;
        /// <summary>
        /// 动态恒压第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CVDHSlope2 = 146;

        /// <summary>
        /// 动态低量程下恒压第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CVDLSlope1 = 168;
        /// <summary>
        /// 动态低量程下恒压第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CVDLSlope2 = 169;

        /// <summary>
        /// 动态波形设置
        /// </summary>
        public const int C_RegAddr_n_CRDFS = 147;
        /// <summary>
        /// 动态恒阻满量程设定
        /// </summary>
        public const int C_RegAddr_n_CRDRange = 148;
        /// <summary>
        /// 动态恒阻高值设定
        /// </summary>
        public const int C_RegAddr_f_CRDHValue1 = 149;
        /// <summary>
        /// 动态恒阻高值设定2
        /// </summary>
        public const int C_RegAddr_f_CRDHValue2 = 150;
        /// <summary>
        /// 动态恒阻低值设定
        /// </summary>
        public const int C_RegAddr_f_CRDLValue1 = 151;
        /// <summary>
        /// 动态恒阻低值设定2
        /// </summary>
        public const int C_RegAddr_f_CRDLValue2 = 152;
        /// <summary>
        /// 动态恒阻高时间设定
        /// </summary>
        public const int C_RegAddr_f_CRDTime1 = 153;
        /// <summary>
        /// 动态恒阻低时间设定
        /// </summary>
        public const int C_RegAddr_f_CRDTime2 = 154;
        /// <summary>
        /// 动态恒阻第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CRDHSlope1 = 155;
        /// <summary>
        /// 动态恒阻第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CRDHSlope2 = 156;

        /// <summary>
        /// 动态低量程下恒阻第一斜率设定
        /// </summary>
        public const int C_RegAddr_f_CRDLSlope1 = 170;
        /// <summary>
        /// 动态低量程下恒阻第二斜率设定
        /// </summary>
        public const int C_RegAddr_f_CRDLSlope2 = 171;

        /// <summary>
        /// ESR状态
        /// </summary>
        public const int C_RegAddr_n_ESR_State = 83;
        /// <summary>
        /// ESR测试完成结果
        /// </summary>
        public const int C_RegAddr_f_ESR_Result = 84;
        /// <summary>
        /// ESR带载量程
        /// </summary>
        public const int C_RegAddr_n_ESR_DLRange = 85;
        /// <summary>
        /// ESR高量程带载值
        /// </summary>
        public const int C_RegAddr_f_ESR_DLHValue = 86;
        /// <summary>
        /// ESR低量程带载值
        /// </summary>
        public const int C_RegAddr_f_ESR_DLLValue = 87;
        /// <summary>
        /// ESR功能
        /// </summary>
        public const int C_RegAddr_n_ESR_Function = 88;
        /// <summary>
        /// ESR量程
        /// </summary>
        public const int C_RegAddr_n_ESR_Range = 89;
        /// <summary>
        /// ESR测试时间
        /// </summary>
        public const int C_RegAddr_n_ESR_ONTime = 90;

        /// <summary>
        /// 电容定量电流
        /// </summary>
        public const int C_RegAddr_f_CAP_F_DL = 117;
        /// <summary>
        /// 电容定量电压
        /// </summary>
        public const int C_RegAddr_f_CAP_F_JZDY = 118;
        /// <summary>
        /// 电容定压电流
        /// </summary>
        public const int C_RegAddr_f_CAP_C_DL = 119;
        /// <summary>
        /// 电容定压电压
        /// </summary>
        public const int C_RegAddr_f_CAP_C_DY = 120;
        /// <summary>
        /// 定压时间
        /// </summary>
        public const int C_RegAddr_n_CAP_C_DYTime = 121;

        /// <summary>
        /// OCP 起始电流
        /// </summary>
        public const int C_RegAddr_f_OCP_QSDL = 122;
        /// <summary>
        /// OCP 终止电流
        /// </summary>
        public const int C_RegAddr_f_OCP_ZZDL = 123;
        /// <summary>
        /// OCP 步进时间
        /// </summary>
        public const int C_RegAddr_f_OCP_StepTime = 124;
        /// <summary>
        /// OCP 截止电压
        /// </summary>
        public const int C_RegAddr_f_OCP_JZDY = 125;
        /// <summary>
        /// OCP 测试状态
        /// </summary>
        public const int C_RegAddr_n_OCP_State = 126;
        /// <summary>
        /// OCP 测试完成结果
        /// </summary>
        public const int C_RegAddr_f_OCP_Result = 127;
        /// <summary>
        /// MPPT 上限生成
        /// </summary>
        public const int C_RegAddr_f_MMPT_200 = 200;
        /// <summary>
        /// MPPT 下限生成
        /// </summary>
        public const int C_RegAddr_f_MMPT_201 = 201;
        /// <summary>
        /// MPPT 状态
        /// </summary>
        public const int C_RegAddr_n_MMPT_State = 202;
        /// <summary>
        /// MPPT 最近5次响应时间
        /// </summary>
        public const int C_RegAddr_f_MMPT_ZHRet1 = 203;
        /// <summary>
        /// MPPT 最近5次响应时间2
        /// </summary>
        public const int C_RegAddr_f_MMPT_ZHRet2 = 204;
        /// <summary>
        /// MPPT 最近5次响应时间3
        /// </summary>
        public const int C_RegAddr_f_MMPT_ZHRet3 = 205;
        /// <summary>
        /// MPPT 最近5次响应时间4
        /// </summary>
        public const int C_RegAddr_f_MMPT_ZHRet4 = 206;
        /// <summary>
        /// MPPT 最近5次响应时间5
        /// </summary>
        public const int C_RegAddr_f_MMPT_ZHRet5 = 207;
        /// <summary>
        /// MPPT 响应时长时间
        /// </summary>
        public const int C_RegAddr_n_MMPT_208 = 208;

        /// <summary>
        /// RPP 上限输入电压UMMPP_H
        /// </summary>
        public const int C_RegAddr_f_Antipole_231 = 231;
        /// <summary>
        /// RPP 起始扫描负载值
        /// </summary>
        public const int C_RegAddr_f_Antipole_221 = 221;
        /// <summary>
        /// RPP 终止扫描负载值
        /// </summary>
        public const int C_RegAddr_f_Antipole_222 = 222;
        /// <summary>
        /// RPP 斜率档位
        /// </summary>
        public const int C_RegAddr_n_Antipole_223 = 223;
        /// <summary>
        /// RPP 第一阶段斜率
        /// </summary>
        public const int C_RegAddr_f_Antipole_224 = 224;
        /// <summary>
        /// RPP 第二阶段斜率
        /// </summary>
        public const int C_RegAddr_f_Antipole_225 = 225;
        /// <summary>
        /// RPP 负载阻值变化间隔时间
        /// </summary>
        public const int C_RegAddr_f_Antipole_226 = 226;
        /// <summary>
        /// RPP 切换阻值对应的电压值的间隔时间
        /// </summary>
        public const int C_RegAddr_f_Antipole_227 = 227;
        /// <summary>
        /// RPP 对响应电压进行判断的终止时间
        /// </summary>
        public const int C_RegAddr_f_Antipole_228 = 228;
        /// <summary>
        /// RPP 下降的最小步进值
        /// </summary>
        public const int C_RegAddr_f_Antipole_229 = 229;
        /// <summary>
        /// RPP 最大过载时间
        /// </summary>
        public const int C_RegAddr_f_Antipole_ZHRet_230 = 230;
        /// <summary>
        /// RPP 测试完成结果和测试状态
        /// </summary>
        public const int C_RegAddr_n_Antipole_232 = 232;

        /// <summary>
        /// 开启电压设定值
        /// </summary>
        public const int C_RegAddr_f_VON = 49;
        /// <summary>
        /// 开启电压锁定值
        /// </summary>
        public const int C_RegAddr_n_VONLock = 50;
        /// <summary>
        /// 关闭电压设定值
        /// </summary>
        public const int C_RegAddr_f_VOFF = 51;
        /// <summary>
        /// 过压保护值
        /// </summary>
        public const int C_RegAddr_f_OVP = 53;
        /// <summary>
        /// 过流保护值
        /// </summary>
        public const int C_RegAddr_f_OCP = 54;
        /// <summary>
        /// 过功率保护值
        /// </summary>
        public const int C_RegAddr_f_OPP = 55;
        /// <summary>
        /// 短路强度
        /// </summary>
        public const int C_RegAddr_f_DLXD = 17;
        /// <summary>
        /// 动态测试模式选择
        /// </summary>
        public const int C_RegAddr_n_DYCSFS = 16;
        /// <summary>
        /// 外部控制负载
        /// </summary>
        public const int C_RegAddr_n_ExtProgram = 18;

        /// <summary>
        /// 遥控输入状态 V2.3
        /// </summary>
        public const int C_RegAddr_n_EXTCtrl = 131;
        /// <summary>
        /// 带载加电属性设置
        /// </summary>
        public const int C_RegAddr_n_OnLoad = 158;
        /// <summary>
        /// 断电存储 选项
        /// </summary>
        public const int C_RegAddr_n_LostSave = 157;
        /// <summary>
        /// 工作模式
        /// </summary>
        public const int C_RegAddr_n_WorkMode = 176;
        /// <summary>
        /// CC模式下，满量程电压
        /// </summary>
        public const int C_RegAddr_n_PZ_CVRange = 187;
        /// <summary>
        /// 波形检测回差时间(负载恒功率提速需要)
        /// </summary>
        public const int C_RegAddr_n_PZ_HD_SF = 210;

        /// <summary>
        /// 设定值输入方式
        /// </summary>
        public const int C_RegAddr_n_InputTime = 52;
        /// <summary>
        /// 通讯波特率设置
        /// </summary>
        public const int C_RegAddr_n_COM_BAUD = 74;
        /// <summary>
        /// 通讯校验位设置
        /// </summary>
        public const int C_RegAddr_n_COM_PARITY = 75;
        /// <summary>
        /// 系统复位
        /// </summary>
        public const int C_RegAddr_n_DevReset = 73;

        /// <summary>
        /// Master/Slave Mode(N6900掉EEPROM才恢复默认值FF)
        /// </summary>
        public const int C_RegAddr_n_MasterSlave = 230;
        /// <summary>
        /// Master/Slave ID(掉EEPROM才恢复默认值FF)
        /// </summary>
        public const int C_RegAddr_n_MasterSlaveID = 231;

        //[x]:intel，0为最低有效字节。
        //[0]低位                                       高位[15]
        /// <summary>
        /// 外接输入
        /// </summary>
        public const int CZT_BIT_INPUT = 0x0001;
        /// <summary>
        /// 负载电压大于10v(大于0.6V)
        /// </summary>
        public const int CZT_BIT_RV = 0x0002;
        /// <summary>
        /// 短路状态
        /// </summary>
        public const int CZT_BIT_SHORT = 0x0004;
        /// <summary>
        /// 外部带载开关
        /// </summary>
        public const int CZT_BIT_SENSE = 0x0008;
        /// <summary>
        /// 工作模式掩码
        /// </summary>
        public const int CZT_BITS_MODE = 0x00F0;
        /// <summary>
        /// 模式 恒流高档
        /// </summary>
        public const int CZT_BITS_MODE_CCH = 0x0000;
        /// <summary>
        /// 模式 恒流低档
        /// </summary>
        public const int CZT_BITS_MODE_CCL = 0x0001;
        /// <summary>
        /// 模式 恒压高档
        /// </summary>
        public const int CZT_BITS_MODE_CVH = 0x0002;
        /// <summary>
        /// 模式 恒压低档
        /// </summary>
        public const int CZT_BITS_MODE_CVL = 0x0003;
        /// <summary>
        /// 模式 恒压液晶面板显示提速高档
        /// </summary>
        public const int CZT_BITS_MODE_CVBH = 0x0004;
        /// <summary>
        /// 模式 恒压液晶面板显示提速低档
        /// </summary>
        public const int CZT_BITS_MODE_CVBL = 0x0005;
        /// <summary>
        /// 模式 恒阻高档
        /// </summary>
        public const int CZT_BITS_MODE_CRH = 0x0006;
        /// <summary>
        /// 模式 恒阻低档
        /// </summary>
        public const int CZT_BITS_MODE_CRL = 0x0007;
        /// <summary>
        /// 模式 恒功率
        /// </summary>
        public const int CZT_BITS_MODE_CP = 0x0008;

        /// <summary>
        /// 工作方式掩码
        /// </summary>
        public const int CZT_BITS_FUNCTION = 0x0F00;
        /// <summary>
        /// 通道保护掩码
        /// </summary>
        public const int CZT_BITS_PROTECT = 0x1F000;
        /// <summary>
        /// 保护 过功率
        /// </summary>
        public const int CZT_BITS_PROTECT_OPP = 0x00001;
        /// <summary>
        /// 保护 过流
        /// </summary>
        public const int CZT_BITS_PROTECT_OCP = 0x00002;
        /// <summary>
        /// 保护 过压
        /// </summary>
        public const int CZT_BITS_PROTECT_OVP = 0x00003;
        /// <summary>
        /// 保护 过温
        /// </summary>
        public const int CZT_BITS_PROTECT_OTP = 0x00004;
        /// <summary>
        /// 保护 时间过大
        /// </summary>
        public const int CZT_BITS_PROTECT_TSF = 0x00005;
        /// <summary>
        /// 保护 电压传感断线
        /// </summary>
        public const int CZT_BITS_PROTECT_MISS = 0x00006;
        /// <summary>
        /// 保护 电机翻转，反转
        /// </summary>
        public const int CZT_BITS_PROTECT_MOT = 0x00007;

        /// <summary>
        /// 外部编程开关
        /// </summary>
        public const int CZT_BIT_EXT_PROG = 0x100000;
        /// <summary>
        /// 远程测量开关
        /// </summary>
        public const int CZT_BIT_RMT = 0x01000000;


        /// <summary>
        /// 0位[0x00000001]：V<=0.6
        /// </summary>
        public const int CEvent_BIT_RV = 0x0001;
        /// <summary>
        /// 1位[0x00000002]： 欠压 (VLoad<[LOW_RV]V）
        /// </summary>
        public const int CEvent_BIT_OP = 0x0002;
        /// <summary>
        /// 2位[0x0004]：OC
        /// </summary>
        public const int CEvent_BIT_OC = 0x0004;
        /// <summary>
        /// 3位[0x0008]：OV
        /// </summary>
        public const int CEvent_BIT_OV = 0x0008;
        /// <summary>
        /// 4位[0x0010]：OC： 过流保护(12：>103%IMAX)
        /// </summary>
        public const int CEvent_BIT_OCP = 0x0010;
        /// <summary>
        /// 5位[0x0020]：OV：过压保护(>103%VMAX)
        /// </summary>
        public const int CEvent_BIT_OVP = 0x0020;
        /// <summary>
        /// 6位[0x0040]： 过功率告警(OPP)
        /// </summary>
        public const int CEvent_BIT_OPP = 0x0040;
        /// <summary>
        /// 7位[0x0080]：OT
        /// </summary>
        public const int CEvent_BIT_OT = 0x0080;
        /// <summary>
        /// 12位[0x1000]：OT： 过热异常
        /// </summary>
        public const int CEvent_BIT_OTP = 0x1000;

        /// <summary>
        /// ESR 测试完成（[1]-FIN）
        /// </summary>
        public const int CESR_BIT_ESR_MEAS_FINISH = 0x0001;
        /// <summary>
        /// ESR 测试参数不合法（[2]-ERR）
        /// </summary>
        public const int CESR_BIT_ESR_MEAS_ERROR = 0x0002;

        /// <summary>
        /// 自动文件测试判定掩码
        /// </summary>
        public const int CAuto_BIT_CHECK = 0x0FF;
        /// <summary>
        /// 测试判定 无结果
        /// </summary>
        public const int CAuto_BIT_CHECK_NONE = 0x00;
        /// <summary>
        /// 测试判定 通过
        /// </summary>
        public const int CAuto_BIT_CHECK_PASS = 0x01;
        /// <summary>
        /// 测试判定 不通过
        /// </summary>
        public const int CAuto_BIT_CHECK_FAIL = 0x02;

        /// <summary>
        /// 自动文件运行步号
        /// </summary>
        public const int CAuto_BIT_AUTOFILE_STEP = 0x0FF00;

        /// <summary>
        /// OCP测试完成 （[1]-FIN）
        /// </summary>
        public const int COCP_BIT_FINISH = 0x0001;
        /// <summary>
        /// OCP测试参数不合法（[2]-ERR）
        /// </summary>
        public const int COCP_BIT_ERROR = 0x0002;

        /// <summary>
        /// MPPT测试未完成（[0]-FIN）
        /// </summary>
        public const int CMPPT_BIT_FINISH = 0x0001;
        /// <summary>
        /// MPPT测试测试参数不合法（[1]-ERR）
        /// </summary>
        public const int CMPPT_BIT_ERROR = 0x0002;

        #endregion

        #region 功能转换

        /// <summary>
        /// 将枚举值转为常量值
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            // The enum values equal the register codes, so a plain cast is the conversion.
            return (int)AValue;
        }

        /// <summary>
        /// 将模式常量转为枚举值
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            // No range check: an out-of-range number gives an undefined enum value.
            return (TDevModeFunc)AValue;
        }

        /// <summary>
        /// 获取功能的字符串
        /// </summary>
        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            // Unlisted values return an empty string.
            string Result = "";
            switch (AValue)
            {
                case TDevModeFunc.CC:
                    Result = "CC";
                    break;
                case TDevModeFunc.CV:
                    Result = "CV";
                    break;
                case TDevModeFunc.CR:
                    Result = "CR";
                    break;
                case TDevModeFunc.CP:
                    Result = "CP";
                    break;
                case TDevModeFunc.CCD:
                    Result = "CCD";
                    break;
                case TDevModeFunc.CVD:
                    Result = "CVD";
                    break;
                case TDevModeFunc.CRD:
                    Result = "CRD";
                    break;
                case TDevModeFunc.ESR:
                    Result = "ESR";
                    break;
                case TDevModeFunc.SEQ:
                    Result = "SEQ";
                    break;
                case TDevModeFunc.Discharge:
                    Result = "DCHG";
                    break;
                case TDevModeFunc.Charge:
                    Result = "CHG";
                    break;
                case TDevModeFunc.OCP:
                    Result = "OCP";
                    break;
                case TDevModeFunc.MPPT:
                    Result = "MPPT";
                    break;
                case TDevModeFunc.FJ:
                    Result = "RP"; //反极，只是因为模式习惯而出现 Antipole 这个的简写。
                    break;
            }
            return Result;
        }

        public static string GetDevFuncLongStr(TDevModeFunc AValue)
        {
            string Result = "";
            switch (AValue)
            {
                case TDevModeFunc.CC:
                    Result = LangMRs.TDevModeFunc_CC;
                    break;
                case TDevModeFunc.CV:
                    Result = LangMRs.TDevModeFunc_CV;
                    break;
                case TDevModeFunc.CR:
                    Result = LangMRs.TDevModeFunc_CR;
                    break;
                case TDevModeFunc.CP:
                    Result = LangMRs.TDevModeFunc_CP;
                    break;
                case TDevModeFunc.CCD:
                    Result = LangMRs.TDevModeFunc_CCD;
                    break;
                case TDevModeFunc.CVD:
                    Result = LangMRs.TDevModeFunc_CVD;
                    break;
                case TDevModeFunc.CRD:
                    Result = LangMRs.TDevModeFunc_CRD;
                    break;
                case TDevModeFunc.ESR:
                    Result = LangMRs.TDevModeFunc_ESR;
                    break;
                case TDevModeFunc.SEQ:
                    Result = LangMRs.TDevModeFunc_SEQ;
                    break;
                case TDevModeFunc.Discharge:
                    Result = LangMRs.TDevModeFunc_Discharge;
                    break;
                case TDevModeFunc.Charge:
                    Result = LangMRs.TDevModeFunc_Charge;
                    break;
                case TDevModeFunc.OCP:
                    Result = LangMRs.TDevModeFunc_OCP;
                    break;
                case TDevModeFunc.MPPT:
                    Result = LangMRs.TDevModeFunc_MPPT;
                    break;
                case TDevModeFunc.FJ:
                    Result = LangMRs.TDevModeFunc_FJ;
                    break;
            }
            return Result;
        }

        public static string GetDevPropLongStr(TDevPropFunc AValue)
        {
            // None has no case and returns an empty string.
            string Result = "";
            switch (AValue)
            {
                case TDevPropFunc.Prop:
                    Result = LangMRs.TDevPropFunc_Prop;
                    break;
                case TDevPropFunc.VOnOff:
                    Result = LangMRs.TDevPropFunc_VonOff;
                    break;
                case TDevPropFunc.Onther:
                    Result = LangMRs.TDevPropFunc_Onther;
                    break;
            }
            return Result;

        }

        /// <summary>
        /// 将枚举值转为常量值
        /// </summary>
        public static int DevCCRangeToInt(TDevCCRange AValue)
        {
            return (int)AValue;
        }

        /// <summary>
        /// 将常量值转为枚举值
        /// </summary>
        public static TDevCCRange IntToDevCCRange(int AValue)
        {
            return (TDevCCRange)AValue;
        }
        #endregion
    }

}
