using ALSAVIA.APIInstrument;

namespace ALSAVIA.Host
{
	/// <summary>
	/// 測試通用的寄存器操作返回值
	/// </summary>
	public enum THandRet
	{ 
		/// <summary>
		/// Error is 0, so an unset or default value counts as an error.
		/// </summary>
		Error = 0,
		OK = 1,
		Goto = 2,
		Repeat = 3,			//相同動作進入下一項目
		Finish = 4,			//當前動作項目完成
		FinishAndStop = 5,	//全部項目動作停止,如 OCP有值
	}

	/// <summary>
	/// Run state of a host test program; Exp means the run cannot go on.
	/// </summary>
	public enum THostXMRunZT
	{
		None = 0,			//程序未開始
		Start = 1,			//開始
		NextObj = 2,		//移至下一個
		Process = 3,		//測試過程
		Finish = 4,			//完成
		Stop = 5,			//中止
		End = 6,			//全部結束
		Wait = 7,			//等待
		Loop = 8,			//表示頭
		Exp = 9,			//異常狀體，無法繼續下去
	}

	/// <summary>
	/// 错误类型及标志
	/// </summary>
	public enum THostErrorFlag
	{ 
		/// <summary>
		/// A flag bit, so more error flags can be ORed with it.
		/// </summary>
		eofStop = 0x00000001,
	}
}
