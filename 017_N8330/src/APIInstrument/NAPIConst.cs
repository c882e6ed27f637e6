/*
 * Defines the register addresses used to query or set the device's parameters and sample data, and
 * the bit masks for decoding a sample's state and event words. It also maps the device work mode
 * to and from its register integer and a display string. It scales a full-scale current into the
 * limit for a given current range.
 */
using CPubBattery.APIInstrument;

namespace N8330.APIInstrument
{
    /// <summary>
    /// 设备接口常量类，可以查询/修改设备的参数变量及常量信息
    /// </summary>
    static class NAPIConst
    {
        #region C_RegAdd常量

        /// <summary>
        /// Addresses 0 to 5 form one sample: two state words, then voltage, current and power, then
        /// an event word. The CHLZT_ masks below test bits of a state word, and
        /// CHLEvent_BIT_EVENT_CDHY tests the event word.
        /// </summary>
        public const int C_RegAddr_n_CapData_State2        = 0;   // 采样数据2的自定义变量状态寄存器
        public const int C_RegAddr_n_CapData_State1        = 1;    // 采样数据1的自定义变量状态寄存器
        public const int C_RegAddr_f_CapData_V             = 2;    // 采样数据的实际电压
        public const int C_RegAddr_f_CapData_A             = 3;    // 采样数据的实际电流
        public const int C_RegAddr_f_CapData_P             = 4;    // 采样数据的实际功率
        public const int C_RegAddr_n_CapData_Event         = 5;    // 采样数据的外部事件（充电截至）

        public const int C_RegAddr_n_Function              = 6;    // 当前运作的模式
        public const int C_RegAddr_n_Onoff                 = 7;    // 通道输出开关状态查询，1开，0关

        public const int C_RegAddr_f_SetV                  = 8;    // 电压设定值
        public const int C_RegAddr_f_SetA                  = 9;    // 电流设定值
        
        public const int C_RegAddr_n_Sweep_Mode            = 61  ; // 扫描模式
        public const int C_RegAddr_f_Sweep_StepV           = 62  ; // 扫描阶跃的步长（扫描模式）
        public const int C_RegAddr_f_Sweep_StepTime        = 63  ; // 扫描阶跃的时间（扫描模式）
        public const int C_RegAddr_f_Sweep_PropV           = 64  ; // 扫描起始点的电压（扫描模式）
        public const int C_RegAddr_f_Sweep_StopRelayTime   = 65  ; // 扫描断开延时时间（扫描模式）

        public const int C_RegAddr_n_DevBB                 = 18;     //  寄存器16 :DevBBB(0=8330A/IA/HC;  1=8330H)
        public const int C_RegAddr_f_TEMPValue             = 19;     //  寄存器17 :TEMPValue
        public const int C_RegAddr_f_MinV                  = 21;     //  寄存器19 :最小电压
        public const int C_RegAddr_f_MaxV                  = 22;     //  寄存器20： UMaxMax
        public const int C_RegAddr_f_MinA                  = 23;     //  寄存器21：
        public const int C_RegAddr_f_MaxA                  = 24;     //  寄存器22：
        /// <summary>
        /// This register holds the voltage/current read method, with a value of 1 or 2.
        /// </summary>
        public const int C_RegAddr_n_VDWxsw                = 36;    //  寄存器30:VDeWxsw  电压电流读取方式选择（n=1或2）
        public const int C_RegAddr_f_Progver               = 38;     //  寄存器32：软件版本号

        public const int C_RegAddr_n_DLRange               = 44;   // 电流档位
        public const int C_RegAddr_n_CapDLRange            = 45;   // 回读档位

        public const int C_RegAddr_n_RDInterval            = 59;    // 回读时间间隔 ms
        #endregion

        #region 采样数据定义
        /// <summary>
        /// 采样数据的状态代表位置
        /// </summary>
        public const int CHLZT_BIT_INPUT = 0x00_01; // 通道的 打开/关闭 状态
        /// <summary>
        /// Bits 1 to 3 of the state word. For example, a state of 0x0F masked with 0x0E gives 14,
        /// which means CC, and bit 0 is also set, so the output is on.
        /// </summary>
        public const int CHLZT_BITS_MODE = 0x00_0E; // CC/CV 的标志，14= CC，2= CV
        /// <summary>
        /// Bits 4 to 7 of the state word hold the channel mode, so the masked value is 16 times the
        /// mode number.
        /// </summary>
        public const int CHLZT_BITS_FUNTION = 0x00_F0; // 通道模式 
        public const int CHLZT_BIT_SAMP_VOLT_OVFO = 0x01_00; // 通道超限，（电压超限，0=未超，1=超）
        public const int CHLEvent_BIT_EVENT_CDHY = 0x00_01;    // 充电截止电压
        #endregion

        /// <summary>
        /// AMin is always 0. AMax divides the full-scale AMaxV by the range: range 0 keeps it,
        /// range 1 divides it by 10, and range 2 divides it by 1000. Any other range is treated
        /// like 0. For example, with AMaxV = 5, range 1 gives 0.5 and range 2 gives 0.005.
        /// </summary>
        public static void CalcDLRangeTow(double AMaxV, int ARange, out double AMin, out double AMax)
        {
            AMin = 0;
            switch (ARange)
            {
                case 0:
                    AMax = AMaxV;
                    break;
                case 1:
                    AMax = AMaxV / 10;
                    break;
                case 2:
                    AMax = AMaxV / 1000;
                    break;
                default:
                    AMax = AMaxV;
                    break;
            }
        }

        /// <summary>
        /// Any enum value other than MF_Power or MF_Sweep also gives 0, so IntToDevFunc turns it
        /// back into MF_Power rather than the original value.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            int result = 0;
            switch (AValue)
            {
                case TDevModeFunc.MF_Power:
                    result = 0;
                    break;
                case TDevModeFunc.MF_Sweep:
                    result = 1;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// This is the inverse of DevFuncToInt. Any integer other than 0 or 1, including a bad
        /// register read, falls back to MF_Power.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            TDevModeFunc result = TDevModeFunc.MF_Power;
            switch (AValue)
            {
                case 0:
                    result = TDevModeFunc.MF_Power;
                    break;
                case 1:
                    result = TDevModeFunc.MF_Sweep;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// An enum value without a case returns an empty string instead of a name.
        /// </summary>
        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            string result = "";
            switch (AValue)
            {
                case TDevModeFunc.MF_Power:
                    result = "Power";
                    break;
                case TDevModeFunc.MF_Sweep:
                    result = "Sweep";
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
