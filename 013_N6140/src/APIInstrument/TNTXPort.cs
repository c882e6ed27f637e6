/*
 * Instrument port built on TTXCSPort, with locked operations switched on from construction. It
 * adds a single read of the channel snapshot registers and a decoder for the channel's four range
 * indexes.
 */
namespace N6140.APIInstrument
{
    using CPub;
    using CSTX;

    internal class TNTXPort : TTXCSPort
    {
        public TNTXPort()
        {
            base.FUseLockOP = true;
        }

        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            int startRegAddr = 0x266;
            // The span is inclusive: 0x26b − 0x266 = 5, and the increment makes it 6 registers.
            int number = 0x26b - startRegAddr;
            number++;
            return base.ReadBuffer(startRegAddr, number, out AData, out AErrMsg);
        }

        public bool ReadXsw(out int AU, out int AI, out int AP, out int AR)
        {
            if (base.DebugRun)
            {
                AU = 3;
                AI = 3;
                AP = 2;
                AR = 2;
                return true;
            }
            bool readOk = base.ReadInteger(NAPIConst.C_RegAddr_n_data_avlid_bit, out int rangeBits);
            AU = 3;
            AI = 3;
            AP = 2;
            AR = 2;
            if (readOk)
            {
                // AU takes bits 1–3, AI bits 4–6, AP bits 7–9 and AR bits 10–12; for example,
                // 0x492 yields 1 for all four. Debug runs and failed reads both leave the defaults
                // 3, 3, 2, 2, but a failed read returns false.
                AU = (rangeBits & 14) >> 1;
                AI = (rangeBits & 112) >> 4;
                AP = (rangeBits & 0x380) >> 7;
                AR = (rangeBits & 0x1c00) >> 10;
            }
            return readOk;
        }
    }
}
