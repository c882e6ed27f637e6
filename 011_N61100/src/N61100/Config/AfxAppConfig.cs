/*
 * Keeps application-wide settings in static properties that are loaded from and saved to the
 * [Config] section of the INI file through PublicSys. DataSaveDay, TXErrChlON and CustomDirData
 * stay at their type defaults until LoadObj runs MgrCS(true), so it must be called before anything
 * reads them. FormConfigSoftware edits these properties and calls MgrCS(false) to write them back.
 * OneKeyON is not cached: each get or put goes straight to the file.
 */
using System.Windows.Forms;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;
namespace N61100.Config
{
    static class AfxAppConfig
    {
        #region 接口
        /// <summary>
        /// Fills the cached properties from the INI file; call this once at start-up.
        /// </summary>
        public static void LoadObj()
        {
            MgrCS(true);
        }        
        public static void FreeObj()
        {
            
        }
        #endregion
        #region 定义属性
        /// <summary>
        /// 数据保存天数
        /// </summary>
        public static int DataSaveDay
        {
            get;set;
        }
        /// <summary>
        /// 0:正偏差为报警 1：负偏差为报警
        /// </summary>
        public static int TXErrChlON
        {
            get;
            set;
        }
        /// <summary>
        /// 定制文件路径
        /// </summary>
        public static string CustomDirData
        {
            get;
            set;
        }
        /// <summary>
        /// 一键开关: the main page's ON/OFF goes to every device at once (SysID 255) when set.
        /// Kept in [Config] OneKeyON, read on each call.
        /// </summary>
        public static bool GetOneKeyON()
        {
            return PublicSys.ReadIniInt("Config", "OneKeyON", 0) == 1;
        }
        public static void PutOneKeyON(bool AValue)
        {
            PublicSys.WriteIniInt("Config", "OneKeyON", PublicSys.MyBoolToInt(AValue));
        }
        #endregion
        #region 读写配置
        /// <summary>
        /// ARead true loads all three cached properties from [Config], and false writes their
        /// current values back. Missing keys give 180 days, 0 and an empty directory string.
        /// </summary>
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
        }
        #endregion
    }
}
