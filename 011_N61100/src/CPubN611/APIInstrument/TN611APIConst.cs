namespace CPubN611.APIInstrument
{
    public static class NAPIConst_LM
    {
        //===========参数常数
        public const int C_RegAddr_n_EditFile = 502;   //RW (取值1-10)
        public const int C_RegAddr_n_StepCount = 503;  //R  (取值1-200)
        public const int C_RegAddr_n_Loop = 504;   //RW
        public const int C_RegAddr_n_Link = 505;  //RW
        //Modify 
        public const int C_RegAddr_n_Mode = 509;   //R
        public const int C_RegAddr_f_UPSlew = 507;    //RW    //Mode=2有效
        public const int C_RegAddr_f_DNSlew = 508;    //RW    //Mode=2有效
        public const int C_RegAddr_n_CheckLBS = 510;   //R  00 NULL 01 L 02 S 03LS
        public const int C_RegAddr_f_CheckL = 512;    //检查下临界 检查Voltage或SetValue
        public const int C_RegAddr_f_CheckH = 513;    //检查上临界
        public const int C_RegAddr_n_StepEdit = 514;   //R
        public const int C_RegAddr_f_StepValue = 515;     //RW
        public const int C_RegAddr_f_StepOnTime = 516;       //RW 
        /// <summary>
        /// Time unit codes: 0 and 2 both select m, 1 selects u, and 3 selects s.
        /// </summary>
        public const int C_RegAddr_n_StepTimeDW = 517;//RW 0-1m 1u 2m 3s
        public const int C_RegAddr_n_RunFile = 518;//RW 执行文件编号
        public const int C_RegAddr_n_Ret = 519;//运行状态返回
        public const int C_RegAddr_n_Ret_Loop = 522;//真实执行次数

        /// <summary>
        /// Program file numbers range from 1 to 10, loop counts from 0 to 60000, and step counts
        /// from 1 to 200. Values sent to the device must stay inside these bounds.
        /// </summary>
        public const int File_Max = 10;
        public const int File_Min = 1;

        public const int File_LoopMax = 60000;
        public const int File_LoopMin = 0;
        public const int StepNum_Max = 200;
        public const int StepNum_Min = 1;
    }

    public static class NAPIConst_SEQ
    {
        /// <summary>
        /// Same register set as the list block, but shifted to the 2xx range for SEQ. The file,
        /// loop and step bounds are the same as in NAPIConst_LM.
        /// </summary>
        public const int C_RegAddr_n_EditFile = 202;   //RW (取值1-10)
        public const int C_RegAddr_n_StepCount = 203;  //R  (取值1-200)
        public const int C_RegAddr_n_Loop = 204;   //RW
        public const int C_RegAddr_n_Link = 205;  //RW

        public const int C_RegAddr_n_StepEdit = 207;     //R
        public const int C_RegAddr_n_StepMode = 208;   //RW
        public const int C_RegAddr_f_StepValue = 210;
        public const int C_RegAddr_f_StepOnTime = 211;       //RW 
        public const int C_RegAddr_f_StepUPSlew = 212;    //RW
        public const int C_RegAddr_f_StepDNSlew = 213;    //RW

        public const int C_RegAddr_n_StepTimeDW = 214;//RW 0-1m 1u 2m 3s

        public const int C_RegAddr_n_StepCVSleep = 215;//RW 0 Mode=1 有效 起始Off

        public const int C_RegAddr_n_StepCheckLBS = 250;   //R  00 NULL 01 L 02 S 03LS
        public const int C_RegAddr_f_StepCheckL = 252;    //检查下临界 检查Voltage或SetValue
        public const int C_RegAddr_f_StepCheckH = 253;    //检查上临界

        public const int C_RegAddr_n_Save = 258;
        public const int C_RegAddr_n_RunFile = 257;//RW 执行文件编号
        public const int C_RegAddr_n_Ret = 255;//运行状态返回
        public const int C_RegAddr_n_Ret_Loop = 259;//真实执行次数

        //SEQ C_MFunc_SEQ 129

        public const int File_Max = 10;
        public const int File_Min = 1;

        public const int File_LoopMax = 60000;
        public const int File_LoopMin = 0;
        public const int StepNum_Max = 200;
        public const int StepNum_Min = 1;
    }
}
