/*
 * Register addresses for the sequence (auto-run) program settings, plus the lower and upper bounds
 * for the file number, link, loop count and step count. The addresses are not one contiguous
 * block. Most fall between 91 and 116, but link and loop sit at 133–134, the M-range values at
 * 227–243, and sleep and step-time extras at 396–397. Code must therefore use each named constant
 * and cannot compute an address as an offset from another.
 */
namespace N69200.APIInstrument
{
    /// <summary>
    /// Every member is a compile-time constant, so the values are copied into calling code when it
    /// is built.
    /// </summary>
    internal static class NAPIConst_SEQ
    {
        public const int C_RegAddr_n_Auto_File = 91;
        public const int C_RegAddr_n_Auto_StepNum = 92;
        /// <summary>
        /// Link and loop are placed right after each other at 133 and 134, apart from the 91–116
        /// block.
        /// </summary>
        public const int C_RegAddr_n_Auto_Link = 133;
        public const int C_RegAddr_n_Auto_Loop = 134;
        public const int C_RegAddr_n_Auto_Step = 93;
        public const int C_RegAddr_n_Auto_Mode = 94;
        public const int C_RegAddr_f_Auto_CVHValue = 95;
        public const int C_RegAddr_f_Auto_CVLValue = 96;
        /// <summary>
        /// The M-range values (CV 227, CC 228, CP 242, CR 243) and CP low (229) are out of order
        /// relative to their H/L partners, so each one needs its own lookup.
        /// </summary>
        public const int C_RegAddr_f_Auto_CVMValue = 227;
        public const int C_RegAddr_f_Auto_CVSleep = 397;
        public const int C_RegAddr_f_Auto_CCHValue = 97;
        public const int C_RegAddr_f_Auto_CCLValue = 98;
        public const int C_RegAddr_f_Auto_CCMValue = 228;
        public const int C_RegAddr_f_Auto_CRHValue = 99;
        public const int C_RegAddr_f_Auto_CRLValue = 100;
        public const int C_RegAddr_f_Auto_CRMValue = 243;
        public const int C_RegAddr_f_Auto_CPHValue = 101;
        public const int C_RegAddr_f_Auto_CPMValue = 242;
        public const int C_RegAddr_f_Auto_CPLValue = 229;
        public const int C_RegAddr_f_Auto_CSlope1 = 102;
        public const int C_RegAddr_f_Auto_CSlope2 = 103;
        public const int C_RegAddr_f_Auto_VSlope1 = 104;
        public const int C_RegAddr_f_Auto_VSlope2 = 105;
        public const int C_RegAddr_n_Auto_CheckLBS = 106;
        public const int C_RegAddr_f_Auto_CheckVH = 107;
        public const int C_RegAddr_f_Auto_CheckVL = 108;
        public const int C_RegAddr_f_Auto_CheckCH = 109;
        public const int C_RegAddr_f_Auto_CheckCL = 110;
        public const int C_RegAddr_f_Auto_CheckPH = 111;
        public const int C_RegAddr_f_Auto_CheckPL = 112;
        public const int C_RegAddr_f_Auto_StepTime = 113;
        /// <summary>
        /// This step-time entry at 396 is separate from the step time itself at 113.
        /// </summary>
        public const int C_RegAddr_n_Auto_StepTimeDW = 396;
        public const int C_RegAddr_n_Auto_Save = 114;
        public const int C_RegAddr_n_Auto_RunState = 115;
        public const int C_RegAddr_n_Auto_Run = 116;

        /// <summary>
        /// File number and step count start at 1, while link and loop may be 0; only loop reaches
        /// 60000.
        /// </summary>
        public const int AutoFile_Max = 100;
        public const int AutoFile_Min = 1;
        public const int AutoLink_Max = 100;
        public const int AutoLink_Min = 0;
        public const int AutoLoop_Max = 60000;
        public const int AutoLoop_Min = 0;
        public const int AutoStepNum_Max = 50;
        public const int AutoStepNum_Min = 1;
    }
}
