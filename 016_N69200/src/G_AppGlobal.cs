using System;
using FenveDor;
using CPub;
using N69200.Host;

namespace N69200
{
    /// <summary>
    /// Module globals: the host object, the device kind (69200 or 69100 share this module) and
    /// the unit captions shown beside values.
    /// </summary>
    internal static class G_AppGlobal
    {
        /// <summary>
        /// Decimal places of the Ah and Wh values.
        /// </summary>
        public const int C_DW_Ah_WS = 3;
        public const int C_DW_Wh_WS = 3;

        public static void LoadObj()
        {
            Config.AfxAppConfig.LoadObj();
            // The SEQ editor's mode and check captions.
            UIHost.SEQ.TSEQStepItem.LoadObj();
        }

        public static void FreeObj()
        {
            Config.AfxAppConfig.FreeObj();
        }

        #region "硬件对象"

        private static THostObj G_Host;

        public static THostObj AfxHostObj
        {
            get
            {
                // Created on first read and shared by every caller.
                if (G_Host == null)
                {
                    G_Host = new THostObj();
                }
                return G_Host;
            }
        }

        #endregion

        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }

        /// <summary>
        /// The main program starts this module for DevLX 69200 and 69100.
        /// </summary>
        public static bool IsN69100 => TAppPublic.DevLX == 69100;

        public static bool IsN69200 => TAppPublic.DevLX == 69200;

        /// <summary>
        /// "label,<error text>", with the range text on a new line when one is given.
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr = "")
        {
            if (string.IsNullOrEmpty(ARangeStr)) return ALabelText + "," + TAppPublic.C_Error;
            else return ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
        }

        public static bool InRange(double AValue, double AMin, double AMax, ref string AErr)
        {
            return THostChlRange.InRange(AValue, AMin, AMax, ref AErr);
        }

        #region 动态显示标签

        public static string GetDWV(bool AKH) { return TAppPublic.GetDWV(AKH); }

        public static string GetDWA(bool AKH) { return TAppPublic.GetDWA(AKH); }

        public static string GetDWP(bool AKH) { return TAppPublic.GetDWP(AKH); }

        public static string GetDWR(bool AKH) { return TAppPublic.GetDWR(AKH); }

        public static string GetDWAh(bool AKH) { return TAppPublic.GetDWAh(AKH); }

        public static string GetDWWh(bool AKH) { return TAppPublic.GetDWWh(AKH); }

        public static string GetDWTs(bool AKH) { return _KH(PubTypes.PutReplaceDWCaption("[TS]", ""), AKH); }

        public static string GetDWTms(bool AKH) { return _KH(PubTypes.PutReplaceDWCaption("[TMS]", ""), AKH); }

        /// <summary>
        /// Current slope, in current unit per microsecond.
        /// </summary>
        public static string GetRateA(bool AKH) { return _KH(TAppPublic.ADW + "/us", AKH); }

        private static string _KH(string S, bool AKH)
        {
            if (AKH) return string.Format("({0})", S); else return S;
        }

        #endregion
    }
}
