/*
 * Holds application-wide static state and helpers: the version string, an app title and GUID read
 * from the INI "Common" section, a language manager reference, and an About dialog shown through a
 * native DLL. LoadObj overwrites C_AppTitle from the INI, so anything that reads the title before
 * it runs sees the built-in default. FreeObj releases the shared CPub objects. UpDBFile upgrades
 * three database files in sequence.
 */
using System;
using System.Runtime.InteropServices;


using CPub.DB;
using CPub; 
using FenveDor;
using System.Runtime;
using System.Resources;
 

namespace SOLNONEX
{
    static class AfxNTS
    {
        public static string C_SoftVer = "2024.1.0";
        public static string C_AppTitle = "NTS";

        
        public static string C_SoftVerBYDate()
        {
            return GetLastCompileDate();
        }

        /// <summary>
        /// The date is the last-write time of the running executable rather than a build stamp, so
        /// copying or touching the file changes it. It is formatted as eight digits: year, month,
        /// day.
        /// </summary>
        public static string GetLastCompileDate()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            return file.LastWriteTime.ToString("yyyyMMdd");
        }

    

        [DllImport("ngiJJFunc.dll")]
        static extern int ngiJJFunc_DLL_PutLanguageID(int AValue);

        public static void LoadObj()
        {
            C_AppTitle = FenveDor.PublicSys.ReadIniStr("Common", "AppTitle", C_AppTitle);
            CPub.G_DebugInfo.LoadObj();
            CPub.TAppDevExpress.PutDefaultFont();

            SymeRel.WPFPublicSys.SciChartSetRuntimeLicenseKey();
        }
        
        public static void FreeObj()
        {
            CPub.TAppPublic.FreeObj();
            CPub.G_DebugInfo.FreeObj();
        }

        private static CPub.Lang.TNLangV2 FLang;
        public static void SetLanguageMan(CPub.Lang.TNLangV2 AObj)
        {
            FLang = AObj;
        }

        public static CPub.Lang.TNLangV2 Lang
        {
            get
            {
                return FLang;
            }
        }

        public static string GetVerStr()
        {
            string ver;
            // Yields "v2024.1.0(" plus the eight-digit date plus ")".
            ver = "v" + C_SoftVer + "(" + C_SoftVerBYDate() + ")";
            return ver;
        }

        public static string GetAppGUID()
        {
            return PublicSys.ReadIniStr("Common", "AppGUID", "ExampleSoftware_111");
        }

        [DllImport("ngiJJFunc.dll")]
        static extern int ngiJJFunc_DLL_ShowDlgAbout(string AppTitle, string AppVersion, string AInfo, int ASoftFlag);

        [DllImport("ngiJJFunc.dll")]
        static extern int ngiJJFunc_DLL_ShowDlgAbout_Shanghai(string AppTitle, string AppVersion, string AInfo, int ASoftFlag);

        /// <summary>
        /// Returns 0 while SetLanguageMan has not been given a manager. AfxShowDlgAbout treats 0 as
        /// leaving the DLL's language unchanged.
        /// </summary>
        public static int GetLangID()
        {
            if (FLang != null)
                return FLang.GetLangID();
            else
                return 0;
        }

        public static void AfxShowDlgAbout()
        {
            string AInfo;
            string ver;

            ver = GetVerStr();

            AInfo = "";
            int v_ASoftFlag = TAppPublic.GetSoftFlag();

            int langid = GetLangID();
            // The language ID is pushed to the DLL before the dialog call, so the dialog opens in
            // that language.
            if (langid != 0)
            {
                ngiJJFunc_DLL_PutLanguageID(langid);
            }        

            AfxNTS.ngiJJFunc_DLL_ShowDlgAbout_Shanghai(C_AppTitle, ver, AInfo, v_ASoftFlag);
        }

        public static void UpDBFile()
        {
            try
            {
                // The upgrades run in order. An exception from one skips the later upgrades, is
                // shown to the user, and is rethrown with its original stack so the caller still
                // sees the failure.
                TUpgradeDB.UpMgrMeasure(G_DBMain.AfxdmDBMain);
                TUpgradeDB.UpMgrWork(G_DBWork.AfxdmDB);
                TUpgradeDB.UpDataFile(TDmDBFileNDAT.GetDefaultDBFile());
            }
            catch (Exception e)
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_DBFileUpdateFailed + "：" + e.Message);
                throw;
            }
        }

    }
}
