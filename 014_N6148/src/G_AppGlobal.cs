/*
 * Holds module-wide state and helpers: the module name, configuration loading, one lazily created
 * host object that every caller shares, launching a viewer process for captured data, and building
 * error hint text.
 */
using FenveDor;
using CSTX;
using CPub;

namespace N6148
{
    internal static class G_AppGlobal
    {
        private static string C_ModName = "N6148"; //模块名称

        public static string GetModName()
        {
            return C_ModName;
        }

        public static void LoadObj()
        {
            Config.AfxAppConfig.LoadObj();
        }

        public static void FreeObj()
        {

        }

        #region "硬件对象"

        private static Host.THostObj G_Host;

        public static Host.THostObj AfxHostObj
        {
            get
            {
                // The host is created on the first read and reused afterwards, so every caller
                // works with the same ports and channels.
                if (G_Host == null)
                {
                    G_Host = new Host.THostObj();
                }

                return G_Host;
            }
        }

        #endregion
        #region "其他功能"

        public static bool LoadCapDataFile(string AFileName)
        {
            bool result = false;
            // When the file does not exist, nothing is started and the result is false. Otherwise
            // the executable in the application folder is launched with the path quoted, so spaces
            // survive, and true is returned without waiting for it.
            if (System.IO.File.Exists(AFileName))
            {
                string LFileName = PublicSys.afxGetAppPath() + "PRIRODOR.exe";
                string lArgs = "\"" + AFileName + "\"";
                System.Diagnostics.Process.Start(LFileName, lArgs);
                result = true;
            }

            return result;
        }
        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            // A null or empty range gives "label,error text"; a non-empty range is added on a new
            // line after it.
            if (string.IsNullOrEmpty(ARangeStr))
            {
                return ALabelText + "," + TAppPublic.C_Error;
            }

            return ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
        }

        #endregion
    }
}
