using System;
using CSTX;

namespace IXSATRA.APIInstrument
{
    /// <summary>
    /// The module's port: locks each operation by system ID (FUseLockOP), reads the precision
    /// settings from the Device ini section and captures one sample block.
    /// </summary>
    class TNTXPort : TTXCSPort
    {
        /// <summary>
        /// The sample block that THostChl.ParseCapData reads, 4 bytes a register: status word,
        /// a debug word, V, A, P, R and Ah. Registers 3..9 sit between the board option (2) and
        /// the output switch (10).
        /// </summary>
        public const int C_RegAddr_CapData = 3;
        public const int C_RegCount_CapData = 7;

        public TNTXPort()
        {
            FUseLockOP = true;
        }

        protected override void LoadConfig()
        {
            FPrecisionV = FenveDor.PublicSys.ReadIniDouble("Device", "precisionV", 0.01);
            FPrecisionA = FenveDor.PublicSys.ReadIniDouble("Device", "precisionI", 0.01);
            FPrecisionW = FenveDor.PublicSys.ReadIniDouble("Device", "precisionP", 0.01);
            FPrecisionR = FenveDor.PublicSys.ReadIniDouble("Device", "precisionR", 0.01);
        }

        public int ReadVDWxsw2(double AV)
        {
            return CalcPrecisionDW(FPrecisionV, AV);
        }

        /// <summary>
        /// AA is the channel's full-scale current; the range does not change the precision.
        /// </summary>
        public int ReadADWxsw2(double AA, int ARange)
        {
            return CalcPrecisionDW(FPrecisionA, AA);
        }

        public int ReadPDWxsw2(double AP)
        {
            return CalcPrecisionDW(FPrecisionW, AP);
        }

        public int ReadRDWxsw2(double AR)
        {
            return CalcPrecisionDW(FPrecisionR, AR);
        }

        /// <summary>
        /// Counts the decimal places of precision times value, rounded to 4 places. For example
        /// 0.01*10 gives 0.1, so 1 is returned; a whole result gives 2.
        /// </summary>
        public static int CalcPrecisionDW(double APrecision, double AValue)
        {
            int LResult = 2;
            double LMul = Math.Round(APrecision * AValue, 4);
            string LStr = LMul.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int LInx = LStr.IndexOf('.');
            if (LInx < 0)
            {
                return LResult;
            }
            return LStr.Substring(LInx + 1).Length;
        }

        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            return ReadBuffer(C_RegAddr_CapData, C_RegCount_CapData, out AData, out AErrMsg);
        }
    }
}
