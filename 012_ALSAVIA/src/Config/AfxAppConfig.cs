using CPub;

namespace ALSAVIA.Config
{
    /// <summary>
    /// Holds the program settings read from and written to the Config section of the INI file.
    /// </summary>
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
        /// <summary>
        /// 低电压提示: a channel that is ON and reads a voltage below LowUHintValue shows a warning.
        /// </summary>
        public static bool EnabledLowUHint { get; set; }
        public static double LowUHintValue { get; set; }
        /// <summary>
        /// 全局关V关C: shows the Von/Voff option dialog in place of the Von mode, and writes 90 to
        /// register 783 at connect.
        /// </summary>
        public static bool EnabledVonVoff { get; set; }

        /// <summary>
        /// True reads from the INI file, false writes to it. Defaults on read: 180 days, mode 0,
        /// an empty folder (the default location), and both options off.
        /// </summary>
        public static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                AfxAppConfig.DataSaveDay = FenveDor.PublicSys.ReadIniInt(
                    "Config", "DataSaveDay", 180);
                AfxAppConfig.TXErrChlON = FenveDor.PublicSys.ReadIniInt(
                    "Config", "TXErrChlON", 0);
                AfxAppConfig.CustomDirData = FenveDor.PublicSys.ReadIniStr(
                    "Config", "DirData", "");
                AfxAppConfig.EnabledLowUHint = FenveDor.PublicSys.ReadIniInt(
                    "Config", "EnabledLowUHint", 0) == 1;
                AfxAppConfig.LowUHintValue = FenveDor.PublicSys.ReadIniDouble(
                    "Config", "LowUHintValue", 0);
                AfxAppConfig.EnabledVonVoff = FenveDor.PublicSys.ReadIniInt(
                    "Config", "EnabledVonVoff", 0) == 1;
            }
            else
            {
                FenveDor.PublicSys.WriteIniInt("Config", "DataSaveDay",
                    AfxAppConfig.DataSaveDay);
                FenveDor.PublicSys.WriteIniInt("Config", "TXErrChlON",
                    AfxAppConfig.TXErrChlON);
                FenveDor.PublicSys.WriteIniStr("Config", "DirData",
                    AfxAppConfig.CustomDirData);
                FenveDor.PublicSys.WriteIniInt("Config", "EnabledLowUHint",
                    FenveDor.PublicSys.MyBoolToInt(AfxAppConfig.EnabledLowUHint));
                FenveDor.PublicSys.WriteIniDouble("Config", "LowUHintValue",
                    AfxAppConfig.LowUHintValue);
                FenveDor.PublicSys.WriteIniInt("Config", "EnabledVonVoff",
                    FenveDor.PublicSys.MyBoolToInt(AfxAppConfig.EnabledVonVoff));
            }
        }
    }
}
