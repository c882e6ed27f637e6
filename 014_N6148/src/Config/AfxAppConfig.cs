namespace N6148.Config
{
    using FenveDor;

    /// <summary>
    /// Application settings kept in the "Config" section of the INI file.
    /// </summary>
    internal static class AfxAppConfig
    {
        /// <summary>
        /// 1: on a communication error or stop, the chosen channels are switched off.
        /// </summary>
        public static int TXErrChlON { get; set; }

        public static void LoadObj()
        {
            TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", 0);
        }
    }
}
