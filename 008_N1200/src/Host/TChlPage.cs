/*
 * Wraps one host channel for display, keeping its own copy of the latest captured slice and a set
 * of state flags. DevID and Enabled read through to HostChl, so HostChl must be assigned before
 * either is used. DoError sets the measurement-error flag on a stop error, IsWarning reports that
 * flag and ClearTXErr removes it.
 */
namespace N1200.Host
{
    using CPub;
    using FenveDor;

    internal class TChlPage
    {
        private TRXTimeSlice FCapData;
        private TChlPageZTOptions FZTOption;

        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
        }

        public void Free()
        {
            FCapData.Free();
        }

        public THostChl HostChl { get; set; }

        public TDevID DevID
        {
            get { return HostChl.DevID; }
        }

        public bool Enabled
        {
            get { return HostChl.Enabled; }
        }

        public TChlPageZTOptions ZTOption
        {
            get { return FZTOption; }
            set { FZTOption = value; }
        }

        public TRXTimeSlice CapData
        {
            get { return FCapData; }
        }

        private bool CmpFlagZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is also set in FZTOption.
            return ((AFlag & FZTOption) == AFlag);
        }

        public void DoCapData(TRXTimeSlice AObj)
        {
            // Copies the field values instead of keeping the reference, so later changes to AObj
            // do not reach this page.
            FCapData.Copy(AObj);
        }

        public void DoError(TWMErrorObj AObj)
        {
            // Any other error flag leaves the options unchanged.
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
                FZTOption |= TChlPageZTOptions.szoErrorMeasData;
        }
        public void ClearTXErr()
        {
            ZTOption = ZTOption & ~TChlPageZTOptions.szoErrorMeasData;
        }
        public bool IsWarning()
        {
            return CmpFlagZTOption(TChlPageZTOptions.szoErrorMeasData);
        }

        public string DTVValue(bool AShowDW = false)
        {
            //获取电压显示值;
            string Result = "";
            // A disabled channel shows an empty string instead of its last value.
            if (!Enabled)
                return Result;
            Result = FCapData.DTVValue(AShowDW);
            return Result;
        }
    }
}
