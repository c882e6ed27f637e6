namespace N6900.Host
{
    /// <summary>
    /// One limit read from the device: the register it came from, the quantity, its range and bounds.
    /// </summary>
    class THostChlRangeItem
    {
        public int RegAddr { get; set; }
        public THostChlRangeLB LB { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public APIInstrument.TDevCCRange Range { get; set; }
    }
}
