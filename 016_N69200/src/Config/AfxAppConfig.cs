using FenveDor;

namespace N69200.Config
{
    /// <summary>
    /// Application settings kept in the "Config" section of the INI file; the transport mode is
    /// read from "Common".
    /// </summary>
    internal static class AfxAppConfig
    {
        /// <summary>
        /// 当通道有异常时，则打开通道的总电源开关。
        /// </summary>
        public static int TXErrChlON { get; set; }

        /// <summary>
        /// 数据保存的期数
        /// </summary>
        public static int DataSaveDay { get; set; } = 180;

        /// <summary>
        /// 数据保存文件的长度（单位:小时）。每完成xx小时要另存为一个新的文件。
        /// </summary>
        public static int DataFileLen { get; set; } = 24;

        /// <summary>
        /// 用户自定义数据保存目录。
        /// </summary>
        public static string CustomDirData { get; set; }

        public static void LoadObj()
        {
            MgrCS(true);
        }

        public static void FreeObj()
        {
        }

        /// <summary>
        /// ARead true loads every value from the INI file; false writes the current values back
        /// under the same keys.
        /// </summary>
        public static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", TXErrChlON);
                DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", DataSaveDay);
                DataFileLen = PublicSys.ReadIniInt("Config", "DataFileLen", DataFileLen);
                CustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
            }
            else
            {
                PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
                PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
                PublicSys.WriteIniInt("Config", "DataFileLen", DataFileLen);
                PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
            }
        }

        /// <summary>
        /// 1 is serial, any other value LAN (THostObj._LoadPortConfig).
        /// </summary>
        public static int GetTXMode()
        {
            return PublicSys.ReadIniInt("Common", "TXMode", 0);
        }
    }
}
