namespace N6148.Host
{
    /// <summary>
    /// OCP result state read from register 830 into TZHRetSliceOCP.State: no result, cut by
    /// voltage, cut by current.
    /// </summary>
    internal static class THostDevOCPState
    {
        public const int SN = 0;
        public const int CV = 1;
        public const int CI = 2;
    }
}
