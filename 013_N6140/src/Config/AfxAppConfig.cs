/*
 * App-wide settings kept in the "Config" section of the INI file through PublicSys. MgrCS(true)
 * loads them with defaults of 180, 0, an empty path and false, and MgrCS(false) writes the current
 * values back. LoadObj just performs the read.
 */
namespace N6140.Config
{
    using FenveDor;

    internal static class AfxAppConfig
    {
        public static int DataSaveDay { get; set; }

        public static int TXErrChlON { get; set; }

        public static string CustomDirData { get; set; }

        public static bool EnabledMaxP { get; set; }

        public static void LoadObj()
        {
            MgrCS(true);
        }

        public static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", 180);
                TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", 0);
                CustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
            }
            else
            {
                PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
                PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
                PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
            }
            if (ARead)
            {
                // Only a stored value of exactly 1 enables it; 0, 2 or a missing key all read as
                // false.
                EnabledMaxP = PublicSys.ReadIniInt("Config", "EnabledMaxP", 0) == 1;
            }
            else
            {
                PublicSys.WriteIniInt("Config", "EnabledMaxP", PublicSys.MyBoolToInt(EnabledMaxP));
            }
        }

        public static void FreeObj()
        {
        }
    }
}
