namespace N6148.Host
{
    /// <summary>
    /// One card (MC8K row) reached through a port: its card ID and firmware version.
    /// </summary>
    internal class THostPortTXCS
    {
        public string FCardID;
        public double dVer;
    }
}
