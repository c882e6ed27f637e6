/*
 * Holds application-wide settings, a shared host object and caption helpers as static members.
 * LoadObj reads the SHWX flag from the Common section of the ini file and caches three captions in
 * TAppPublic. It must run before DZ_ZENVINIX, GetDWV, GetDWA or GetDWP are read; otherwise the
 * flag stays at its default of false and the helpers return whatever TAppPublic held. AfxHostObj
 * creates one THostObj on first access and returns it from then on.
 */
using System;
using FenveDor;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using CPub;

using System.Resources;
using N8330.Host;
namespace N8330
{
    static class G_AppGlobal
    {
        private static THostObj G_Host;
        private static Boolean F_DZ_SHWX;
        public static void LoadObj()
        {
            CPubBattery.Config.AfxAppConfig.LoadObj();
            // Only a stored value of exactly 1 sets the flag, so 0, any other number or a missing
            // key (read as 0) leave it false.
            F_DZ_SHWX = PublicSys.ReadIniInt("Common", "SHWX",0) == 1;

            TAppPublic.VDW = PubTypes.PutReplaceDWCaption("[V]", "");
            TAppPublic.ADW = PubTypes.PutReplaceDWCaption("[MA]", "");
            TAppPublic.PDW = PubTypes.PutReplaceDWCaption("[W]", "");
        }
        public static void FreeObj()
        {
        }

        public static THostObj AfxHostObj
        {
            get
            {
                // The first caller creates the instance, and every later call gets that same
                // object.
                if (G_Host == null) G_Host = new THostObj();
                return G_Host;
            }
        }
        public static String GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }
       
        /// <summary>
        /// A null or empty range gives label, comma and C_Error; otherwise NewLines and the range
        /// are appended, so label A with range 0-10 gives A,C_Error, then NewLines, then 0-10.
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            if (string.IsNullOrEmpty(ARangeStr))
            {
                return ALabelText + "," + TAppPublic.C_Error;
            }
            return ALabelText + "," + TAppPublic.C_Error+PubTypes.NewLines +
                           ARangeStr;
        }
        public static Boolean DZ_ZENVINIX
        {
            get
            {
                return F_DZ_SHWX;
            }
        }

        public static  Boolean IsBRIVALIOCode
        {
            get
            {
                // This is true only for this exact code; IsElvoTroCode below checks its own value
                // the same way.
                return TAppPublic.UserCode == 20231017;
            }
        }

        public static Boolean IsElvoTroCode
        {
            get
            {
                return TAppPublic.UserCode == 20231106;
            }
        }
        /// <summary>
        /// With AKH false the cached caption is returned unchanged; with AKH true a caption x
        /// becomes (x).
        /// </summary>
        public static string GetDWV(Boolean AKH)
        {
            string xRes = TAppPublic.VDW;
            
            if (!AKH) return xRes;
            else return String.Format("({0})", xRes);
        }
        public static string GetDWA(Boolean AKH)
        {
            string xRes = TAppPublic.ADW;
            if (!AKH) return xRes;
            else return String.Format("({0})", xRes);
        }
        public static string GetDWP(Boolean AKH)
        {
            string xRes = TAppPublic.PDW;
            if (!AKH) return xRes;
            else return String.Format("({0})", xRes);
        }
        public static string GetDWTs(Boolean AKH)
        {
            // This caption is built on every call instead of read from a value cached by LoadObj,
            // so it does not need LoadObj to have run.
            string xRes = PubTypes.PutReplaceDWCaption("[TS]", "");
            if (!AKH) return xRes;
            else return String.Format("({0})", xRes);
        }

        public static string GetDWTms(Boolean AKH)
        {
            string xRes = PubTypes.PutReplaceDWCaption("[TMS]", "");
            if (!AKH) return xRes;
            else return String.Format("({0})", xRes);
        }
    }
}
