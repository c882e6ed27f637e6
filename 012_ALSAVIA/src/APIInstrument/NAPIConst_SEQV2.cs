/*
 * Register addresses for the SEQV2 sequence test, all in one consecutive run from 500 to 511, so
 * the settings and the progress counters form a single block of twelve registers.
 */
namespace ALSAVIA.APIInstrument
{
	static class NAPIConst_SEQV2
	{
		/// 序列测试功能配置项
		public const int C_RegAddr_n_CC_SEQ_LENGTH           = 500; // 序列测试步驟總長
		public const int C_RegAddr_n_CC_SEQ_EDIT_STEP        = 501; // 啟動步驟
		public const int C_RegAddr_f_CC_SEQ_SET_VALUE        = 502; // 設定
		public const int C_RegAddr_f_CC_SEQ_ON_TIME          = 503; //  Ton
		public const int C_RegAddr_f_CC_SEQ_OFF_TIME         = 504; //  Tof
		public const int C_RegAddr_n_CC_SEQ_STEP_CYCLE       = 505; //  重複
		public const int C_RegAddr_n_CC_SEQ_CYCLE            = 506; // 步驟重複時間
		public const int C_RegAddr_n_CC_SEQ_TIME_STAMP       = 507;
		public const int C_RegAddr_n_CC_SEQ_CURRENT_STEP     = 508;
		public const int C_RegAddr_n_CC_SEQ_CURRENT_STEP_CYCLE = 509;
		public const int C_RegAddr_n_CC_SEQ_CURRENT_CYCLE    = 510;
		public const int C_RegAddr_n_CC_SEQ_STATUS           = 511; // 下發設定值
	}
}
