/*
 * Extends the base port with reads specific to this device. These cover min/max bound pairs, two
 * fixed register blocks for live data and Ah/Wh, and the number of decimal places for voltage and
 * current. For decimals, ReadRangeTow fetches the range code from register 184 or 185.
 * CalcRangeTow then scales the full-scale value to that range, and CalcPrecisionDW turns the
 * result into decimals using the six-digit budget from LoadConfig. When G_DebugInfo.DebugTXRun is
 * set, bound reads return a fixed 0–99 without touching the device. Range reads in that mode use
 * the stored FMN fields in place of the value read.
 */
using System;
using System.Globalization;
using CSTX;
using CPub;

namespace N69200.APIInstrument
{
    /// <summary>
    /// class TNTXPort.功能:协议转换端口类,特殊指令处理 
    /// </summary>
    public class TNTXPort : TTXCSPort
    {
        /// <summary>
        /// Range codes used by ReadRangeTow in debug mode instead of the register value; all start
        /// at 1, which maps to H. No method here asks for register 186, so FMNCRRange is not
        /// reached from this class.
        /// </summary>
        private int FMNCCRange;
        private int FMNCVRange;
        private int FMNCRRange;
        #region  constructor
        public TNTXPort()
            : base()
        {
            FUseLockOP = true;
            FMNCCRange = 1;
            FMNCVRange = 1;
            FMNCRRange = 1;
        }
        #endregion

        #region  override function
        /// <summary>
        /// 加载配置
        /// </summary>
        protected override void LoadConfig()
        {
            // Six total digits shared between the integer and fractional parts; CalcPrecisionDW
            // subtracts the integer digit count from this.
            FPrecisionV = 6;//精度电压
            FPrecisionA = 6;//精度电流
        }
        #endregion


        #region Public function
        /// <summary>
        /// 读整数多
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AMin">合法最小值</param>
        /// <param name="AMax">合法最大值</param>
        /// <returns></returns>
        public bool ReadBoundInteger(int ARegAddr, out int AMin, out int AMax)
        {
            AMin = 0;
            AMax = 0;
            bool B = false;

            //调试
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                AMin = 0;
                AMax = 99;
                B = true;
                return B;
            }

            if (!Connected)
            {
                return B;
            }
            int nValue = 0;


            // Max is read from 1000 + address and min from 2000 + address; for address 92 that is
            // 1092 and 2092. A failed read leaves that bound at 0, yet the method still returns
            // true, so false means only "not connected".
            if (this.ReadInteger(1000 + ARegAddr, out nValue))
            {
                AMax = nValue;
            }

            if (this.ReadInteger(2000 + ARegAddr, out nValue))
            {
                AMin = nValue;
            }

            B = true;
            return B;
        }
        /// <summary>
        /// 读浮点多
        /// </summary>
        /// <param name="ARegAddr"></param>
        /// <param name="AMin">合法最小值</param>
        /// <param name="AMax">合法最大值</param>
        /// <returns></returns>
        public bool ReadBoundFloat(int ARegAddr, out double AMin, out double AMax)
        {
            AMin = 0;
            AMax = 0;
            bool B = false;

            //调试
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                AMin = 0;
                AMax = 99;
                B = true;
                return B;
            }


            if (!Connected)
            {
                return B;
            }
            double nValue = 0;


            // Same 1000/2000 offsets as ReadBoundInteger, read as floats; failed reads leave 0 and
            // still return true.
            if (this.ReadFloat(1000 + ARegAddr, out nValue))
            {
                AMax = nValue;
            }

            if (this.ReadFloat(2000 + ARegAddr, out nValue))
            {
                AMin = nValue;
            }

            B = true;
            return B;
        }


        /// <summary>
        /// 读缓冲(包含状态,样机特有)
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            // Reads registers 4 through 13 inclusive, a count of 10, and passes ReadBuffer's
            // result straight back.
            int StartAddr = 4;//cap_StateValue 
            int ACount = 13 - StartAddr + 1;//cap_LoadA：13
            return this.ReadBuffer(StartAddr, ACount, out AData, out AErrMsg);
        }
        /// <summary>
        /// 读缓冲Ah,Wh
        /// </summary>
        /// <param name="AData"></param>
        /// <returns></returns>
        public int CapAhWh(out byte[] AData, out string AErrMsg)
        {
            // Two registers, 407 (Ah) and 408 (Wh).
            int StartAddr = 407;//cap_AH 
            int ACount = 408 - StartAddr + 1;//cap_WH：408 得到Ah，Wh
            return this.ReadBuffer(StartAddr, ACount, out AData, out AErrMsg);
        }

        /// <summary>
        /// 电压小数位数
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public int ReadVDWxswV2(double AValue)
        {
            // Register 184 holds the voltage range. Example: AValue 150 on code 0 (L) gives 15,
            // formatted "15.00" with 2 integer digits, so 6 − 2 = 4 decimals.
            int nRange = ReadRangeTow(184);
            double dMax = CalcRangeTow(AValue, nRange);
            return CalcPrecisionDW(FPrecisionV, dMax);
        }
        /// <summary>
        /// 电流小数位数
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public int ReadADWxswV2(double AValue)
        {
            // Same path as voltage but with range register 185 and FPrecisionA.
            int nRange = ReadRangeTow(185);
            double dMax = CalcRangeTow(AValue, nRange);
            return CalcPrecisionDW(FPrecisionA, dMax);
        }
        /// <summary>
        /// 功率小数位数
        /// </summary>
        /// <param name="AV"></param>
        /// <returns></returns>
        public int ReadPDWxswV2(double AV)
        {
            // Fixed at 2 decimals; the argument is not used.
            return 2;
        }
        /// <summary>
        /// 电阻小数位数
        /// </summary>
        /// <param name="AV"></param>
        /// <returns></returns>
        public int ReadRDWxswV2(double AV)
        {
            return 2;
        }
        #endregion

        #region Private function
        /// <summary>
        /// Formats AMaxValue with "f" (two decimals, invariant culture) and counts the characters
        /// before the point, including any leading minus sign. It returns the digit budget minus
        /// that count. Example: 150 gives "150.00", 3 integer digits, 6 − 3 = 3. If the integer
        /// part has more digits than the budget, e.g. "1234567.00", no return fires at the point
        /// and the method falls through to 1.
        /// </summary>
        private int CalcPrecisionDW(double APrecision, double AMaxValue)
        {
            int nLen, nIntCount, nPrecision;
            try
            {
                nPrecision = Convert.ToInt32(APrecision);
            }
            catch
            {
                // Convert.ToInt32 rounds a double and throws for NaN or values outside int range;
                // those cases fall back to 6.
                nPrecision = 6;
            }
            string sValue = AMaxValue.ToString("f", CultureInfo.InvariantCulture);
            nLen = sValue.Length;
            nIntCount = 0;
            for (int i = 0; i < nLen; i++)
            {
                if (nIntCount == 0 && sValue[i] != '.')
                {
                    nIntCount++;
                }
                else if (nIntCount > 0)
                {
                    if (sValue[i] != '.')
                    {
                        nIntCount++;
                    }
                    else if (nIntCount <= APrecision)
                    {
                        // When the integer digits equal the budget this returns 0, i.e. no
                        // decimals.
                        return nPrecision - nIntCount;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Code 0 maps to L and divides by 10, code 2 maps to M and halves, and code 1 or any other
        /// value keeps H, the full value. Example: 150 with code 2 gives 75.
        /// </summary>
        private double CalcRangeTow(double AMaxV, int ARange)
        {
            double dValue = AMaxV;
            TDevCCRange range;
            switch (ARange)
            {
                case 0:
                    range = TDevCCRange.L;
                    break;
                case 1:
                    range = TDevCCRange.H;
                    break;
                case 2:
                    range = TDevCCRange.M;
                    break;
                default:
                    range = TDevCCRange.H;
                    break;
            }
            switch (range)
            {
                case TDevCCRange.H:
                    dValue = AMaxV;
                    break;
                case TDevCCRange.M:
                    dValue = AMaxV / 2;
                    break;
                case TDevCCRange.L:
                    dValue = AMaxV / 10;
                    break;
            }
            return dValue;
        }

        /// <summary>
        /// Falls back to 1 (H) when the address is not positive or the register read fails. Even in
        /// debug mode the read must succeed before the stored FMN field is substituted.
        /// </summary>
        private int ReadRangeTow(int ARegAddr)
        {
            int nRange = 1;
            if (ARegAddr <= 0)
            {
                return nRange;
            }
            int nValue;
            if (!this.ReadInteger(ARegAddr, out nValue))
            {
                return nRange;
            }
            //调试
            if (CPub.G_DebugInfo.DebugTXRun)
            {
                if (ARegAddr == 185)
                {
                    nRange = FMNCCRange;
                }
                else if (ARegAddr == 184)
                {
                    nRange = FMNCVRange;
                }
                else if (ARegAddr == 186)
                {
                    nRange = FMNCRRange;
                }
            }
            else
            {
                nRange = nValue;
            }
            return nRange;
        }
        #endregion


        #region 自检
        /// <summary>
        /// 自检Port，寄存器是否存在
        /// </summary>
        /// <returns></returns>
        public bool CheckSelf()
        {
            // Checks only that register 4 exists, the first register of the CapData block.
            return RegAddrExist(4);//Addr 4
        }

        #endregion

    }
}
