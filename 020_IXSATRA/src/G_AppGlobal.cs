using System;
using CPub;
using FenveDor;
using IXSATRA.Host;

namespace IXSATRA
{
    /// <summary>
    /// The module's globals: the host object, the product (DevLX) and customer (UserCode or
    /// [Common] key) tests, and the unit captions.
    /// </summary>
    internal static class G_AppGlobal
    {
        private static THostObj G_Host;

        // 对应机种编号 (the DevLX values that start this module)
        public const int CDevLX_N83624 = 83624;
        public const int CDevLX_N8336 = 8336;
        public const int CDevLX_N23010 = 23010;
        public const int CDevLX_N23020 = 23020;

        public static void LoadObj()
        {
            CPubBattery.Config.AfxAppConfig.LoadObj();
            // GetDWV, GetDWA and GetDWP return these cached captions, so LoadObj must run before
            // them.
            TAppPublic.VDW = PubTypes.PutReplaceDWCaption("[V]", "");
            TAppPublic.ADW = PubTypes.PutReplaceDWCaption("[A]", "");
            TAppPublic.PDW = PubTypes.PutReplaceDWCaption("[W]", "");
        }

        public static void FreeObj()
        {
            CPubBattery.Config.AfxAppConfig.FreeObj();
        }

        /// <summary>
        /// Created on first access and then reused, so every caller shares one host object.
        /// </summary>
        public static THostObj AfxHostObj
        {
            get
            {
                if (G_Host == null) G_Host = new THostObj();
                return G_Host;
            }
        }

        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }

        /// <summary>
        /// IXSATRA proper (83624, 8336); the N23XX products share the module.
        /// </summary>
        public static bool IsIXSATRA()
        {
            return TAppPublic.DevLX == CDevLX_N83624 || TAppPublic.DevLX == CDevLX_N8336;
        }

        public static bool IsN23010()
        {
            return TAppPublic.DevLX == CDevLX_N23010;
        }

        public static bool IsN23XX()
        {
            return TAppPublic.DevLX == CDevLX_N23010 || TAppPublic.DevLX == CDevLX_N23020;
        }

        public static bool IsBRIVALIOCode
        {
            get { return TAppPublic.UserCode == 20231017; }
        }

        /// <summary>
        /// Customer builds with no user code of their own: switched on by [Common] RSKJ=1,
        /// PRINONIX=1 and ECR_23_284=1 in Option.ini.
        /// </summary>
        public static bool IsRSKJCode
        {
            get { return PublicSys.ReadIniInt("Common", "RSKJ", 0) == 1; }
        }

        public static bool IsPRINONIXCode
        {
            get { return PublicSys.ReadIniInt("Common", "PRINONIX", 0) == 1; }
        }

        /// <summary>
        /// 实际输出值显示: the set values (20/21) are read back and shown, and several channels
        /// get the per-channel power dialog.
        /// </summary>
        public static bool ECR_23_284
        {
            get { return PublicSys.ReadIniInt("Common", "ECR_23_284", 0) == 1; }
        }

        /// <summary>
        /// With AKH set the caption is wrapped in parentheses, e.g. "V" becomes "(V)".
        /// </summary>
        public static string GetDWV(bool AKH)
        {
            return FmtDW(TAppPublic.VDW, AKH);
        }

        public static string GetDWA(bool AKH)
        {
            return FmtDW(TAppPublic.ADW, AKH);
        }

        public static string GetDWP(bool AKH)
        {
            return FmtDW(TAppPublic.PDW, AKH);
        }

        public static string GetDWAh(bool AKH)
        {
            return FmtDW(PubTypes.PutReplaceDWCaption("[AH]", ""), AKH);
        }

        public static string GetInRDW(bool AKH)
        {
            return FmtDW(PubTypes.PutReplaceDWCaption("[MR]", ""), AKH);
        }

        public static string GetWDW_m(bool AKH)
        {
            return FmtDW(PubTypes.PutReplaceDWCaption("[MW]", ""), AKH);
        }

        private static string FmtDW(string ADW, bool AKH)
        {
            return AKH ? string.Format("({0})", ADW) : ADW;
        }
    }
}
