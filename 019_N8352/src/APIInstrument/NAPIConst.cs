using CPubBattery.APIInstrument;

namespace N8352.APIInstrument
{
    /// <summary>
    /// 设备接口常量: the channel state bits of the capture block and the mode number of register
    /// 2002. The mode number is the TDevModeFunc value itself, since the page's buttons carry
    /// (int)TDevModeFunc in their Tag and hand it to IntToDevFunc.
    /// </summary>
    public static class NAPIConst
    {
        // 通道状态位 (capture block, first field), in the order THostChl._GetStates tests them
        public const int DEV_CHL_STATE_CC = 0x0001;
        public const int DEV_CHL_STATE_CV = 0x0002;
        public const int DEV_CHL_STATE_CP = 0x0004;
        public const int DEV_CHL_STATE_OCP = 0x0008;
        public const int DEV_CHL_STATE_DELTAP = 0x0010;
        public const int DEV_CHL_STATE_OVP = 0x0020;
        public const int DEV_CHL_STATE_HARDSTATE = 0x0040;
        public const int DEV_CHL_STATE_HRBL = 0x0080;

        /// <summary>
        /// Must stay the inverse of IntToDevFunc; a mode the device has no number for gives 0.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            switch (AValue)
            {
                case TDevModeFunc.Power:
                case TDevModeFunc.Charge:
                case TDevModeFunc.SOC:
                case TDevModeFunc.SEQ:
                case TDevModeFunc.Battery:
                    return (int)AValue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// An unknown number reads as None.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            TDevModeFunc Result = (TDevModeFunc)AValue;
            return DevFuncToInt(Result) == AValue ? Result : TDevModeFunc.None;
        }

        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            switch (AValue)
            {
                case TDevModeFunc.Power: return "Power";
                case TDevModeFunc.Charge: return "Charge";
                case TDevModeFunc.SOC: return "SOC";
                case TDevModeFunc.SEQ: return "SEQ";
                case TDevModeFunc.Battery: return "Battery";
                default: return "";
            }
        }

        /// <summary>
        /// 属性窗口标题 (FormMFDevProtect)
        /// </summary>
        public static string GetDevPropLongStr(TDevPropFunc AValue)
        {
            switch (AValue)
            {
                case TDevPropFunc.Prop: return "Protect";
                case TDevPropFunc.Onther: return "Other";
                default: return "";
            }
        }
    }
}
