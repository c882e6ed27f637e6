namespace CPubN611
{
    /// <summary>
    /// One range of a host channel: the register it is read from, its limits and its label.
    /// </summary>
    public class THostChlRangeItem
    {
        public int RegAddr { get; set; }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public THostChlRangeLB LB { get; set; }
    }
}
