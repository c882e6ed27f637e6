using System;
using CSTX;
using CPub;
using FenveDor;

namespace N6900.APIInstrument
{
    #region 全局枚举
    /// <summary>
    /// 设备的工作模式类型定义
    /// </summary>
    public enum TDevModeFunc : int
    {
        /// <summary>
        /// 静态 恒流
        /// </summary>
        CC = 0,
        /// <summary>
        /// 静态 恒压
        /// </summary>
        CV = 1,
        /// <summary>
        /// 静态 恒阻
        /// </summary>
        CR = 2,
        /// <summary>
        /// 静态 恒功率
        /// </summary>
        CP = 3,
        /// <summary>
        /// 动态 恒流
        /// </summary>
        CCD = 4,
        /// <summary>
        /// 等效串联电阻
        /// </summary>
        ESR = 5,
        /// <summary>
        /// 二次文件
        /// </summary>
        SEQ = 6,
        /// <summary>
        /// 放电
        /// </summary>
        Discharge = 7,
        /// <summary>
        /// 充电
        /// </summary>
        Charge = 8,
        /// <summary>
        /// 过流保护测试
        /// </summary>
        OCP = 9,
        /// <summary>
        /// 动态 恒压
        /// </summary>
        CVD = 10,
        /// <summary>
        /// 动态 恒阻
        /// </summary>
        CRD = 11,
        /// <summary>
        /// 太阳能最大功能点跟踪
        /// </summary>
        MPPT = 12,
        /// <summary>
        /// 反极测试
        /// </summary>
        FJ = 13,
    }

    /// <summary>
    /// 负载的状态、事件类型定义
    /// </summary>
    [Flags]
    public enum TDevChlStates : int
    {
        /// <summary>
        /// 正常
        /// </summary>
        None = 0,
        /// <summary>
        /// 过压 OV
        /// </summary>
        OV = 0x01,
        /// <summary>
        /// 过流 OC
        /// </summary>
        OC = 0x02,
        /// <summary>
        /// 过功率 OP
        /// </summary>
        OP = 0x04,
        /// <summary>
        /// 过温 OT
        /// </summary>
        OT = 0x08,
        /// <summary>
        /// 欠压 RV
        /// </summary>
        RV = 0x10,
        /// <summary>
        /// 带源电流 RC
        /// </summary>
        RC = 0x20,
        /// <summary>
        /// 过压保护 OVP
        /// </summary>
        OVP = 0x40,
        /// <summary>
        /// 过流保护 OCP
        /// </summary>
        OCP = 0x80,
        /// <summary>
        /// 过功率保护 OPP
        /// </summary>
        OPP = 0x100,
        /// <summary>
        ///  过温保护 OTP
        /// </summary>
        OTP = 0x200,
        /// <summary>
        /// 短路 Short
        /// </summary>
        Short = 0x400,
        /// <summary>
        /// 远端感应 Sense
        /// </summary>
        Sense = 0x800,
        /// <summary>
        /// 极性故障
        /// </summary>
        Err = 0x1000,
        /// <summary>
        /// 数值的最大值
        /// </summary>
        chesMax = Err + 1,
    }

    /// <summary>
    /// 电子负载 静态模式恒流高低档
    /// </summary>
    public enum TDevCCRange : int
    {
        /// <summary>
        /// 恒流 高
        /// </summary>
        H = 0,
        /// <summary>
        /// 恒流 低
        /// </summary>
        L = 1,
        /// <summary>
        /// 恒流 中 
        /// </summary>
        M = 2,
    }

    /// <summary>
    /// 动态读写常数的类型
    /// </summary>
    public enum TDevPropFunc : int
    {
        /// <summary>
        /// 未知
        /// </summary>
        None,
        /// <summary>
        /// 所有属性
        /// </summary>
        Prop,
        /// <summary>
        /// 仅限Von,VonLock,VOff
        /// </summary>
        VOnOff,
        /// <summary>
        /// 除了Von,VonLock,VOff，其它属性。
        /// </summary>
        Onther,
    }

    #endregion

    /// <summary>
    /// N6900的数据接收处理类
    /// </summary>
    public class TNTXPort : TTXCSPort
    {
        /// <summary>
        /// 恒流模式下，系统反馈回来最小档位
        /// </summary>
        private int FMNCCRange;
        /// <summary>
        /// 恒压模式下，系统反馈回来最小档位
        /// </summary>
        private int FMNCVRange;
        /// <summary>
        /// 恒阻模式下，系统反馈回来最小档位
        /// </summary>
        private int FMNCRRange;

        /// <summary>
        /// Ranges start at L until the device reports otherwise; ReadRangeTow returns them in debug
        /// runs.
        /// </summary>
        public TNTXPort()
        {
            FUseLockOP = true;

            FMNCCRange = (int)TDevCCRange.L;
            FMNCVRange = (int)TDevCCRange.L;
            FMNCRRange = (int)TDevCCRange.L;
        }

        protected override void LoadConfig()
        {
            FPrecisionV = PublicSys.ReadIniDouble("Device", "precisionV", 0.01);
            FPrecisionA = PublicSys.ReadIniDouble("Device", "precisionI", 0.01);
        }

        /// <summary>
        /// 读取二次量程的界限
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AMin"></param>
        /// <param name="AMax"></param>
        /// <returns></returns>
        public bool ReadBoundInteger(int ARegAddr, out int AMin, out int AMax)
        {
            // Both outs default to 0, so a failed register read leaves that bound at 0 while still
            // returning true.
            AMin = 0;
            AMax = 0;
            bool Result = false;
            // Debug runs return a fixed range of 0..99 without touching the port.
            if (G_DebugInfo.DebugTXRun)
            {
                AMin = 0;
                AMax = 99;
                Result = true;
                return Result;
            }
            if (!Connected)
            {
                return Result;
            }

            int xData;
            // Bounds are stored at an offset from the base register: max at 1000 + addr, min at
            // 2000 + addr.
            if (ReadInteger(NAPIConst.C_MAP_BOUND_MAX + ARegAddr, out xData))
            {
                AMax = xData;
            }
            if (ReadInteger(NAPIConst.C_MAP_BOUND_MIN + ARegAddr, out xData))
            {
                AMin = xData;
            }
            Result = true;
            return Result;
        }

        /// <summary>
        /// 读取二次量程的界限
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AMin"></param>
        /// <param name="AMax"></param>
        /// <returns></returns>
        public bool ReadBoundFloat(int ARegAddr, out double AMin, out double AMax)
        {
            // Same rules as ReadBoundInteger, for float registers.
            AMin = 0;
            AMax = 0;
            bool Result = false;
            if (G_DebugInfo.DebugTXRun)
            {
                AMin = 0;
                AMax = 99;
                Result = true;
                return Result;
            }
            if (!Connected)
            {
                return Result;
            }

            double xData;
            if (ReadFloat(NAPIConst.C_MAP_BOUND_MAX + ARegAddr, out xData))
            {
                AMax = xData;
            }
            if (ReadFloat(NAPIConst.C_MAP_BOUND_MIN + ARegAddr, out xData))
            {
                AMin = xData;
            }
            Result = true;
            return Result;
        }

        /// <summary>
        /// 读取信息全的反馈的数据
        /// </summary>
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // Reads the block from State1 to Function inclusive: 13 - 4 + 1 = 10 registers.
            int xAddrBegin = NAPIConst.C_RegAddr_n_State1;
            int xRegCount = NAPIConst.C_RegAddr_n_Function - xAddrBegin + 1;

            return ReadBuffer(xAddrBegin, xRegCount, out AData, out AErrMsg);
        }

        /// <summary>
        /// 测试设备的状态寄存器是否存在
        /// </summary>
        public bool CheckSelf()
        {
            return RegAddrExist(NAPIConst.C_RegAddr_n_State1);
        }

        /// <summary>
        /// 读取电压二次量值
        /// </summary>
        /// <returns>返回值是小数的位数</returns>
        public int ReadVDWxswV2(double AV)
        {
            // Range 1 divides the full scale by 10, and the decimals follow from that scale.
            int xRange = ReadRangeTow(NAPIConst.C_RegAddr_n_Capdata_VRangeTwo);
            double xMaxV = CalcRangeTow(AV, xRange);
            return CalcPrecisionDW(FPrecisionV, xMaxV);
        }

        /// <summary>
        /// 读取电流二次量值
        /// </summary>
        /// <returns>返回值是小数的位数</returns>
        public int ReadADWxswV2(double AV)
        {
            int xRange = ReadRangeTow(NAPIConst.C_RegAddr_n_Capdata_ARangeTwo);
            double xMaxV = CalcRangeTow(AV, xRange);
            return CalcPrecisionDW(FPrecisionA, xMaxV);
        }

        /// <summary>
        /// 读取功率二次量值
        /// </summary>
        /// <returns>返回值是小数的位数</returns>
        public int ReadPDWxswV2(double AV)
        {
            return 2;
        }

        /// <summary>
        /// 读取电阻二次量值
        /// </summary>
        /// <returns>返回值是小数的位数</returns>
        public int ReadRDWxswV2(double AV)
        {
            return 2;
        }

        /// <summary>
        /// Counts the decimals needed to show a 60000-count reading of AValue, capped at 6; e.g.
        /// 150 / 60000 = 0.0025 needs 3 steps to reach 1, giving 3. APrecision is not used.
        /// </summary>
        private int CalcPrecisionDW(double APrecision, double AValue)
        {
            int Result;
            // 计算 量程/60000 值的位数，最大值为6
            double xNum = AValue / 60000;
            int xN = 0;
            while (xNum < 1)
            {
                xN++;
                xNum *= 10;
                if (xN >= 6) break;
            }
            Result = xN;
            // A value of 60000 or more gives 0 steps and falls back to 2 decimals.
            if (Result <= 0)
            {  // 传入的参数值不规格。
                Result = 2;
            }
            return Result;
        }

        /// <summary>
        /// 计算二次量程的对应的实际量程
        /// </summary>
        /// <param name="AMaxV"></param>
        /// <param name="ARange">二次量程的值</param>
        /// <returns></returns>
        private double CalcRangeTow(double AMaxV, int ARange)
        {
            // Only range 1 scales; any other range keeps the full value.
            double Result = AMaxV;
            switch (ARange)
            {
                case 0:
                    Result = AMaxV;
                    break;
                case 1:
                    Result = AMaxV / 10;
                    break;
                default:
                    break;
            }
            return Result;
        }


        /// <summary>
        /// 读取二次量程
        /// </summary>
        private int ReadRangeTow(int ARegAddr)
        {
            // Defaults to 1 (the /10 scale) when the address is invalid or the read fails.
            int Result=1;
            if (ARegAddr <= 0)
            {
                return Result;
            }
            int xData;
            if (!ReadInteger(ARegAddr, out xData))
            {
                return Result;
            }
            // In debug runs the register was still read but its value is replaced by the stored
            // minimum range for that quantity.
            if (G_DebugInfo.DebugTXRun)
            {
                if (ARegAddr == NAPIConst.C_RegAddr_n_Capdata_ARangeTwo)
                {
                    Result = FMNCCRange;
                }
                else if (ARegAddr == NAPIConst.C_RegAddr_n_Capdata_VRangeTwo)
                {
                    Result = FMNCVRange;
                }
                else if (ARegAddr == NAPIConst.C_RegAddr_n_Capdata_RRangeTwo)
                {
                    Result = FMNCRRange;
                }
            }
            else
            {
                Result = xData;
            }
            return Result;
        }

    }
}
