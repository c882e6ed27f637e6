using CSTX;

namespace N8350.APIInstrument
{
    /// <summary>
    /// (N8350)设备通讯端口
    /// 
    /// 1.当前功能说明：
    /// 1. 设备ID说明：
    ///    1.1 当设备ID为0表示：通用相应指令；
    ///    1.2 当ID=1~10 时，指定设备ID。
    ///        在需要交互的命令下，且未指定ID则原样返回；
    /// 2. 通道ChlID说明： 
    ///    2.1 当ChlID=0表示：通用指令无效；
    ///    2.2 当ChlID=0xFF表示，通用型相应指令；
    ///    2.3 当指定 ChlID=1~300时且在对应设备范围内时，指定通道。非法时，则原样返回；
    ///    2.4 ChlID值 由 设备ID号和实际通道组成：ChlID = 设备ID（乘）1000 + 通道号；								 
    ///    
    /// </summary>
    class TNTXPort : CSTX.TTXCSPort
    {
        /// <summary>
        /// The base class is made to lock each operation so concurrent callers do not interleave
        /// requests.
        /// </summary>
        public TNTXPort()
        {
            FUseLockOP = true; // 进行并发锁保护
        }

        /// <summary>
        /// 读取电压的寻址窗口
        /// </summary>
        public override int ReadVDWxsw()
        {
            // Voltage, current and power use window 3 and impedance window 2, as the base port
            // expects per quantity.
            return 3;
        }

        /// <summary>
        /// 读取电流的寻址窗口
        /// </summary>
        public override int ReadADWxsw()
        {
            return 3;
        }

        /// <summary>
        /// 读取功率的寻址窗口
        /// </summary>
        public override int ReadPDWxsw()
        {
            return 3;
        }

        /// <summary>
        /// 读取阻抗的寻址窗口
        /// </summary>
        public override int ReadRDWxsw()
        {
            return 2;
        }

        // 读取容量
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // Reads the whole capacity block in one request.
            int ABeginReg = NAPIConst.C_RegAddr_n_CapD_ModeFun;
            // Count is inclusive of both ends: 312 - 300 + 1 = 13 registers.
            int ACount = NAPIConst.C_RegAddr_f_PIVal - ABeginReg + 1;
            return ReadBuffer(ABeginReg, ACount, out AData, out AErrMsg);
        }


    }

}
