/*
 * Instrument port that reads its voltage and current precision from the "Device" section of the
 * INI file, with a default of 0.01 for each. It turns each precision, times a full-scale value,
 * into a count of decimal places for display. It also reads the current range from register 2205.
 * CapData reads the block of registers from 2079 to 2087.
 */
using System;
using CSTX;
using N8352.APIInstrument;

namespace N9000.APIInstrument
{
    class TNTXPort : TTXCSPort
    {
        public TNTXPort()
        {
            FUseLockOP = true;
        }

        protected override void LoadConfig()
        {
            FPrecisionV = FenveDor.PublicSys.ReadIniDouble("Device", "precisionV", 0.01);
            FPrecisionA = FenveDor.PublicSys.ReadIniDouble("Device", "precisionI", 0.01);
        }

        public override int ReadPDWxsw()
        {
            return 3;
        }

        public int ReadARange()
        {
            // If register 2205 cannot be read, the result falls back to ILow.
            int LResult = (int)TRange.ILow;

            int LReadV = 0;
            if (!ReadInteger(2205, out LReadV))
            {
                return LResult;
            }

            // On N83524 the ILow10A code is reported as ILow. Every other value passes through
            // unchanged.
            if (G_AppGlobal.IsN83524() && LReadV == (int)TRange.ILow10A)
            {
                LReadV = (int)TRange.ILow;
            }

            return LReadV;
        }

        public int ReadVDWxsw2(double AV)
        {
            return CalcPrecisionDW(FPrecisionV, AV);
        }

        public int ReadADWxsw2(double[] AV, int ARange)
        {
            double LA = 0;
            // An ARange beyond the array gives a value of 0, and CalcPrecisionDW then returns 2.
            if (ARange < AV.Length)
            {
                LA = AV[ARange];
            }

            return CalcPrecisionDW(FPrecisionA, LA);
        }

        /// <summary>
        /// Rounds precision × value to 4 places and counts the digits after '.'. For example, 0.01
        /// × 60 = 0.6 gives 1, and 0.01 × 100 = 1 has no '.' so it gives 2.
        /// </summary>
        public static int CalcPrecisionDW(double APrecision, double AValue)
        {
            int LResult = 2;
            double LMul = APrecision * AValue;
            LMul = Math.Round(LMul, 4);
            string LStr = LMul.ToString();
            int LInx = LStr.IndexOf('.');
            if (LInx < 0)
            {
                return LResult;
            }
            LResult = LStr.Substring(LInx + 1).Length;

            return LResult;
        }

        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            int LStart = 2079;
            int LEnd = 2087;
            // 2087 − 2079 + 1 = 9 registers.
            int LCount = LEnd - LStart + 1;

            return ReadBuffer(LStart, LCount, out AData, out AErrMsg);
        }

    }
}
