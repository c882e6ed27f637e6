namespace ALSAVIA.APIInstrument
{
	/// <summary>
	/// Serial port for the ALSAVIA. Its lock option is turned on in the constructor.
	/// </summary>
	class TNTXPort : CSTX.TTXCSPort
	{
		public TNTXPort() : base()
		{
			FUseLockOP = true;
		}
		//     VDC 通道0  電壓合併讀寫
		public override int ReadVDWxsw()
		{
			return 3;
		}
		//      IDC 通道2  電流合併讀寫
		public override int ReadADWxsw()
		{			
			return 3;
		}
		//      PDC 通道4  功率合併讀寫
		public override int ReadPDWxsw()
		{			
			return 3;
		}
		//      RDC 通道6  阻抗合併讀寫
		public override int ReadRDWxsw()
		{			
			return 2;
		}
		/// <summary>
		/// Reads 13 registers, from 300 through 312 (312 - 300 + 1), as one block.
		/// </summary>
		public override int CapData(out byte[] AData, out string AErrMsg)
		{		// cap整塊讀
			int XAddrStar = 300;
			int XReadCount = 312 - XAddrStar + 1;
			int Result = ReadBuffer(XAddrStar, XReadCount, out AData, out AErrMsg);
			return Result;
		}
	}

}
