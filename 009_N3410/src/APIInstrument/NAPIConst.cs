/*
 * Register addresses for N3400-series instrument channels and device settings, the channel
 * work-mode enum with conversions to and from its register integer and display strings, and bit
 * flags for channel status. The N3400RegAddr values 0 to 20 cover per-channel registers. The
 * NAPIConst constants reuse the same numbers: for example, C_RegAddr_f_CVVSet = 4 matches
 * MAP_CHN_SET_VOLT. The mode conversions recognise only VI. Every other mode maps to 0, None or an
 * empty string.
 */
using System;

namespace N3410.APIInstrument
{
    /// <summary>
    /// 定义N3400系类仪器 标准、扩展 寄存器地址
    /// </summary>
    internal enum N3400RegAddr
    {
        MAP_CHN_COUNT = 0,
        MAP_CHN = 1,
        MAP_CHN_MODE = 2,
        MAP_CHN_ONOFF = 3,
        MAP_CHN_SET_VOLT = 4,
        MAP_CHN_SET_CURR = 5,
        MAP_CHN_ECHO_VOLT = 6,
        MAP_CHN_ECHO_CURR = 7,
        MAP_CHN_SET_VOLT_MAX = 8,
        MAP_CHN_SET_CURR_MAX = 9,
        MAP_CHN_MODE_PARA = 10,
        MAP_CHN_MODE_SERIZE = 11,

        MAP_CHN_MODE_TRACE = 12,
        MAP_CHN_EVENT = 13,
        MAP_CHN_ECHO_POWER = 14,
        MAP_CHN_ECHO_PV1 = 15,
        MAP_CHN_ECHO_PA1 = 16,
        MAP_CHN_ECHO_PV2 = 17,
        MAP_CHN_ECHO_PA2 = 18,
        MAP_CHN_ECHO_PV3 = 19,
        MAP_CHN_ECHO_PA3 = 20,

        MAP_CHN_ECHO_ALL_VOLT = 80,
        MAP_CHN_ECHO_ALL_CURR = 83,

        MAP_DVM_VOLT = 100,

        MAP_CONNECT_PC = 200,
        MAP_BEEP_ON = 201,
        MAP_IP = 202,
        MAP_BOUND_RATE = 203,
        MAP_LANGUAGE = 204,
        MAP_DVM = 205,
        MAP_CALIBRATE = 206,
        MAP_CALIBRATE_PADDA = 207,
        MAP_CALIBRATE_PK = 208,
        MAP_CALIBRATE_PB = 209,

        MAP_CHN_PERMISSION = 300,
        MAP_DVM_PERMISSION = 301,

        MAP_MODEL_VERSION = 2102,
        MAP_MODEL_VOLT = 2103,
        MAP_MODEL_CUR = 2104,
        MAP_MODEL_POW = 2105,

        MAP_MODEL_VOLT_RATE = 2106,
        MAP_MODEL_CUR_RATE = 2107,
        MAP_MODEL_POW_RATE = 2108,
        MAP_MODEL_MAX_TEMPT = 2109,

        MAP_ECHO_VOLT_DIGIT = 2110,
        MAP_ECHO_CURR_DIGIT = 2111,
        MAP_ECHO_POW_DIGIT = 2112,

        MAP_SET_VOLT_DIGIT = 2113,
        MAP_SET_CURR_DIGIT = 2114,

        MAP_SET_MAX_TEMP = 2115,

        /// <summary>
        /// Sits one above the last listed address, MAP_SET_MAX_TEMP = 2115.
        /// </summary>
        REG_MAX = 2116,
    }
    /// <summary>
    /// 定义模块工作模式
    /// </summary>
    public enum TDevModeFunc
    {
        None = 0,

        /// <summary>
        /// Power Mode
        /// </summary>
        VI = 1,
        /// <summary>
        /// SEQ has no case in the NAPIConst conversions, so DevFuncToInt returns 0 and both string
        /// helpers return "" for it.
        /// </summary>
        SEQ = 2
    }

    /// <summary>
    /// 定义模块每通道寄存器地址
    /// </summary>
    internal static class NAPIConst
    {
        public const int C_RegAddr_n_ChnSet = 1; //通道序号寄存器

        /// <summary>
        /// Together with C_RegAddr_CapDataEnd this spans addresses 2 through 13. That is twelve
        /// registers inclusive, from MAP_CHN_MODE to MAP_CHN_EVENT.
        /// </summary>
        public const int C_RegAddr_CapDataBegin = 2; //通道内容环状寄存器

        public const int C_RegAddr_CapDataEnd = 13; //通道内容环状寄存器

        public const int C_RegAddr_n_OnOff = 3; //ON/OFF寄存器

        /// <summary>
        /// Shares address 2 with C_RegAddr_CapDataBegin, so the mode register is the first one in
        /// that span.
        /// </summary>
        public const int C_RegAddr_n_ModeFunc = 2; //工作模式寄存器

        public const int C_RegAddr_n_ModeF1 = 10; //工作模式 参数1寄存器

        public const int C_RegAddr_n_ModeF2 = 11; //工作模式 参数2寄存器

        public const int C_RegAddr_n_ModeF3 = 12; //工作模式 参数3寄存器

        public const int C_RegAddr_f_CVVSet = 4; //设置电压测量 电压回显 寄存器

        public const int C_RegAddr_f_CVISet = 5; //设置电流测量 电流回显 寄存器

        public const int C_RegAddr_f_MaxV = 8; //电压限值 寄存器

        public const int C_RegAddr_f_MaxA = 9; //电流限值 寄存器

        /// <summary>
        /// These three resolution addresses equal MAP_ECHO_VOLT_DIGIT to MAP_ECHO_POW_DIGIT,
        /// outside the 0 to 20 per-channel range.
        /// </summary>
        public const int C_RegAddr_n_Vxsw = 2110; //电压设置回显分辨率

        public const int C_RegAddr_n_Axsw = 2111; //电流设置回显分辨率

        public const int C_RegAddr_n_Pxsw = 2112; //功率回显分辨率

        public const int C_RegAddr_f_PV1 = 15; //电压数值OCP1 点1

        public const int C_RegAddr_f_PA1 = 16; //电流数值OCP1 点1

        public const int C_RegAddr_f_PV2 = 17; //电压数值OCP1 点2

        public const int C_RegAddr_f_PA2 = 18; //电流数值OCP1 点2

        public const int C_RegAddr_f_PV3 = 19; //电压数值OCP1 点3

        public const int C_RegAddr_f_PA3 = 20; //电流数值OCP1 点3

        /// <summary>
        /// Only VI produces C_MFunc_VI (1). None and SEQ both yield 0, so a 0 result cannot tell
        /// them apart.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            int rst = 0;
            if (AValue == TDevModeFunc.VI)
            {
                rst = C_MFunc_VI;
            }

            return rst;
        }

        /// <summary>
        /// Inverse of DevFuncToInt for value 1 only. Any other integer, including 2, gives None. So
        /// SEQ round-trips as SEQ → 0 → None.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            TDevModeFunc rst = TDevModeFunc.None;
            switch (AValue)
            {
                // The case label needs C_MFunc_VI to be a compile-time constant, which its const
                // declaration below provides.
                case C_MFunc_VI:
                    rst = TDevModeFunc.VI;
                    break;
                default:
                    break;
            }

            return rst;
        }

        /// <summary>
        /// Returns the long display name, while DevFuncToCaption returns the short label. Both give
        /// "" for every mode except VI.
        /// </summary>
        public static string DevFuncToStr(TDevModeFunc AValue)
        {
            string rst = "";
            if (AValue == TDevModeFunc.VI)
            {
                rst = "Power Mode";
            }
            else
            {
                rst = "";
            }

            return rst;
        }


        public static string DevFuncToCaption(TDevModeFunc AValue)
        {
            string rst = "";
            if (AValue == TDevModeFunc.VI)
            {
                rst = "VI";
            }
            else
            {
                rst = "";
            }

            return rst;
        }

        public const int C_MFunc_VI = 1; //CV

        /// <summary>
        /// Bit 0 holds on/off here, so each protection bit sits one position above the matching
        /// TDevRegStates flag. For example, OVP is 0x02 here and 0x01 there.
        /// </summary>
        public const int ZTChn_W_OnOff = 0x01;
        public const int ZTChn_W_OVP = 0X02;
        public const int ZTChn_W_OCP = 0X04;
        public const int ZTChn_W_OPP = 0x08;

        public const int ZTChn_W_OTP = 0X10;
        public const int ZTChn_W_LTP = 0X20;
    }

    /// <summary>
    /// 定义模块通道状态。
    /// </summary>
    [Flags]
    public enum TDevRegStates
    {
        /// <summary>
        /// Marked as flags so states combine bitwise. For example, OVP | OTP = 0x09, and None means
        /// no bit is set.
        /// </summary>
        None = 0x00,
        OVP = 0x01,
        OCP = 0X02,
        OPP = 0X04,
        OTP = 0x08,
        LTP = 0x10,
    }
}
