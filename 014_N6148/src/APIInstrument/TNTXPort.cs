namespace N6148.APIInstrument
{
    /// <summary>
    /// Port of the load: one connection shared by the cards on it, each reached under LockOP with
    /// its SysID, so the lock option is turned on here.
    /// </summary>
    class TNTXPort : CSTX.TTXCSPort
    {
        public TNTXPort() : base()
        {
            FUseLockOP = true;
        }

        //      PDC 功率小数位
        public override int ReadPDWxsw()
        {
            return 3;
        }

        /// <summary>
        /// Reads registers 303 to 310 as one block: the two status words, V, A, R, P, temperature
        /// and on-time, 4 bytes each, the layout THostChl.GetCapData parses.
        /// </summary>
        public override int CapData(out byte[] AData, out string AErrMsg)
        {
            int XAddrStar = NAPIConst.C_RegAddr_n_Chn_state;
            int XReadCount = NAPIConst.C_RegAddr_f_On_time - XAddrStar + 1;
            return ReadBuffer(XAddrStar, XReadCount, out AData, out AErrMsg);
        }
    }
}
