/*
 * Holds application-wide static settings and formatting helpers. LoadObj reads the MultiPort flag
 * from the ini file, loads the app configuration and caches the V, A, W and R unit captions in
 * TAppPublic, so it must run before GetDWV, GetDWA, GetDWP and GetDWR return those captions.
 * FreeObj releases the configuration. The GetSet*xsw methods choose a count from the model, read
 * from TAppPublic.DevLX, and the instrument range. ATomA and mAToA scale current by 1000 only for
 * the NXI3200 model.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubN611;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using APIInstrument = CPubN611.APIInstrument;

namespace N61100
{
    static partial class G_AppGlobal
    {
        /// <summary>
        /// C_Axsw and C_Pxsw are the fallback results of GetSetAxsw and GetSetPxsw.
        /// </summary>
        public const int C_SetValueXsw = 3;
        public const int C_Vxsw = 3;
        public const int C_Axsw = 3;
        public const int C_Pxsw = 2;
        public const int C_RateXsw = 2;

        public static void LoadObj()
        {
            // MultiPort is true only when the stored value is exactly 1, so a missing key (default
            // 0) or any other number gives false.
            MultiPort = PublicSys.ReadIniInt("Common", "MultiPort", 0) == 1;

            Config.AfxAppConfig.LoadObj();

            // These four captions are computed once and cached, while GetDWAh, GetDWWh and the
            // other caption getters below recompute theirs on every call.
            CPub.TAppPublic.VDW = FenveDor.PubTypes.PutReplaceDWCaption("[V]", "");
            CPub.TAppPublic.ADW = FenveDor.PubTypes.PutReplaceDWCaption("[A]", "");
            CPub.TAppPublic.PDW = FenveDor.PubTypes.PutReplaceDWCaption("[W]", "");
            CPub.TAppPublic.RDW = FenveDor.PubTypes.PutReplaceDWCaption("[R]", "");
        }

        public static void FreeObj()
        {
            Config.AfxAppConfig.FreeObj();
        }

        public static bool MultiPort { get; set; }
        /// <summary>
        /// This writes only the ini value; the MultiPort property keeps its current value until it
        /// is set directly or LoadObj runs again.
        /// </summary>
        public static void PutMultiPort(bool AValue)
        {
            PublicSys.WriteIniInt("Common", "MultiPort", PublicSys.MyBoolToInt(AValue));
        }

        /// <summary>
        /// Builds the label, a comma and C_Error, and adds a line break plus the range text only
        /// when a range is given. For example, "Volt" with range "0~10" gives "Volt," + C_Error +
        /// NewLines + "0~10".
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr = "")
        {
            if (string.IsNullOrEmpty(ARangeStr)) return ALabelText + "," + CPub.TAppPublic.C_Error;
            else
            {
                return ALabelText + "," + CPub.TAppPublic.C_Error
                + PubTypes.NewLines + ARangeStr;
            }
        }

        /// <summary>
        /// Bounds are inclusive. AErr is written only on failure, so the caller's earlier text
        /// stays on success. For example, 12 against 0 and 10 returns false and sets AErr to
        /// C_OutOfRange + "(0~10)".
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

        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }

        /// <summary>
        /// Fixed at 1000 on every read.
        /// </summary>
        public static int CapDataBufferCount
        {
            get
            {
                return 1000;
            }
        }

        #region DW
        /// <summary>
        /// With AKH true the caption is wrapped in parentheses, so a caption X becomes "(X)". The
        /// same pattern repeats in each getter below.
        /// </summary>
        public static string GetDWV(bool AKH = false)
        {
            string vResult = CPub.TAppPublic.VDW;
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }

        public static string GetDWA(bool AKH = false)
        {
            string vResult = CPub.TAppPublic.ADW;
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }

        public static string GetDWP(bool AKH = false)
        {
            string vResult = CPub.TAppPublic.PDW;
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }

        public static string GetDWR(bool AKH = false)
        {
            string vResult = CPub.TAppPublic.RDW;
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static string GetDWAh(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[AH]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static string GetDWWh(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[WH]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static string GetDWTs(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[TS]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static string GetDWTms(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[TMS]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        /// <summary>
        /// Passes a combined placeholder so both parts are replaced in one call.
        /// </summary>
        public static string GetRateA(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[A]/[TMS]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static string GetRateV(bool AKH = false)
        {
            string vResult = PubTypes.PutReplaceDWCaption("[V]/[TMS]", "");
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        /// <summary>
        /// Hz and % are fixed text and do not go through PutReplaceDWCaption.
        /// </summary>
        public static string GetDWHz(bool AKH = false)
        {
            string vResult = "Hz";
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        public static String GetDWBFB(bool AKH = false)
        {
            String vResult = "%";
            if (!AKH) return vResult;
            return string.Format("({0})", vResult);
        }
        #endregion

        /// <summary>
        /// Only an N62100 on range L gets 4. Every other model or range gets C_Axsw (3).
        /// </summary>
        public static int GetSetAxsw(APIInstrument.TDevCCRange ARang)
        {
            int vResult = C_Axsw;
            if (IsN62100)
            {
                if (ARang == APIInstrument.TDevCCRange.L) vResult = 4; else vResult = C_Axsw;
            }
            return vResult;
        }
        /// <summary>
        /// An N62100 on range L gets 3. All other cases get 2.
        /// </summary>
        public static int GetSetVxsw(APIInstrument.TDevCCRange ARang)
        {
            int vResult = 2;
            if (IsN62100)
            {
                if (ARang == APIInstrument.TDevCCRange.L) vResult = 3; else vResult = 2;
            }
            return vResult;
        }
        /// <summary>
        /// An N62100 on range L gets 3. Otherwise the result is C_Pxsw (2).
        /// </summary>
        public static int GetSetPxsw(APIInstrument.TDevCCRange ARang)
        {
            int vResult = C_Pxsw;
            if (IsN62100)
            {
                if (ARang == APIInstrument.TDevCCRange.L) vResult = 3; else vResult = C_Pxsw;
            }
            return vResult;
        }
        /// <summary>
        /// Yields 1 for every model and range.
        /// </summary>
        public static int GetSetRxsw(APIInstrument.TDevCCRange ARang)
        {
            int vResult = 1;
            if (IsN62100)
            {
                if (ARang == APIInstrument.TDevCCRange.L) vResult = 1; else vResult = 1;
            }
            return vResult;
        }
        /// <summary>
        /// Returns 1 whatever ARang is.
        /// </summary>
        public static int GetSetSlewXsw(int ARang)
        {
            int vResult = 1;
            return vResult;
        }

        /// <summary>
        /// Both checks compare the same DevLX value, so at most one of IsN61100 and IsN62100 is
        /// true.
        /// </summary>
        public static bool IsN61100 { get { return CPub.TAppPublic.DevLX == 61100; } }
        public static bool IsN62100 { get { return CPub.TAppPublic.DevLX == 62100; } }
        /// <summary>
        /// NXI3200 (DevLX 3200 with [Common] IsNXI=1) shows and enters current in mA while the
        /// device registers hold A; the other models use A throughout.
        /// </summary>
        public static bool IsNXI3200 { get { return CPub.TAppPublic.DevLX == 3200 && CPub.TAppPublic.IsNXI; } }
        /// <summary>
        /// On NXI3200, 0.5 becomes 500 here and mAToA turns 500 back into 0.5. On other models both
        /// return the value unchanged.
        /// </summary>
        public static double ATomA(double AValue)
        {
            return IsNXI3200 ? AValue * 1000 : AValue;
        }
        public static double mAToA(double AValue)
        {
            return IsNXI3200 ? AValue / 1000 : AValue;
        }
        /// <summary>
        /// Set to skip the range checks of the protection dialogs.
        /// </summary>
        public static bool IgoreCheckTJ { get; set; }
    }
}
