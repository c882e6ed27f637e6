/*
 * Keeps three application settings in static properties and moves them to and from the Config
 * section of the INI store through MgrCS: passing true reads every key, and passing false writes
 * the current values back. LoadObj performs the read, so it has to run before the properties hold
 * stored values.
 */
using CPub;

namespace N8350.Config
{
    static class AfxAppConfig
    {
        public static void LoadObj()
        {
            MgrCS(true);
        }

        public static void FreeObj()
        {
        }

        public static int DataSaveDay { get; set; }
        public static int TXErrChlON { get; set; }
        public static string CustomDirData { get; set; }

        public static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                // Keys that are absent fall back to 180 days, 0 and an empty directory.
                AfxAppConfig.DataSaveDay = FenveDor.PublicSys.ReadIniInt(
                    "Config", "DataSaveDay", 180);
                AfxAppConfig.TXErrChlON = FenveDor.PublicSys.ReadIniInt(
                    "Config", "TXErrChlON", 0);
                AfxAppConfig.CustomDirData = FenveDor.PublicSys.ReadIniStr(
                    "Config", "DirData", "");
            }
            else
            {
                FenveDor.PublicSys.WriteIniInt("Config", "DataSaveDay",
                    AfxAppConfig.DataSaveDay);
                FenveDor.PublicSys.WriteIniInt("Config", "TXErrChlON",
                    AfxAppConfig.TXErrChlON);
                FenveDor.PublicSys.WriteIniStr("Config", "DirData",
                    AfxAppConfig.CustomDirData);
            }
        }
    }
}
