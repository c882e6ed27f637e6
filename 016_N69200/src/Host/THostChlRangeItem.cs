namespace N69200.Host
{
    /// <summary>
    /// One range read from the device: the register it came from and its bounds.
    /// </summary>
    internal class THostChlRangeItem
    {
        public int RegAddr { get; set; }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
    }
}
