namespace N6148.APIInstrument
{
    /// <summary>
    /// Register addresses and mode codes of the load; the _n_ and _f_ parts of each name mark an
    /// integer or a float register.
    /// </summary>
    static class NAPIConst
    {
        public const int C_RegAddr_n_Onoff = 2;         // 输入 ON/OFF
        public const int C_RegAddr_n_Function = 3;      // 工作模式
        public const int C_RegAddr_n_Chn_state = 303;   // 保護狀態值(n), CapData 的开始地址
        public const int C_RegAddr_n_Chn_Event = 304;   // 事件狀態值(n), 写0清除
        public const int C_RegAddr_f_On_time = 310;     // 开机时长(f), CapData 的结束地址
        // 普通模式配置
        public const int C_RegAddr_f_CCvalue = 11;      // CC模式设置的测试值
        public const int C_RegAddr_f_CPvalue = 31;      // CP模式设置的测试值
        public const int C_RegAddr_f_CRvalue = 41;      // CR模式设置的测试值
        // 保护设置
        public const int C_RegAddr_f_ProtectP = 150;    // OPP限制功率
        public const int C_RegAddr_f_ProtectV = 151;    // 過電壓保護
        public const int C_RegAddr_f_ProtectI = 152;    // 過電流保護
        // Von功能
        public const int C_RegAddr_f_VON = 801;
        public const int C_RegAddr_f_VOFF = 802;
        public const int C_RegAddr_f_VonSetA = 805;   // Von 电流设定值
        // OCP测试
        public const int C_RegAddr_f_OCP_0 = 820;       // 測試起點電流
        public const int C_RegAddr_f_OCP_1 = 821;       // 測試終點電流
        public const int C_RegAddr_f_OCP_2 = 822;       // 開啟延時
        public const int C_RegAddr_f_OCP_3 = 823;       // 關閉延時
        public const int C_RegAddr_f_OCP_4 = 824;       // 電流變化速率

        public const int C_MFunc_Close = 0;
        public const int C_MFunc_CC = 1;
        public const int C_MFunc_CP = 3;
        public const int C_MFunc_CR = 4;
        public const int C_MFunc_OCP = 100;
        public const int C_MFunc_VonVoff = 108;

        /// <summary>
        /// Maps a mode to its device code; None falls back to the CC code.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            int Result = C_MFunc_CC;
            switch (AValue)
            {
                case TDevModeFunc.CC: Result = C_MFunc_CC; break;
                case TDevModeFunc.CP: Result = C_MFunc_CP; break;
                case TDevModeFunc.CR: Result = C_MFunc_CR; break;
                case TDevModeFunc.Von: Result = C_MFunc_VonVoff; break;
                case TDevModeFunc.OCP: Result = C_MFunc_OCP; break;
            }
            return Result;
        }

        /// <summary>
        /// Maps a device code back to a mode. Unknown codes and Close give None.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            TDevModeFunc Result = TDevModeFunc.None;
            switch (AValue)
            {
                case C_MFunc_CC: Result = TDevModeFunc.CC; break;
                case C_MFunc_CP: Result = TDevModeFunc.CP; break;
                case C_MFunc_CR: Result = TDevModeFunc.CR; break;
                case C_MFunc_VonVoff: Result = TDevModeFunc.Von; break;
                case C_MFunc_OCP: Result = TDevModeFunc.OCP; break;
            }
            return Result;
        }

        /// <summary>
        /// Display name for a mode. None gives an empty string.
        /// </summary>
        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            string Result = "";
            switch (AValue)
            {
                case TDevModeFunc.CC: Result = "CC"; break;
                case TDevModeFunc.CP: Result = "CP"; break;
                case TDevModeFunc.CR: Result = "CR"; break;
                case TDevModeFunc.Von: Result = "VonVoff"; break;
                case TDevModeFunc.OCP: Result = "OCP"; break;
            }
            return Result;
        }
    }
}
