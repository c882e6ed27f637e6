using System;
using CPub;

namespace ALSAVIA.HostAutotest
{
	/// <summary>
	/// 測試對像狀態
	/// </summary>
	public enum TXMObjectRunZT
	{
		/// <summary>
		/// Life cycle of a test object; None is the default value.
		/// </summary>
		None = 0,	//未初始化
		Begin = 1,	//初始化
		Running = 2,	//執行中
		End = 3,	//結束
		Stop = 4,	//停止
		Exception = 5,	//異常
	}
}
