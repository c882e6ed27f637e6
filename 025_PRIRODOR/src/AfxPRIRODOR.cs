using System;

using CPub;
using CPub.DB;
using FenveDor;

// NTSDAV2's FormMain reads the texts of LangPRIRODOR as this viewer does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NTSDAV2")]

namespace PRIRODOR
{
    /// <summary>
    /// 数据浏览程序的全局对象（PRIRODOR 与 NTSDAV2 共用）
    /// </summary>
    public static class AfxPRIRODOR
    {
        /// <summary>
        /// The command-line arguments, set by Program.Main; the first one is the data file to open.
        /// </summary>
        public static string[] ParamStr = new string[0];

        public static void LoadObj()
        {
            CPub.G_DebugInfo.LoadObj();
            CPub.TAppDevExpress.PutDefaultFont();

            SymeRel.WPFPublicSys.SciChartSetRuntimeLicenseKey();
        }

        public static void FreeObj()
        {
            CPub.TAppPublic.FreeObj();
            CPub.G_DebugInfo.FreeObj();
        }

        /// <summary>
        /// 0 Chinese, 1 English, 2 Russian, as the language file lan1.txt beside the program says.
        /// </summary>
        public static int GetLangID()
        {
            return CPub.Lang.TNLangV2Func.GetLangID();
        }

        /// <summary>
        /// The viewer only reads data files, so only the data-file template is upgraded.
        /// </summary>
        public static void UpDBFile()
        {
            try
            {
                TUpgradeDB.UpDataFile(TDmDBFileNDAT.GetDefaultDBFile());
            }
            catch (Exception e)
            {
                PublicSys.InfMsg(CPub.LangV2.CommonRs.C_DBFileUpdateFailed + "：" + e.Message);
                throw;
            }
        }

        /// <summary>
        /// The voltage unit a data file records in its XTCS (M_Vdw): 1 mV, otherwise V. With AKH
        /// the unit is wrapped in round brackets, as TAppPublic.GetVDW does.
        /// </summary>
        public static string GetVDW(bool AKH, int AVdw)
        {
            string Result = (AVdw == 1) ? PubTypes.C_DW_mV : PubTypes.C_DW_V;
            if (AKH)
            {
                Result = String.Format("({0})", Result);
            }
            return Result;
        }

        /// <summary>
        /// The current unit a data file records in its XTCS (M_Adw): 1 mA (the recorders write 1
        /// for channels that report mA), otherwise A.
        /// </summary>
        public static string GetADW(bool AKH, int AAdw)
        {
            string Result = (AAdw == 1) ? PubTypes.C_DW_mA : PubTypes.C_DW_A;
            if (AKH)
            {
                Result = String.Format("({0})", Result);
            }
            return Result;
        }
    }
}
