/*
 * Holds process-wide static state for the app. LoadObj loads the app config, caches the voltage,
 * current and power unit captions into TAppPublic, then rebuilds the mode option flags; FreeObj
 * releases the config again. AfxHostObj hands out one shared host object. The mode flags form a
 * bit set that UpdateAppMode rebuilds and that the Add, Remove and In methods change or query.
 */
using System;
using CPub;
using CPubBattery.Config;
using N9000;
using N9000.Host;
using System.Windows.Forms;
using FenveDor;
using DevExpress.XtraEditors.Controls;

namespace N9000
{ 
    static class G_AppGlobal
    {
        static N9000.Host.THostObj G_Host = null;
        public static void LoadObj()
        {
            AfxAppConfig.LoadObj();
            // GetDWV, GetDWA and GetDWP read these cached captions, so LoadObj must run before
            // those getters are used.
            TAppPublic.VDW = FenveDor.PubTypes.PutReplaceDWCaption("[V]", "");
            TAppPublic.ADW = FenveDor.PubTypes.PutReplaceDWCaption("[MA]", "");
            TAppPublic.PDW = FenveDor.PubTypes.PutReplaceDWCaption("[W]", "");
            UpdateAppMode(TAppPublic.DevLX);
        }
        public static void FreeObj()
        {
            AfxAppConfig.FreeObj();
        }
        public static N9000.Host.THostObj AfxHostObj
        {
            get
            {
                // The host object is created on the first read, and that same instance is returned
                // on every later read.
                if (G_Host == null) G_Host = new N9000.Host.THostObj();
                return G_Host;
            }
        }

        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }

        /// <summary>
        /// For example, ("Volt") gives "Volt," plus C_Error. ("Volt", "0-10") gives the same text,
        /// then NewLines, then "0-10".
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr = "")
        {
            if (string.IsNullOrEmpty(ARangeStr)) return ALabelText + "," + CPub.TAppPublic.C_Error;
            else return ALabelText + "," + CPub.TAppPublic.C_Error + FenveDor.PubTypes.NewLines + ARangeStr;
        }

        #region 动态显示标签

        public const int C_Vxsw = 4;
        public const int C_Axsw = 2;
        public const int C_DW_DVMV_WS = 4;
        public const int C_DW_DVMV_WS_L = 5;

        /// <summary>
        /// When AKH is true the caption is wrapped in parentheses, so a cached "V" comes back as
        /// "(V)". Otherwise the bare caption is returned.
        /// </summary>
        public static string GetDWV(bool AKH)
        {
            string S = CPub.TAppPublic.VDW;
            if (AKH) return string.Format("({0})", S); else return S;
        }
        public static string GetDWA(bool AKH)
        {
            string S = CPub.TAppPublic.ADW;
            if (AKH) return string.Format("({0})", S); else return S;
        }
        public static string GetDWP(bool AKH)
        {
            string S = CPub.TAppPublic.PDW;
            if (AKH) return string.Format("({0})", S); else return S;
        }
        public static string GetInRDW(bool AKH)
        {
            // Unlike the V, A and W getters, this caption is not cached and is resolved again on
            // every call.
            string S = FenveDor.PubTypes.PutReplaceDWCaption("[MR]", "");
            if (AKH) return string.Format("({0})", S); else return S;
        }
        public static string GetDWAh(bool AKH)
        {
            string S = FenveDor.PubTypes.PutReplaceDWCaption("[MAH]", "");
            if (AKH) return string.Format("({0})", S); else return S;
        }
        public static string GetDWTms(bool AKH)
        {
            string S = FenveDor.PubTypes.PutReplaceDWCaption("[TMS]", "");
            if (AKH) return string.Format("({0})", S); else return S;
        }

        #endregion

        public static bool SupportDVMDevice()
        {
            return false;
        }

        public static bool SupportSOC()
        {
            return true;
        }

        public static bool HasDevLX(int AValue)
        {
            return (AValue == TAppPublic.DevLX);
        }

        public static bool IsN83524()
        {
            return true;
        }

        #region 模式使用可选项

        static TAppFuncModeOption FAppModeOptions;
        public static void UpdateAppMode(int ADevLX)
        {
            // Starting from zero throws away any earlier Add or Remove calls, so each call ends
            // with exactly the fixed set below.
            FAppModeOptions = 0;

            AddAppModeOptions(TAppFuncModeOption.Power);
            AddAppModeOptions(TAppFuncModeOption.Charge);
            AddAppModeOptions(TAppFuncModeOption.Battery);
            AddAppModeOptions(TAppFuncModeOption.SOC);
            AddAppModeOptions(TAppFuncModeOption.SEQ);
            AddAppModeOptions(TAppFuncModeOption.TestDelay);
            AddAppModeOptions(TAppFuncModeOption.Proptect);
            AddAppModeOptions(TAppFuncModeOption.DisabledPropDIVoltRmt);
        }
        public static TAppFuncModeOption AppModeOptions { get { return FAppModeOptions; } }

        public static bool InAppModeOptions(TAppFuncModeOption AFlag)
        {
            // True only when every bit of AFlag is set. A combined flag needs all of its bits, and
            // a zero flag always gives true.
            return ((FAppModeOptions & AFlag) == AFlag);
        }

        public static void AddAppModeOptions(TAppFuncModeOption AFlag)
        {
            // Adding a flag that is already set changes nothing.
            FAppModeOptions |= AFlag;
        }

        public static void RemoveAppModeOptions(TAppFuncModeOption AFlag)
        {
            // Clears only the bits in AFlag and leaves every other option as it was.
            FAppModeOptions = FAppModeOptions & ~AFlag;
        }
        #endregion


        #region 8352设备的DLRangeTwo包括4位

        public static bool GetEnabledDLRangeTwo4(bool AIsSetting = false)
        {
            return false;
        }

        public static void PutEnabledDLRangeTwo4(bool AValue)
        {
        }

        #endregion
    }
    /// <summary>
    /// Event argument that carries whichever object was selected, typed as object, so handlers must
    /// cast it.
    /// </summary>
    public class TEventSelectedItemArgs : EventArgs
    {
        public object Selected { get; set; }
    }
}
