/*
 * Keeps register facts probed for a channel and turns the DVM range into the value GetDVMXsw
 * returns, which is 4 unless the range is enabled and not 1.
 */
namespace N8352.Host
{
    /// <summary>
    /// 将数个频繁读取的寄存器有效性叠加判断 (THostChl.LoadDevConfig probes them once).
    /// </summary>
    internal class THostChlRegValue
    {
        public THostChlRegValue()
        {
            // Range 1 is the starting value, which GetDVMXsw maps to 4.
            this.DVMRange = 1;
        }

        public bool EnabledDVMRange { get; set; }

        public bool DVMRangeExist { get; set; }

        public int DVMRange { get; set; }

        public int RegAddrACDC { get; set; }

        public bool EnabledPowerSetR { get; set; }

        public int GetDVMXsw()
        {
            // Example: EnabledDVMRange true and DVMRange 2 gives 5, while DVMRange 1 or
            // EnabledDVMRange false gives 4.
            int dvmXsw = 4;
            if (this.EnabledDVMRange)
            {
                if (this.DVMRange == 1)
                {
                    dvmXsw = 4;
                }
                else
                {
                    dvmXsw = 5;
                }
            }
            return dvmXsw;
        }
    }
}
