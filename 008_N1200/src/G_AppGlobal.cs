/*
 * Holds process-wide helpers: configuration loading at startup, one host object created on first
 * access, starting an external viewer for a captured data file, and formatting of error hints,
 * unit captions and volt/millivolt conversions. AfxHostObj creates its THostObj on the first read
 * and returns that same instance afterwards.
 */
using System;
using System.IO;
using FenveDor;
using CPub;
using N1200.Host;
using N1200.Config;

namespace N1200
{
    using System.Diagnostics;
    internal static class G_AppGlobal
    {
        /// <summary>
        /// Backing field for AfxHostObj; it stays null until the first get.
        /// </summary>
        private static THostObj G_Host;

        public static void LoadObj()
        {
            AfxAppConfig.LoadObj();
        }

        public static void FreeObj()
        {

        }

        public static THostObj AfxHostObj
        {
            get
            {
                // The host is created on the first read, so nothing is built until some code asks
                // for it.
                if (G_Host == null)
                {
                    G_Host = new THostObj();
                }
                return G_Host;
            }
        }

        /// <summary>
        /// Returns true as soon as the viewer process is started for an existing file, without
        /// waiting for it or checking its exit; returns false only when the file is missing.
        /// </summary>
        public static bool LoadCapDataFile(string AFileName)
        {
            bool Result = false;
            if (File.Exists(AFileName))
            {
                string exeName = PublicSys.afxGetAppPath() + "NTSDAV2.exe";
                // The path is wrapped in quotes so that a file name with spaces reaches the viewer
                // as one argument.
                string arg1 = "\"" + AFileName + "\"";
                Process pProcess = Process.Start(exeName, arg1);
                Result = true;
            }
            return Result;
        }

        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            string Result;
            // A null or empty range gives the label plus the error text; otherwise the range
            // follows on a new line, e.g. "Volt" and "0~10" give "Volt,<error>", a newline, then
            // "0~10".
            if(string.IsNullOrEmpty(ARangeStr))
                Result = ALabelText + "," + TAppPublic.C_Error;
            else
                Result = ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
            return Result;
        }

        public static string GetDW(bool AKH = true, int ALB = 0)
        {
            string Result;
            // ALB 1 selects the mA caption and any other value selects mV; AKH chooses the form in
            // parentheses.
            if(ALB == 1)
            {
                if (AKH)
                    Result = PubTypes.PutReplaceDWCaption("([mA])", "");
                else
                    Result = PubTypes.PutReplaceDWCaption("[mA]", "");
            }
            else
            {
                if (AKH)
                    Result = PubTypes.PutReplaceDWCaption("([mV])", "");
                else
                    Result = PubTypes.PutReplaceDWCaption("[mV]", "");
            }
            return Result;
        }

        public static double VtoMV(double AValue)
        {
            // Example: 1.23456789 V becomes 1234.568 mV, rounded to three decimals.
            return Math.Round(AValue * 1000, 3);
        }

        public static double MVtoV(double AValue)
        {
            // Example: 1234.5678 mV becomes 1.23457 V, rounded to five decimals.
            return Math.Round(AValue / 1000, 5);
        }
    }
}
