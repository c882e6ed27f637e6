/*
 * Holds shared objects for the whole process: a host object and a process database object, each
 * created on first read of its static property and then reused. LoadObj loads the application
 * configuration. The class also starts an external viewer for a data file and builds labelled
 * error hints.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using FenveDor;
using CPub;
using N3918.Config;
using N3918.DataFile;
using N3918.Host;

namespace N3918
{
	public static class G_AppGlobal
	{
		private static THostObj G_Host;
        private static TProcessDBMain FProcessDBMain;

        public static void LoadObj()
        {
            AfxAppConfig.LoadObj();
        }

        public static void FreeObj()
        {
        }

        /// <summary>
        /// 2014.12.12新增
        /// </summary>
		public static THostObj AfxHostObj
        {
            get
            {
                // Created on first read and returned unchanged after that, so every caller shares
                // one host and one connection state.
                if (G_Host == null)
                {
                    G_Host = new THostObj();
                }
                return G_Host;
            }
        }


        /// <summary>
        /// 2014.12.12新增
        /// </summary>
        public static TProcessDBMain AfxProcessDBMain
        {
            get
            {
                if (FProcessDBMain == null)
                {
                    FProcessDBMain = new TProcessDBMain();
                }
                return FProcessDBMain;
            }
        }

        /// <summary>
        /// 打开CAP数据处理文件
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static bool LoadCapDataFile(string AFileName)
        {
            bool result = false;

            // A missing file returns false and starts nothing. Otherwise an executable in the
            // application directory is started with the path wrapped in double quotes, so spaces
            // in it do not split the argument.
            if (File.Exists(AFileName))
            {
                string AppName = PublicSys.afxGetAppPath() + "PRIRODOR.exe";
                string targuments = "\"" + AFileName + "\"";
                Process.Start(AppName, targuments);
                result = true;
            }
            return result;
        }

        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            // Gives the label, a comma and the error text; with a range, a line break and the
            // range follow. For example, label "V" with range "0~10" gives "V," plus the error
            // text, a newline and "0~10".
            if (string.IsNullOrEmpty(ARangeStr))
            { return ALabelText + ',' + TAppPublic.C_Error; }
            return ALabelText + ',' + TAppPublic.C_Error + PubTypes.NewLines + (ARangeStr);
        }

	}
}
