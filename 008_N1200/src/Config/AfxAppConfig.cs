/*
 * Holds two settings in static members: the data file length in hours and a custom data directory.
 * Both live in the "Config" INI section. LoadObj sets the 24-hour fallback and then reads, so it
 * should run before the values are used. MgrCS(true) reads both keys, and MgrCS(false) writes both
 * back.
 */
using FenveDor;

namespace N1200.Config
{
    /// <summary>
    /// 程序运行对象
    /// </summary>
    internal static class AfxAppConfig
    {
        private static string FCustomDirData = "";

        /// <summary>
        /// 加载
        /// </summary>
        public static void LoadObj()
        {
            // Fallback before ReadCS when the key is missing.
            DataFileLen = 24;
            ReadCS();
        }

        /// <summary>
        /// 数据文件长度(小时)
        /// </summary>
        public static int DataFileLen
        {
            get; set;
        }

        /// <summary>
        /// 自定义数据目录; empty means the application's Data folder.
        /// </summary>
        public static string GetCustomDirData()
        {
            return FCustomDirData;
        }

        public static void PutCustomDirData(string AValue)
        {
            FCustomDirData = AValue;
        }

        #region "文件操作区域"
        /// <summary>
        /// 管理系统配置对象
        /// </summary>
        public static void MgrCS(bool ARead)
        {
            if (ARead)
            {
                // The current value is passed as the default, so a missing key keeps it. Right
                // after LoadObj that is 24.
                DataFileLen = PublicSys.ReadIniInt("Config", "DataFileLen", DataFileLen);
                // Unlike DataFileLen, a missing DirData key resets the directory to empty instead
                // of keeping the previous value.
                FCustomDirData = PublicSys.ReadIniStr("Config", "DirData", "");
            }
            else
            {
                PublicSys.WriteIniInt("Config", "DataFileLen", DataFileLen);
                // The empty string is written as well, so saving records "use the Data folder"
                // explicitly.
                PublicSys.WriteIniStr("Config", "DirData", FCustomDirData);
            }
        }

        public static void ReadCS()
        {
            MgrCS(true);
        }

        public static void WriteCS()
        {
            MgrCS(false);
        }
        #endregion
    }
}
