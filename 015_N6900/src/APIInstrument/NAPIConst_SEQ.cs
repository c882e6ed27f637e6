using CSTX;
using CPub;
namespace N6900.APIInstrument
{

    /// <summary>
    /// N6900二次脚本的寄存器地址定义
    /// </summary>
    static class NAPIConst_SEQ
    {
        #region 寄存器地址

        /// <summary>
        /// 当前编辑的文件号
        /// </summary>
        public const int C_RegAddr_n_FileEdit = 91;
        /// <summary>
        /// 编辑文件聚合数
        /// </summary>
        public const int C_RegAddr_n_File_Len = 92;
        /// <summary>
        /// 连贯文件号
        /// </summary>
        public const int C_RegAddr_n_File_Link = 133;
        /// <summary>
        /// 连贯的次数
        /// </summary>
        public const int C_RegAddr_n_File_Loop = 134;

        /// <summary>
        /// 当前编辑的STEP号
        /// </summary>
        public const int C_RegAddr_n_StepEdit = 93;

        /// <summary>
        /// 当前编辑的STEP的工作模式
        /// </summary>
        public const int C_RegAddr_n_Step_Mode = 94;
        /// <summary>
        /// STEP CV H量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CVHValue = 95;
        /// <summary>
        /// STEP CV L量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CVLValue = 96;
        /// <summary>
        /// STEP CC H量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CCHValue = 97;
        /// <summary>
        /// STEP CC L量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CCLValue = 98;
        /// <summary>
        /// STEP CR H量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CRHValue = 99;
        /// <summary>
        /// STEP CR L量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CRLValue = 100;
        /// <summary>
        /// STEP CP H量程值
        /// </summary>
        public const int C_RegAddr_f_Step_CPHValue = 101;
        /// <summary>
        /// STEP CC, CR ,CP 的斜率1
        /// </summary>
        public const int C_RegAddr_f_Step_CSlope1 = 102;
        /// <summary>
        /// STEP CC, CR ,CP 的斜率2
        /// </summary>
        public const int C_RegAddr_f_Step_CSlope2 = 103;
        /// <summary>
        /// STEP CV 的斜率1
        /// </summary>
        public const int C_RegAddr_f_Step_VSlope1 = 104;
        /// <summary>
        /// STEP CV 的斜率2
        /// </summary>
        public const int C_RegAddr_f_Step_VSlope2 = 105;
        /// <summary>
        /// 循环运行时间
        /// </summary>
        public const int C_RegAddr_f_SEQ_StepTime = 113;
        /// <summary>
        /// STEP 选择电压，电流，功率的上下限
        /// </summary>
        public const int C_RegAddr_n_CheckLBS = 106;
        /// <summary>
        /// STEP 电压的上限
        /// </summary>
        public const int C_RegAddr_f_CheckVH = 107;
        /// <summary>
        /// STEP 电压的下限
        /// </summary>
        public const int C_RegAddr_f_CheckVL = 108;
        /// <summary>
        /// STEP 电流的上限
        /// </summary>
        public const int C_RegAddr_f_CheckCH = 109;
        /// <summary>
        /// STEP 电流的下限
        /// </summary>
        public const int C_RegAddr_f_CheckCL = 110;
        /// <summary>
        /// STEP 功率的上限
        /// </summary>
        public const int C_RegAddr_f_CheckPH = 111;
        /// <summary>
        /// STEP 功率的下限
        /// </summary>
        public const int C_RegAddr_f_CheckPL = 112;

        /// <summary>
        /// 保存测试数据
        /// </summary>
        public const int C_RegAddr_n_Save = 114;
        /// <summary>
        /// 自动执行的切换状态参数
        /// </summary>
        public const int C_RegAddr_n_RunZT = 115;
        /// <summary>
        /// 自动执行的文件号
        /// </summary>
        public const int C_RegAddr_n_RunFile = 116;

        /// <summary>
        /// 循环次数计数器
        /// </summary>
        public const int C_RegAddr_n_RunLoopCount = 216;

        #endregion

        #region 其它常量
        /// <summary>
        /// 文件号的最大值
        /// </summary>
        public const int SEQFile_Max = 4;
        /// <summary>
        /// 文件号的最小值
        /// </summary>
        public const int SEQFile_Min = 1;
        /// <summary>
        /// 文件链接号的最大值
        /// </summary>
        public const int SEQLink_Max = 4;
        /// <summary>
        /// 文件链接号的最小值
        /// </summary>
        public const int SEQLink_Min = 0;
        /// <summary>
        /// 文件循环链接的最大值
        /// </summary>
        public const int SEQLoop_Max = 60000;
        /// <summary>
        /// 文件循环链接的最小值
        /// </summary>
        public const int SEQLoop_Min = 0;
        /// <summary>
        /// 文件的Step字符串个数的最大值
        /// </summary>
        public const int SEQStepNum_Max = 50;
        /// <summary>
        /// 文件的Step字符串个数的最小值
        /// </summary>
        public const int SEQStepNum_Min = 1;
        /// <summary>
        /// 步态的运行时间值
        /// </summary>
        public const int SEQStepTime_Max = 10000000;
        /// <summary>
        /// 步态的运行时间值
        /// </summary>
        public const int SEQStepTime_Min = 0;

        #endregion
    }
}
