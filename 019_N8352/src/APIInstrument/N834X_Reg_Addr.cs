namespace N8352.APIInstrument
{
    /// <summary>
    /// 通道寄存器地址 (the addresses the channel reads and writes; each name carries its address)
    /// </summary>
    internal static class N834X_Reg_Addr
    {
        public const int RegAddr_2001_ON_OFF = 2001;        // 输出开关
        public const int RegAddr_2002_ModeFunc = 2002;      // 模式功能
        public const int RegAddr_2009_TestDurTime = 2009;   // 测试延时
        public const int RegAddr_2080_Clear_Error = 2080;   // 清除错误
        public const int RegAddr_2087_ON_TIME = 2087;       // 输出时间(秒)
        public const int RegAddr_2118_DVM2 = 2118;          // 8348 DVM 开关
        public const int RegAddr_2150_QCMax = 2150;         // QC 量程上限
        public const int RegAddr_2151_QCLowMax = 2151;      // QC 低量程上限
        public const int RegAddr_2152_UseQC = 2152;         // 使用 QC
        public const int RegAddr_2167_DVMRange = 2167;      // DVM 档位
        public const int RegAddr_2180_EnabledDVM = 2180;    // 8342 DVM 开关
        public const int RegAddr_2181_PowerSetR = 2181;     // Power 模式电阻设定
        public const int RegAddr_2216_ACDC = 2216;          // 交流/直流标记
    }
}
