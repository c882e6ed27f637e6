/*
 * Holds process-wide settings in static members. LoadObj fills the user, station and unit fields
 * and the skin and user-code flags from the ini sections Common and Config. The speed and SDK
 * getters and setters instead read or write their ini keys on every call, with no caching. Unit
 * captions pass through _SetDefaultDW, and each GetXDW/GetDWX pair returns them either bare or in
 * parentheses. LoadObj must run before the unit and skin members are read, or they return their
 * unset values.
 */
using CPub.DataFile;
using CPub.LangV2;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenveDor;
using System;

namespace CPub {
    /// <summary>
    /// 仅为每种软件提供一单元
    /// </summary>
    public static class TAppPublic {
        public const int WM_TestStart = 6; //测试-启动
        public const int WM_TestFinish = 7; //测试-完成
        public static string sUserName { get; set; }
        public static string sZDBH { get; set; }
        static string C_DW_Ah;
        static string C_DW_mAh;
        static string C_DW_Wh;
        static string C_DW_mWh;

        public static string sRegInfo { get; set; }
        /// <summary>
        /// 该软件适用的设备型号，如 6610
        /// </summary> 
        public static int DevLX { get; set; }
        /// <summary>
        /// 该软件适用的设备型号列表，如 6001,6002,6003，ALLDEV 表示全设备访问
        /// </summary>
        public static string DevLXList { get; set; }
        public static bool IsNXI { get; set; }
        /// <summary>
        /// Value shown in place of a reading that lies outside its valid range.
        /// </summary>
        public const double KConstZZ = 0;
        public static int LangID { get; set; }

        /// <summary>
        /// The user, station prefix and registration text are fixed values; each ini read passes a
        /// section, a key and a third value (8000 for DevLX). A flag such as IsNXI is true only
        /// when the stored integer is exactly 1.
        /// </summary>
        public static void LoadObj() {
            sUserName = "admin";
            sZDBH = "N01";
            sRegInfo = "N8000";
            DevLX = PublicSys.ReadIniInt("Common", "DevLX", 8000);
            DevLXList = PublicSys.ReadIniStr("Common", "DevLXList", "8000");
            IsNXI = PublicSys.ReadIniInt("Common", "IsNXI", 0) == 1;
            FUseDarkSkin = PublicSys.ReadIniInt("Common", "UseDarkSkin", 0) == 1;
            FUserCode = PublicSys.ReadIniInt("Common", "UserCode", 0);
            // Each unit caption is read as raw text and then normalised by _SetDefaultDW, so an
            // empty VDW becomes the caption produced from "[V]".
            VDW = PublicSys.ReadIniStr("Config", "UDw", "");
            VDW = _SetDefaultDW(VDW, "V");
            ADW = PublicSys.ReadIniStr("Config", "IDw", "");
            ADW = _SetDefaultDW(ADW, "A");
            RDW = PublicSys.ReadIniStr("Config", "RDw", "");
            RDW = _SetDefaultDW(RDW, "R");
            PDW = PublicSys.ReadIniStr("Config", "PDw", "");
            PDW = _SetDefaultDW(PDW, "W");
            TDW = PublicSys.ReadIniStr("Config", "TDw", "");
            TDW = _SetDefaultDW(TDW, "TEMP");
        }

        public static int GetSoftFlag() {
            return PublicSys.ReadIniInt("Common", "SoftFlag", 0);
        }

        public static void FreeObj() {
        }

        /// <summary>
        /// Appends 12 digits of two-digit year, month, day, hour, minute and second to the station
        /// prefix. Two calls within the same second return the same string, and before LoadObj the
        /// null prefix adds nothing.
        /// </summary>
        public static string AFxGetNewDH() {
            return sZDBH + DateTime.Now.ToString("yyMMddHHmmss");
        }
        /// <summary>
        /// 取得测量速度（ms）
        /// </summary>
        /// <returns></returns>
        public static int GetSpeedCLK() {
            return PublicSys.ReadIniInt("Speed", "SpeedCLK", 100);
        }

        /// <summary>
        /// 保存测量速度
        /// </summary>
        /// <param name="AValue"></param>
        public static void PutSpeedCLK(int AValue) {
            PublicSys.WriteIniInt("Speed", "SpeedCLK", AValue);
        }

        /// <summary>
        /// True only when the stored value equals 1; PutEnabledTimeAlign writes 1 or 0 to the same
        /// key, so the pair round-trips.
        /// </summary>
        public static bool GetEnabledTimeAlign() {
            return PublicSys.ReadIni("Speed", "EnabledTimeAlign", 0) == 1;
        }

        public static void PutEnabledTimeAlign(bool AValue) {
            PublicSys.WriteIniInt("Speed", "EnabledTimeAlign", AValue ? 1 : 0);
        }

        /// <summary>
        /// The SDK values are read from the ini on every call, so a value written by
        /// SetSDKResentNum or SetSDKLanTimeout is seen on the next read.
        /// </summary>
        public static int GetSDKResentNum() {
            return PublicSys.ReadIniInt("SDK", "ResentNum", 3);
        }

        public static int GetSDKLanTimeout() {
            return PublicSys.ReadIniInt("SDK", "LanTimeout", 500);
        }

        public static void SetSDKResentNum(int AValue) {
            PublicSys.WriteIniInt("SDK", "ResentNum", AValue);
        }

        public static void SetSDKLanTimeout(int AValue) {
            PublicSys.WriteIniInt("SDK", "LanTimeout", AValue);
        }

        /// <summary>
        /// Only an exact empty string takes the default. The text is then wrapped in square
        /// brackets and passed to PubTypes.PutReplaceDWCaption with an empty second argument, so
        /// ("", "A") becomes "[A]" and ("mV", "V") becomes "[mV]" before that call. A null input
        /// skips the default and gives "[]".
        /// </summary>
        private static string _SetDefaultDW(string AValue, string ADefault) {
            string Result = AValue;
            if (Result == "") {
                Result = ADefault;
            }
            Result = "[" + Result + "]";
            Result = PubTypes.PutReplaceDWCaption(Result, "");
            return Result;
        }

        public static string VDW { get; set; }
        /// <summary>
        /// AKH true wraps the caption in parentheses, so a VDW of "V" gives "(V)"; before LoadObj
        /// VDW is null and the wrapped form is "()".
        /// </summary>
        public static string GetVDW(bool AKH) {
            if (AKH) {
                return String.Format("({0})", VDW);
            } else {
                return VDW;
            }
        }

        /// <summary>
        /// Gives the same result as GetVDW; GetDWA, GetDWR and GetDWP follow the same pattern.
        /// </summary>
        public static string GetDWV(bool AKH) {
            return GetVDW(AKH);
        }

        public static string ADW { get; set; }
        public static string GetADW(bool AKH) {
            if (AKH) {
                return String.Format("({0})", ADW);
            } else {
                return ADW;
            }
        }

        public static string GetDWA(bool AKH) {
            return GetADW(AKH);
        }

        public static string RDW { get; set; }
        public static string GetRDW(bool AKH) {
            if (AKH) {
                return String.Format("({0})", RDW);
            } else {
                return RDW;
            }
        }
        public static string GetDWR(bool AKH) {
            return GetRDW(AKH);
        }

        public static string PDW { get; set; }
        public static string GetPDW(bool AKH) {
            if (AKH) {
                return String.Format("({0})", PDW);
            } else {
                return PDW;
            }
        }
        public static string GetDWP(bool AKH) {
            return GetPDW(AKH);
        }

        public static string TDW { get; set; }
        public static string GetTDW(bool AKH) {
            if (AKH) {
                return String.Format("({0})", TDW);
            } else {
                return TDW;
            }

        }
        /// <summary>
        /// The caption is built from "[AH]" on the first call and cached in C_DW_Ah. Because the
        /// test is IsNullOrEmpty, an empty result is rebuilt on every call. The mAh, Wh and mWh
        /// getters below work the same way.
        /// </summary>
        public static string GetDWAh(bool AKH) {
            if (String.IsNullOrEmpty(C_DW_Ah)) {
                C_DW_Ah = PubTypes.PutReplaceDWCaption("[AH]", "");
            }
            string Result = C_DW_Ah;
            if (AKH) {
                return String.Format("({0})", Result);
            } else {
                return Result;
            }
        }

        public static string GetDWmAh(bool AKH) {
            if (String.IsNullOrEmpty(C_DW_mAh)) {
                C_DW_mAh = PubTypes.PutReplaceDWCaption("[MAH]", "");
            }
            string Result = C_DW_mAh;
            if (AKH) {
                return String.Format("({0})", Result);
            } else {
                return Result;
            }
        }

        public static string GetDWWh(bool AKH) {
            if (String.IsNullOrEmpty(C_DW_Wh)) {
                C_DW_Wh = PubTypes.PutReplaceDWCaption("[WH]", "");
            }
            string Result = C_DW_Wh;
            if (AKH) {
                return String.Format("({0})", Result);
            } else {
                return Result;
            }
        }

        public static string GetDWmWh(bool AKH) {
            if (String.IsNullOrEmpty(C_DW_mWh)) {
                C_DW_mWh = PubTypes.PutReplaceDWCaption("[MWH]", "");
            }
            string Result = C_DW_mWh;
            if (AKH) {
                return String.Format("({0})", Result);
            } else {
                return Result;
            }
        }



        /// <summary>
        /// Read from CommonRs on each access, while PASS, FAIL and NG below are fixed literals.
        /// </summary>
        public static string C_Error {
            get { return CommonRs.C_Error; }
        }

        public static string C_Pass {
            get { return "PASS"; }
        }
        public static string C_Fail {
            get { return "FAIL"; }
        }
        public static string C_NG {
            get { return "NG"; }
        }


        /// <summary>
        /// Scales amperes to milliamperes, so 1.5 becomes 1500; mAToA divides back, so 250 becomes
        /// 0.25.
        /// </summary>
        public static double ATomA(double AValue) {
            return AValue * 1000;
        }

        public static double mAToA(double AValue) {
            return AValue / 1000;
        }

        /// <summary>
        /// Set only by LoadObj, from UseDarkSkin in section Common; it stays false until then, so
        /// the light skin name is returned.
        /// </summary>
        private static bool FUseDarkSkin;
        public const string C_SkinLight = "My Office 2016 Colorful";
        public const string C_SkinDark = "My Office 2019 Black";

        public static bool UseDarkSkin() {
            return FUseDarkSkin;
        }

        public static string GetAppSkinName(bool AUseDark) {
            if (AUseDark) {
                return C_SkinDark;
            } else {
                return C_SkinLight;
            }
        }

        public static string GetAppSkinName() {
            return GetAppSkinName(UseDarkSkin());
        }

        /// <summary>
        /// Filled only by LoadObj; UserCode exposes it read-only and reads 0 before that.
        /// </summary>
        static int FUserCode;
        public static int UserCode {
            get { return FUserCode; }
        }
    }
}
