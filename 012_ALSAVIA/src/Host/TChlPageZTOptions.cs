/*
 * Bit options for a channel page, with a single option besides None.
 */
using System;
using CPub;


namespace ALSAVIA.Host
{
	[Flags]
	public enum TChlPageZTOptions
	{
		None = 0x00000000,
		szoErrorMeasData = 0x00000001,	//保护或出错时设置通道设置值为零
	}
}
