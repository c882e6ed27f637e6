/*
 * Holds application settings in static properties and moves them to and from the "Config" section
 * of the INI file through one shared routine, so the keys read and the keys written always match.
 * LoadObj and ReadCS both fill the properties from the file, and WriteCS saves them back. The
 * version-check and manual-configuration flags are stored as integers, and TX mode is read and
 * written directly under "Common" without being cached.
 */
using FenveDor;
using N6900.Host;

namespace N6900.Config
{
    public static class AfxAppConfig
    {
        /// <summary>
        /// 保存数据的时间间隔最小数。
        /// </summary>
        public const int SaveDataTimeMin = 1000;

        /// <summary>
        /// ARead picks the direction: true copies INI values into the properties and false writes
        /// the properties out under the same keys, so a key added to one branch must be added to
        /// the other.
        /// </summary>
        private static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                // The current property value is passed as the fallback, so a missing key keeps the
                // initializer value, such as 180 for DataSaveDay.
                TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", TXErrChlON);
                DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", DataSaveDay);
                SaveDataTime = PublicSys.ReadIniInt("Config", "SaveDataTime", SaveDataTime); ;
                DataFileLen = PublicSys.ReadIniInt("Config", "DataFileLen", DataFileLen);
                // Unlike the integer keys above, a missing DirData key falls back to an empty
                // string rather than the current value.
                CustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
            }
            else
            {
                PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
                PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
                PublicSys.WriteIniInt("Config", "SaveDataTime", SaveDataTime);
                PublicSys.WriteIniInt("Config", "DataFileLen", DataFileLen);
                PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
            }
            if (ARead)
            {
                // Only a stored value of exactly 1 reads as true; 0, 2 or a missing key all give
                // false.
                IgnoreVerCheck = PublicSys.ReadIniInt("Config", "IgnoreVerCheck", 0) == 1;
                ManualConfigDev = PublicSys.ReadIniInt("Config", "ManualConfigDev", 0) == 1;
            }
            else
            {
                PublicSys.WriteIniInt("Config", "IgnoreVerCheck", PublicSys.MyBoolToInt(IgnoreVerCheck));
                PublicSys.WriteIniInt("Config", "ManualConfigDev", PublicSys.MyBoolToInt(ManualConfigDev));
            }
        }

        public static void LoadObj()
        {
            MgrCS(true);
        }

        public static void FreeObj()
        {

        }

        /// <summary>
        /// 当通道有异常时，则打开通道的总电源开关。
        /// </summary>
        public static int TXErrChlON { get; set; }

        public static void ReadCS()
        {
            MgrCS(true);
        }

        public static void WriteCS()
        {
            MgrCS(false);
        }

        public static void PutTXMode(int AValue)
        {
            PublicSys.WriteIniInt("Common", "TXMode", AValue);
        }

        public static int GetTXMode()
        {
            // A missing key yields mode 0.
            return PublicSys.ReadIniInt("Common", "TXMode", 0);
        }

        /// <summary>
        /// 数据保存的期数
        /// </summary>
        public static int DataSaveDay { get; set; } = 180;
        /// <summary>
        /// 保存数据的时间间隔（单位：ms）。
        /// </summary>
        public static int SaveDataTime { get; set; } = 1000;
        /// <summary>
        /// 数据保存文件的长度（单位:小时）。每完成xx小时要另存为一个新的文件。
        /// </summary>
        public static int DataFileLen { get; set; } = 24;

        /// <summary>
        /// 用户自定义数据保存目录。
        /// </summary>
        public static string CustomDirData { get; set; }

        /// <summary>
        /// 忽略设备的版本检查，以便进行旧设备通讯。
        /// </summary>
        public static bool IgnoreVerCheck { get; set; }

        /// <summary>
        /// 手工增加通道设备配置。
        /// </summary>
        public static bool ManualConfigDev { get; set; }
    }
}
