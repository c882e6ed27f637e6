using System;
using FenveDor;
using N3918.Host;

namespace N3918.APIInstrument
{
    /// <summary>
    /// (N3918)设备通讯端口
    /// 采样数据块: 寄存器 2~7, 每个寄存器4字节
    ///   2 输出开关(与 THostChl.PutInput 写入的寄存器相同), 3 实际电压, 4 电压设定值,
    ///   5 实际电流, 6 电流设定值, 7 实际功率
    /// 8 电压上限, 9 电流上限 (设备配置时读入 MC8K 的 M_V, M_I)
    /// </summary>
    public class TNTXPort : CSTX.TTXCSPort
    {
        public const int C_RegAddr_n_Onoff = 2;
        public const int C_RegAddr_f_CapV = 3;
        public const int C_RegAddr_f_CapA = 5;
        public const int C_RegAddr_f_CapP = 7;
        public const int C_RegAddr_f_MaxV = 8;
        public const int C_RegAddr_f_MaxA = 9;

        public TNTXPort()
        {
            FUseLockOP = true; // 进行并发锁保护
        }

        // 读取采样数据
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // Count is inclusive of both ends: 7 - 2 + 1 = 6 registers.
            return ReadBuffer2(C_RegAddr_n_Onoff, C_RegAddr_f_CapP, out AData, out AErrMsg);
        }

        /// <summary>
        /// 解析 CapData 读到的采样数据块: 寄存器n 位于 (n-2)*4 字节处
        /// </summary>
        public void GetCapData(byte[] AData, int ADataCount, ref TRXTimeSlice ASlice)
        {
            ASlice.IsON = TConvData.ParseInt(ref AData, (C_RegAddr_n_Onoff - C_RegAddr_n_Onoff) * 4) != 0;
            ASlice.VValue = TConvData.ParseFloat(ref AData, (C_RegAddr_f_CapV - C_RegAddr_n_Onoff) * 4);
            ASlice.AValue = TConvData.ParseFloat(ref AData, (C_RegAddr_f_CapA - C_RegAddr_n_Onoff) * 4);
            // 功率取绝对值
            ASlice.PValue = Math.Abs(TConvData.ParseFloat(ref AData, (C_RegAddr_f_CapP - C_RegAddr_n_Onoff) * 4));
        }
    }
}
