namespace N8352.Host
{
    /// <summary>
    /// 快速开关: an input switch queued by THostChl.PutInput for the polling thread.
    /// </summary>
    internal class THostChlFastOnOff
    {
        public bool IsPut { get; set; }

        public int SetValue { get; set; }
    }
}
