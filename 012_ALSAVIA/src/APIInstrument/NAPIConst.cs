/*
 * Holds the device register addresses for channel settings, readings and test functions, the
 * device's numeric mode codes, and the channel work and protection bit masks. It also converts
 * between those mode codes and TDevModeFunc. DevFuncToInt gives the code to write, IntToDevFunc
 * turns a code read back into an enum value, and GetDevFuncStr gives the display label. Both
 * conversions read the shared G_AppGlobal.IsALSAVIA_BYDSEQ setting, so the two directions agree
 * only if that setting is the same when a code is written and when it is read back. Most test
 * functions use a run of consecutive registers, with settings first and results and a finished
 * flag after.
 */
using CSTX;

namespace ALSAVIA.APIInstrument
{
	static class NAPIConst
	{
		// N6100系統配置
		// 繼電器狀態addr
		public const int C_RegAddr_n_Onoff       = 2; // 设置工作模式的地址 低8位表示工作模式 0表示关闭，1表示CC，2表示CV 3表示CP 4表示CR 9彈性波形
		public const int C_RegAddr_n_Function        = 3; // 设置静态或动态的地址及状态
		/// <summary>
		/// Start of the block that TNTXPort.CapData reads in one call, from 300 through 312, so 312
		/// - 300 + 1 = 13 registers. Every address from here to C_RegAddr_f_PIVal is in that read,
		/// and an address after 312 would not be.
		/// </summary>
		public const int C_RegAddr_n_CapD_ModeFun    = 300; // Cap>300 读写一块数据的开始地址 組態值(n)
		public const int C_RegAddr_n_Chn_state       = 303; // 保護狀態值(n)
		public const int C_RegAddr_n_Chn_Event       = 304; // 事件狀態值(n)
		public const int C_RegAddr_f_CapUVal         = 305; // 外部V值(f)
		public const int C_RegAddr_f_CapIVal         = 306; // 外部I值(f)
		public const int C_RegAddr_f_CapRVal         = 307; // 外部R值(f)
		public const int C_RegAddr_f_CapPVal         = 308; // 外部P值(f)
		public const int C_RegAddr_f_CapTVal         = 309; // 外部Time-On值(f)
		/// <summary>
		/// Listed out of address order, but 312 is the last register of the CapData block, so it
		/// comes back in the same read as the other 300-series values.
		/// </summary>
		public const int C_RegAddr_f_PIVal          = 312; // 最大功率時的電流(f)
		// 量測
		public const int C_RegAddr_f_On_time         = 310;  // 开机时长(f)
		// 专业模式配置
		public const int C_RegAddr_f_PVVal           = 311; // 電子假負載最大功率時的電壓(f)
		/// <summary>
		/// These protection limits at 150 to 152 lie outside the CapData block.
		/// </summary>
		public const int C_RegAddr_f_ProtectP        = 150; // Cap>150 OPP限制功率
		public const int C_RegAddr_f_ProtectV        = 151; // Cap>151 過電壓保護
		public const int C_RegAddr_f_ProtectI        = 152; // Cap>152 過電流保護
		public const int C_RegAddr_f_VMax            = 751; // Cap>751 電壓上限值(f)
		public const int C_RegAddr_f_VMin            = 752; // Cap>752 電壓下限值(f)
		public const int C_RegAddr_f_AMax            = 753; // Cap>753 電流上限值(f)
		public const int C_RegAddr_f_AMin            = 754; // Cap>754 電流下限值(f)
		public const int C_RegAddr_f_PMax            = 755; // Cap>755 功率上限值(f)
		public const int C_RegAddr_f_PMin            = 756; // Cap>756 功率下限值(f)
		public const int C_RegAddr_f_RMax            = 757; // Cap>757 阻抗上限值(f)
		public const int C_RegAddr_f_RMin            = 758; // Cap>758 阻抗下限值(f)
		public const int C_RegAddr_f_RatedV          = 759; // Cap>759 額定電壓(f)
		public const int C_RegAddr_f_RatedA          = 760; // Cap>760 額定電流(f)
		public const int C_RegAddr_f_RatedP          = 761; // Cap>761 額定功率(f)
		public const int C_RegAddr_n_RateEnabled     = 765; // Cap>765 上下限是否啟用,bit0電壓bit1電流bit2功率(n)
		// 普通模式配置
		public const int C_RegAddr_f_CCvalue         = 11; //  CC模式设置的测试值
		public const int C_RegAddr_f_CCRun_time      = 12; //  CC模式设置的测试时间
		public const int C_RegAddr_f_CCRateUp        = 13;
		public const int C_RegAddr_f_CCRateDn        = 14;
		public const int C_RegAddr_f_CVvalue         = 21; //  CV模式设置的测试值
		public const int C_RegAddr_f_CVRun_time      = 22; //  CV模式设置的测试时间
		public const int C_RegAddr_f_CVRateUp        = 23;
		public const int C_RegAddr_f_CVRateDn        = 24;
		public const int C_RegAddr_f_CPvalue         = 31; //  CP模式设置的测试值
		public const int C_RegAddr_f_CPRun_time      = 32; //  CP模式设置的测试时间
		public const int C_RegAddr_f_CRvalue         = 41; //  CR模式设置的测试值
		public const int C_RegAddr_f_CRRun_time      = 42; //  CR模式设置的测试时间
		// 动态配置
		public const int C_RegAddr_n_DCRunmode       = 111; // 工作模式
		public const int C_RegAddr_n_DCTrigle        = 112; // 触发模式
		public const int C_RegAddr_f_DCLa            = 113;
		public const int C_RegAddr_f_DCLb            = 114;
		public const int C_RegAddr_f_DCTa            = 115;
		public const int C_RegAddr_f_DCTb            = 116;
		public const int C_RegAddr_n_DCRuncount      = 117; // 运行次数
		public const int C_RegAddr_f_DCRateUp        = 118;
		public const int C_RegAddr_f_DCRateDn        = 119;
		public const int C_RegAddr_n_DVRunmode       = 121;
		public const int C_RegAddr_n_DVTrigle        = 122;
		public const int C_RegAddr_f_DVLa            = 123;
		public const int C_RegAddr_f_DVLb            = 124;
		public const int C_RegAddr_f_DVTa            = 125;
		public const int C_RegAddr_f_DVTb            = 126;
		public const int C_RegAddr_n_DVRuncount      = 127;
		public const int C_RegAddr_f_DVRateUp        = 128;
		public const int C_RegAddr_f_DVRateDn        = 129;
		public const int C_RegAddr_n_DPRunmode       = 131;
		public const int C_RegAddr_n_DPTrigle        = 132;
		public const int C_RegAddr_f_DPLa            = 133;
		public const int C_RegAddr_f_DPLb            = 134;
		public const int C_RegAddr_f_DPTa            = 135;
		public const int C_RegAddr_f_DPTb            = 136;
		public const int C_RegAddr_n_DPRuncount      = 137;
		public const int C_RegAddr_n_DRRunmode       = 141;
		public const int C_RegAddr_n_DRTrigle        = 142;
		public const int C_RegAddr_f_DRLa            = 143;
		public const int C_RegAddr_f_DRLb            = 144;
		public const int C_RegAddr_f_DRTa            = 145;
		public const int C_RegAddr_f_DRTb            = 146;
		public const int C_RegAddr_n_DRRuncount      = 147;
		// OCP。OPP等測試功能配置項
		public const int C_RegAddr_f_OCP_0           = 820; // 測試起點電壓
		public const int C_RegAddr_f_OCP_1           = 821; // 測試終點電壓
		public const int C_RegAddr_f_OCP_2           = 822; // 開啟延時
		public const int C_RegAddr_f_OCP_3           = 823; // 關閉延時
		public const int C_RegAddr_f_OCP_4           = 824; // 電流變化速率
		public const int C_RegAddr_f_OCP_Ret1        = 825; // 本次OCP，最終值
		public const int C_RegAddr_f_OCP_Ret2        = 826; // 本次OCP，回差值
		public const int C_RegAddr_f_OCP_Ret3        = 827; // 實際運行時間
		public const int C_RegAddr_f_OCP_Ret4        = 828; // 保留
		public const int C_RegAddr_f_OCP_Ret5        = 829; // 保留
		public const int C_RegAddr_n_OCP_Finshed     = 830;

		public const int C_RegAddr_f_OPP_0           = 860; // 測試起點電壓
		public const int C_RegAddr_f_OPP_1           = 861; // 測試終點電壓
		public const int C_RegAddr_f_OPP_2           = 862; // 開啟延時
		public const int C_RegAddr_f_OPP_3           = 863; // 關閉延時
		public const int C_RegAddr_f_OPP_4           = 864; // 電流變化速率
		public const int C_RegAddr_f_OPP_Ret1        = 865; // 本次OPP，最終值
		public const int C_RegAddr_f_OPP_Ret2        = 866; // 本次OPP，回差值
		public const int C_RegAddr_f_OPP_Ret3        = 867; // 實際運行時間
		public const int C_RegAddr_f_OPP_Ret4        = 868; // 保留
		public const int C_RegAddr_f_OPP_Ret5        = 869; // 保留
		public const int C_RegAddr_n_OPP_Finshed     = 870;

		public const int C_RegAddr_f_LE_0            = 900; // 最低電壓
		public const int C_RegAddr_f_LE_1            = 901; // 最低電壓持續時間
		public const int C_RegAddr_f_LE_2            = 902; // 最高電壓
		public const int C_RegAddr_f_LE_3            = 903; // 最高電壓持續時間
		public const int C_RegAddr_f_LE_Ret1         = 904; // 實際運行時間
		public const int C_RegAddr_f_LE_Ret2         = 905; // 實際運行時間
		public const int C_RegAddr_f_LE_Ret3         = 906; // 實際運行時間
		public const int C_RegAddr_n_LE_Finshed      = 907;

		public const int C_RegAddr_f_ShortTime       = 880;

		/// <summary>
		/// The dynamic scan block has nine settings at 920 to 928, two results, and the finished
		/// flag last at 931.
		/// </summary>
		public const int C_RegAddr_f_DynS_0          = 920; // 測試起始電流
		public const int C_RegAddr_f_DynS_1          = 921; // 測試終止電流
		public const int C_RegAddr_f_DynS_2          = 922; // 變化速率A/ms
		public const int C_RegAddr_f_DynS_3          = 923; // 從start調整到end持續的時間ms
		public const int C_RegAddr_f_DynS_4          = 924; // 設定電流上限
		public const int C_RegAddr_f_DynS_5          = 925; // 設定電流下限
		public const int C_RegAddr_f_DynS_6          = 926; // 設定功率上限
		public const int C_RegAddr_f_DynS_7          = 927; // 設定功率下限
		public const int C_RegAddr_f_DynS_8          = 928; // 滯回誤差
		public const int C_RegAddr_f_DynS_Ret1       = 929; // 實際運行時間
		public const int C_RegAddr_f_DynS_Ret2       = 930; // 負載實際功放的時間
		public const int C_RegAddr_n_DynS_Finshed    = 931;

		/// <summary>
		/// Here the finished flag at 948 sits between the result at 947 and the result time at 949,
		/// so the results are not contiguous.
		/// </summary>
		public const int C_RegAddr_n_TT_0            = 940; // 模式
		public const int C_RegAddr_f_TT_1            = 941; // 鎖存基值
		public const int C_RegAddr_n_TT_2            = 942; // 上升沿或下降沿
		public const int C_RegAddr_n_TT_3            = 943; // 切換
		public const int C_RegAddr_f_TT_4            = 944; // 設定值
		public const int C_RegAddr_n_TT_5            = 945; // 鎖存方式
		public const int C_RegAddr_n_TT_6            = 946; // Group
		public const int C_RegAddr_f_TT_7            = 947; // 結果
		public const int C_RegAddr_n_TT_Finshed      = 948; // 是否有值  0未完成 1完成有值 2完成無值
		public const int C_RegAddr_f_TT_Ret1         = 949; // 結果時間

		/// <summary>
		/// The OVP finished flag at 961 comes before the two result registers.
		/// </summary>
		public const int C_RegAddr_f_OVP_0           = 960; // 設置ovp值
		public const int C_RegAddr_n_OVP_Finshed     = 961;
		public const int C_RegAddr_f_OVP_Ret1        = 962; // 實際OVP值
		public const int C_RegAddr_f_OVP_Ret2        = 963; // 實際OVP值VMIN

		/// <summary>
		/// Addresses 800 to 802 also carry the names C_RegAddr_n_VONLock, C_RegAddr_f_VON and
		/// C_RegAddr_f_VOFF below, so either set of names reaches the same register.
		/// </summary>
		public const int C_RegAddr_n_Von_0           = 800; // 有效值
		public const int C_RegAddr_f_Von_1           = 801;
		public const int C_RegAddr_f_Von_2           = 802;
		public const int C_RegAddr_f_Von_3           = 803;
		public const int C_RegAddr_f_Von_4           = 804;
		public const int C_RegAddr_f_Von_5           = 805;
		public const int C_RegAddr_n_EnabledVonVoff  = 783; // 有效值
		// Von功能专用
		public const int C_RegAddr_n_VONLock         = 800;
		public const int C_RegAddr_f_VON			   = 801;
		public const int C_RegAddr_f_VOFF			   = 802;

		/// <summary>
		/// Only 161, 163 to 165 and 167 to 168 are named here; 162 and 166 are not.
		/// </summary>
		public const int C_RegAddr_f_FD_161          = 161; // 充電狀態電壓值R
		public const int C_RegAddr_f_FD_163          = 163;
		public const int C_RegAddr_f_FD_164          = 164;
		public const int C_RegAddr_f_FD_165          = 165; // 這個不讀出來
		public const int C_RegAddr_f_FD_167          = 167; // 非充電狀態電流值R
		public const int C_RegAddr_f_FD_168          = 168; // 非充電狀態電壓值R

		/// <summary>
		/// Mode codes written to or read from the device. Discharge and SEQ_PRIRALOR share 109, so
		/// a read of 109 needs the IsALSAVIA_BYDSEQ setting to tell them apart.
		/// </summary>
		public const int C_MFunc_Close    = 0;
		public const int C_MFunc_CC       = 1;
		public const int C_MFunc_CV       = 2;
		public const int C_MFunc_CP       = 3;
		public const int C_MFunc_CR       = 4;
		public const int C_MFunc_CCD      = 5;
        public const int C_MFunc_CVD      = 6;
        public const int C_MFunc_CPD      = 7;
        public const int C_MFunc_CRD      = 8;
        public const int C_MFunc_OCP      = 100;
		public const int C_MFunc_OPP      = 102;
        public const int C_MFunc_LoadEffect = 103;
		public const int C_MFunc_ShortTest  = 104;
		public const int C_MFunc_DynScan    = 105;
		public const int C_MFunc_TimeTest   = 106;
		public const int C_MFunc_OVP        = 107; // 過壓瞬態測試

		public const int C_MFunc_VonVoff = 108; // 有效值測試
		public const int C_MFunc_Discharge = 109; // 放電
		public const int C_MFunc_SEQ_PRIRALOR   = 109; // SEQ
		/// <summary>
		/// Written for SEQ when IsALSAVIA_BYDSEQ is off, and read back as SEQ whatever that setting
		/// is.
		/// </summary>
		public const int C_MFunc_SEQ_V3    = 129; // SEQV3

		/// <summary>
		/// These have the same values as the CC, CV, CP, CR and SENSE members of TDevChlWorkFunc.
		/// </summary>
		public const int C_WORK_BIT_CC      = 0x01;  // CC==1
		public const int C_WORK_BIT_CV      = 0x02;  // CV==1
		public const int C_WORK_BIT_CP      = 0x04;  //  CP==1
		public const int C_WORK_BIT_CR      = 0x08;  // CR==1
		public const int C_WORK_BIT_SENSE   = 0x10;  // Sense==1
		//每通道繼電器工作狀態
		public const int CZT_BIT_OV    = 0x0001;
		public const int CZT_BIT_OC    = 0x0002;    //电流过载标志
		public const int CZT_BIT_OP    = 0x0004;    //功率过载标志
		public const int CZT_BIT_OT    = 0x0008;  // 超时标志
		public const int CZT_BIT_RevVolt = 0x0010; // 反接
		public const int CZT_BIT_RevCurr = 0x0020; // 反流
		public const int CZT_BIT_OVP = 0x0040;    //电压过保护标志
		public const int CZT_BIT_OCP = 0x0080;    //电流OCP标志
		public const int CZT_BIT_OPP = 0x0100;    //OPP标志

		/// <summary>
		/// Any value without a case, TDevModeFunc.None included, keeps the starting C_MFunc_CC. So
		/// None is sent as 1, and IntToDevFunc reads it back as CC, not None.
		/// </summary>
		public static int DevFuncToInt(TDevModeFunc AValue)
		{
			int Result = C_MFunc_CC;
			switch (AValue)
			{
				case TDevModeFunc.CC: Result = C_MFunc_CC; break;
				case TDevModeFunc.CV: Result = C_MFunc_CV; break;
				case TDevModeFunc.CP: Result = C_MFunc_CP; break;
				case TDevModeFunc.CR: Result = C_MFunc_CR; break;
				case TDevModeFunc.CCD: Result = C_MFunc_CCD; break;
				case TDevModeFunc.CVD: Result = C_MFunc_CVD; break;
				case TDevModeFunc.CPD: Result = C_MFunc_CPD; break;
				case TDevModeFunc.CRD: Result = C_MFunc_CRD; break;
				case TDevModeFunc.shortTest: Result = C_MFunc_ShortTest; break;
				// Discharge always gives 109. With IsALSAVIA_BYDSEQ on, SEQ also gives 109, so
				// DevFuncToInt(Discharge) = 109 while IntToDevFunc(109) = SEQ.
				case TDevModeFunc.Discharge: Result = C_MFunc_Discharge; break;
				// SEQ sends 109 under the IsALSAVIA_BYDSEQ setting and 129 otherwise. This must
				// match the read side in IntToDevFunc.
				case TDevModeFunc.SEQ:
					if(G_AppGlobal.IsALSAVIA_BYDSEQ)
					{
						Result = C_MFunc_SEQ_PRIRALOR;
					}
					else 
					{
						Result= C_MFunc_SEQ_V3;
					}
					break;
				case TDevModeFunc.Von: Result = C_MFunc_VonVoff; break;
				case TDevModeFunc.OCP: Result = C_MFunc_OCP; break;
				case TDevModeFunc.OPP: Result = C_MFunc_OPP; break;
				case TDevModeFunc.LoadEffect: Result = C_MFunc_LoadEffect; break;
				case TDevModeFunc.DynScan: Result = C_MFunc_DynScan; break;
				case TDevModeFunc.TimeTest: Result = C_MFunc_TimeTest; break;
				case TDevModeFunc.OVP: Result = C_MFunc_OVP; break;
			}
			return Result;
		}

		/// <summary>
		/// Codes with no case, and 0, give TDevModeFunc.None. With IsALSAVIA_BYDSEQ off, 109 gives
		/// Discharge and 129 gives SEQ. With it on, both 109 and 129 give SEQ, and no code gives
		/// Discharge.
		/// </summary>
		public static TDevModeFunc IntToDevFunc(int AValue)
		{
			TDevModeFunc Result = TDevModeFunc.None;
			// Under IsALSAVIA_BYDSEQ, code 109 means SEQ and not Discharge, so this check must come
			// before the switch.
			if (G_AppGlobal.IsALSAVIA_BYDSEQ)
			{
				if( AValue == C_MFunc_Discharge)
				{
					Result = TDevModeFunc.SEQ;
					// Returning here keeps the switch's 109 case, which would give Discharge, from
					// being reached.
					return Result;
				}
			}
			switch (AValue)
			{
				// Close has no enum member of its own, so 0 leaves None.
				case C_MFunc_Close: break;
				case C_MFunc_CC: Result = TDevModeFunc.CC; break;
				case C_MFunc_CV: Result = TDevModeFunc.CV; break;
				case C_MFunc_CP: Result = TDevModeFunc.CP; break;
				case C_MFunc_CR: Result = TDevModeFunc.CR; break;
				case C_MFunc_CCD: Result = TDevModeFunc.CCD; break;
                case C_MFunc_CVD: Result = TDevModeFunc.CVD; break;
                case C_MFunc_CPD: Result = TDevModeFunc.CPD; break;
                case C_MFunc_CRD: Result = TDevModeFunc.CRD; break;
                case C_MFunc_ShortTest: Result = TDevModeFunc.shortTest; break;
				case C_MFunc_Discharge: Result = TDevModeFunc.Discharge; break;
				case C_MFunc_SEQ_V3: Result = TDevModeFunc.SEQ; break;
				case C_MFunc_VonVoff: Result = TDevModeFunc.Von; break;
				case C_MFunc_OCP: Result = TDevModeFunc.OCP; break;
				case C_MFunc_OPP: Result = TDevModeFunc.OPP; break;
				case C_MFunc_LoadEffect: Result = TDevModeFunc.LoadEffect; break;
				case C_MFunc_DynScan: Result = TDevModeFunc.DynScan; break;
				case C_MFunc_TimeTest: Result = TDevModeFunc.TimeTest; break;
				case C_MFunc_OVP: Result = TDevModeFunc.OVP; break;
			}
			return Result;
		}

		/// <summary>
		/// Most labels are the member name, but shortTest shows "Short", Von "On Load", LoadEffect
		/// "Load Effect" and TimeTest "Time Measure". None, and any value without a case, returns
		/// an empty string.
		/// </summary>
		public static string GetDevFuncStr(TDevModeFunc AValue)
		{
			string Result = "";
			switch (AValue)
			{
				case TDevModeFunc.CC: Result = "CC"; break;
				case TDevModeFunc.CV: Result = "CV"; break;
				case TDevModeFunc.CP: Result = "CP"; break;
				case TDevModeFunc.CR: Result = "CR"; break;
				case TDevModeFunc.CCD: Result = "CCD"; break;
				case TDevModeFunc.CVD: Result = "CVD"; break;
				case TDevModeFunc.CPD: Result = "CPD"; break;
				case TDevModeFunc.CRD: Result = "CRD"; break;
				case TDevModeFunc.shortTest: Result = "Short"; break;
				case TDevModeFunc.Discharge: Result = "Discharge"; break;
				case TDevModeFunc.SEQ: Result = "SEQ"; break;
				case TDevModeFunc.Von: Result = "On Load"; break;
				case TDevModeFunc.OCP: Result = "OCP"; break;
				case TDevModeFunc.OPP: Result = "OPP"; break;
				case TDevModeFunc.LoadEffect: Result = "Load Effect"; break;
				case TDevModeFunc.DynScan: Result = "DynScan"; break;
				case TDevModeFunc.TimeTest: Result = "Time Measure"; break;
				case TDevModeFunc.OVP: Result = "OVP"; break;
			}
			return Result;
		}
	}
}
