using System;
using FenveDor;
using CPub;
using N6900.Host;

namespace N6900
{
    /// <summary>
    /// Module globals: the shared host object, the unit captions shown beside values and the
    /// antipole flag set when the channels are rebuilt.
    /// </summary>
    internal static class G_AppGlobal
    {
        /// <summary>
        /// Decimal places of the Ah and Wh values.
        /// </summary>
        public const int C_DW_Ah_WS = 3;
        public const int C_DW_Wh_WS = 3;

        /// <summary>
        /// Settings first, then the unit captions that GetDWV to GetDWR return, then the SEQ
        /// step captions.
        /// </summary>
        public static void LoadObj()
        {
            Config.AfxAppConfig.LoadObj();

            TAppPublic.VDW = PubTypes.PutReplaceDWCaption("[V]", "");
            TAppPublic.ADW = PubTypes.PutReplaceDWCaption("[A]", "");
            TAppPublic.PDW = PubTypes.PutReplaceDWCaption("[W]", "");
            TAppPublic.RDW = PubTypes.PutReplaceDWCaption("[R]", "");

            UIHost.SEQ.TSEQStepItem.LoadObj();
        }

        public static void FreeObj()
        {
            Config.AfxAppConfig.FreeObj();
        }

        private static THostObj G_Host;

        /// <summary>
        /// Created on first read and shared by every caller.
        /// </summary>
        public static THostObj AfxHostObj
        {
            get
            {
                if (G_Host == null)
                {
                    G_Host = new THostObj();
                }
                return G_Host;
            }
        }

        /// <summary>
        /// True when a connected channel runs the antipole test (TFrameHost.UpdateChl).
        /// </summary>
        public static bool IsFJshow { get; set; }

        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }

        /// <summary>
        /// "label,error", with the range text on a new line when one is given.
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr = "")
        {
            if (string.IsNullOrEmpty(ARangeStr)) return ALabelText + "," + TAppPublic.C_Error;
            else return ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
        }

        /// <summary>
        /// Both bounds are inclusive; AErr is set only when the value is out of range.
        /// </summary>
        public static bool InRange(double AValue, double AMin, double AMax, ref string AErr)
        {
            bool vResult = AValue >= AMin && AValue <= AMax;
            if (!vResult)
            {
                AErr = CPub.LangV2.CommonRs.C_OutOfRange + string.Format("({0}~{1})", AMin, AMax);
            }
            return vResult;
        }

        #region 动态显示标签

        public static string GetDWV(bool AKH = false) { return TAppPublic.GetDWV(AKH); }

        public static string GetDWA(bool AKH = false) { return TAppPublic.GetDWA(AKH); }

        public static string GetDWP(bool AKH = false) { return TAppPublic.GetDWP(AKH); }

        public static string GetDWR(bool AKH = false) { return TAppPublic.GetDWR(AKH); }

        public static string GetRateV(bool AKH = false) { return _KH(PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""), AKH); }

        public static string GetRateA(bool AKH = false) { return _KH(PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""), AKH); }

        private static string _KH(string S, bool AKH)
        {
            if (AKH) return string.Format("({0})", S); else return S;
        }

        #endregion
    }
}
