namespace ALSAVIA.APIInstrument
{
	/// <summary>
	/// Register addresses and limits for the V3.0 sequence test.
	/// </summary>
	static class NAPIConst_SEQV3
	{
		/// 序列测试功能V3.0配置项
		public const int C_RegAddr_n_Auto_totalNum = 200; // R  支持测试文件和页面数
		public const int C_RegAddr_n_Auto_FreeSize = 201; // R  剩余可用列表aD值
		public const int C_RegAddr_n_Auto_File = 202; // W  测试文件ID
		public const int C_RegAddr_n_Auto_StepNum = 203; // W  测试步骤总数，最大值根据总容量平均划分
		public const int C_RegAddr_n_Auto_Loop = 204; // W  测试通道循环次数
		public const int C_RegAddr_n_Auto_Link = 205; // W  测试步骤的衔接
		/// <summary>
		/// The step number is 1-based and must not be above the value written to 203.
		/// </summary>
		public const int C_RegAddr_n_Auto_Step = 207; // W  设置当前测试步骤，范围1-StepNum
		/// <summary>
		/// This numbering differs from C_MFunc: CR is 2 and CP is 3, in the same order as TSEQ_MF.
		/// </summary>
		public const int C_RegAddr_n_Auto_Mode = 208; // W  测试模式 0：CC，1：CV，2：CR，3：CP，4：NONE
		public const int C_RegAddr_f_Auto_SetValue = 210; // W  设定值，根据序列测试模式带单位，
		public const int C_RegAddr_f_Auto_OnTime = 211; // W  开启时间
		public const int C_RegAddr_f_Auto_CSlope1 = 212; // W  压摆率
		public const int C_RegAddr_f_Auto_CSlope2 = 213; // W  保留，默认0
		public const int C_RegAddr_n_Auto_CheckLBS = 250; // W  测试完成后检查有效值判断，0：OFF；1：ChkV；2：ChkA；3：ChkW
		public const int C_RegAddr_n_Auto_CheckLBS_OP = 251; // W  测试完成后检查有效值判断结果 0：Pass；1：Fail；
		public const int C_RegAddr_f_Auto_CheckL = 252; // W  最低有效值
		public const int C_RegAddr_f_Auto_CheckH = 253; // W  最高有效值
		public const int C_RegAddr_n_Auto_Result = 255; // R  实际测试结果，MCU返回HOST判定值；0：通过；1：失败
		public const int C_RegAddr_n_Auto_Run = 257; // W  启动测试起始位
		public const int C_RegAddr_n_Auto_Save = 258; // W  程序保存起始位


		/// <summary>
		/// These limits are zero until LoadObj runs. The check-value limits for V, A and P are
		/// never set in this class.
		/// </summary>
		public static int SEQFile_Max;
		public static int SEQFile_Min;
		public static int SEQStepNum_Max;
		public static int SEQStepNum_Min;
		public static double SEQStepTime_Max;
		public static double SEQStepTime_Min;
		public static double SEQChekV_Max;
		public static double SEQChekV_Min;
		public static double SEQChekA_Max;
		public static double SEQChekA_Min;
		public static double SEQChekP_Max;
		public static double SEQChekP_Min;


		public static void LoadObj()
		{
			SEQFile_Min = 1;
			SEQFile_Max = 4;
			SEQStepNum_Min = 1;
			SEQStepNum_Max = 100;
			SEQStepTime_Min = 0;
			SEQStepTime_Max = 10000000;
		
		}
		public static void FreeObj()
		{
		
		}

	}
}
