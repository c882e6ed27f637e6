/*
 * Holds process-wide static state and helpers for the application: device model codes, unit
 * caption strings, two feature flag sets and switches stored in INI files. LoadObj loads the
 * configuration and caches the V, mA and W captions in TAppPublic. It then calls UpdateAppMode
 * with the current TAppPublic.DevLX, which rebuilds both flag sets; InAppModeOptions and
 * InFirmOptions answer queries against those sets. Most model checks compare TAppPublic.DevLX with
 * the constants on each call. GetEnabledSOCFileBH reads the firmware flags, so its result depends
 * on UpdateAppMode having run first.
 */
using CPub;
using FenveDor;
using System;
using System.Windows.Forms;

// 8350
namespace N8352
{
    internal static class G_AppGlobal
    {
        /// <summary>
        /// Created on the first read of AfxHostObj and then reused for every later read.
        /// </summary>
        private static N8352.Host.THostObj G_Host;
        // BASE
        public const int C_Vxsw = 4;
        public const int C_Axsw = 2;

        // 對應機種編號
        public const int CDevLX_N8350 = 8350; // 8350
        public const int CDevLX_N8352 = 8352; // 8352「測試架」、支援 MMI模式
        public const int CDevLX_N8358 = 8358; // 8358
        public const int CDevLX_N8342 = 8342; // 8342
        public const int CDevLX_N8348 = 8348; // 8348
        public const int CDevLX_N8361 = 8361; // 8361
        public const int CDevLX_N83580 = 83580; // 8G032
        public const int CDevLX_N83586 = 83586; // 8G032-WS
        public const int CDevLX_N83524 = 83524; // 8G035N
        public const int C_DW_DVMV_WS = 4; // 8G032-WS 電壓量測的單位：使用 mV
        public const int C_DW_DVMV_WS_L = 5; // 8G032-WS 電壓量測的單位：使用 uV - 測試 "五位整數" 版本用

        //
        private static TAppFuncModeOption FAppModeOptions;
        /// <summary>
        /// Both flag sets start at zero. UpdateAppMode resets and rebuilds them, and the Add and
        /// Remove methods change them in place until the next rebuild.
        /// </summary>
        private static TFirmwareOption FFirmwareOption;


        #region "---- OBJ -------------"
        /// <summary>
        /// 進行 AppGlobal 全域 Obj 初期化程序
        /// </summary>
        public static void LoadObj()
        {
            // 讀取設定
            CPubBattery.Config.AfxAppConfig.LoadObj();
            //
            CPub.TAppPublic.VDW = PubTypes.PutReplaceDWCaption("[V]", "");
            // GetDWV, GetDWA and GetDWP return these cached values, while the resistance, Ah and
            // time helpers look up their captions on every call.
            CPub.TAppPublic.ADW = PubTypes.PutReplaceDWCaption("[MA]", "");
            // UpdateAppMode, called next, builds the flag sets from the TAppPublic.DevLX value
            // current at this point. A later change to DevLX does not rebuild them unless
            // UpdateAppMode is called again.
            CPub.TAppPublic.PDW = PubTypes.PutReplaceDWCaption("[W]", "");
            //
            UpdateAppMode(TAppPublic.DevLX);
        }

        /// <summary>
        /// 進行 AppGlobal 全域 Obj 釋放程序 ( 程式結束時 )
        /// </summary>
        public static void FreeObj()
        {
            // Only the configuration object is released here.
            CPubBattery.Config.AfxAppConfig.FreeObj();
        }

        // Host : CPC 相關實作層
        public static N8352.Host.THostObj AfxHostObj
        {
            get
            {
                // The host object is not built until it is first needed.
                if (G_Host == null)
                { G_Host = new N8352.Host.THostObj(); }
                return G_Host;
            }
        }
        #endregion



        #region "---- 檔案 -------------"
        /// <summary>
        /// 取得該專案的主執行檔檔名
        /// </summary>
        public static string GetPRIRODOR()
        {
            return "PRIRODOR.exe";
        }
        #endregion

        #region "---- 自定 TextBox, XLabel ---"
        /// <summary>
        /// 自定 XLabel 提示字串；有指定範圍時，換行後附上範圍字串
        /// </summary>
        /// <param name="ALabelText">欄位名稱:TextBox, Label, Caption</param>
        /// <param name="ARangeStr">單位或範圍</param>
        public static string FmtLblHintB(string ALabelText, string ARangeStr = "")
        {
            // A null range counts as empty. For example, "Volt" with "0~60" gives "Volt," +
            // C_Error, then a line break, then "0~60". Without a range, the text ends after
            // C_Error.
            return String.IsNullOrEmpty(ARangeStr)
                ? ALabelText + "," + TAppPublic.C_Error
                : ALabelText + "," + TAppPublic.C_Error + FenveDor.PubTypes.NewLines + ARangeStr;
        }


        /// <summary>
        /// 取得電壓單位字串
        /// </summary>
        /// <param name="AKH">是否以 () 包覆單位字串</param>
        public static string GetDWV(Boolean AKH)
        {
            string st = TAppPublic.VDW;
            // For example, a caption of "V" gives "(V)" when AKH is true and "V" when it is false.
            return (AKH) ? string.Format("({0})", st) : st;
        }
        public static string GetDWA(Boolean AKH)
        {
            string st = TAppPublic.ADW;
            return (AKH) ? string.Format("({0})", st) : st;
        }

        public static string GetDWP(Boolean AKH)
        {
            string st = TAppPublic.PDW;
            return (AKH) ? string.Format("({0})", st) : st;
        }

        public static string GetInRDW(Boolean AKH)
        {
            // The caption is looked up again on every call rather than cached like the V, A and W
            // captions.
            string st = PubTypes.PutReplaceDWCaption("[MR]", "");
            return (AKH) ? string.Format("({0})", st) : st;
        }

        public static string GetDWAh(Boolean AKH)
        {
            string st = PubTypes.PutReplaceDWCaption("[MAH]", "");
            return (AKH) ? string.Format("({0})", st) : st;
        }
        public static string GetDWTms(Boolean AKH)
        {
            string st = PubTypes.PutReplaceDWCaption("[TMS]", "");
            return (AKH) ? string.Format("({0})", st) : st;
        }
        #endregion
        //
        /// <summary>
        /// 取得是否支援 "數位管理"
        /// </summary>
        public static bool SupportDVMDevice()
        {
            // Seven models qualify; 8350 and 83524 do not.
            return (TAppPublic.DevLX == CDevLX_N8352
                || TAppPublic.DevLX == CDevLX_N8358
                || TAppPublic.DevLX == CDevLX_N8342
                || TAppPublic.DevLX == CDevLX_N8348
                || TAppPublic.DevLX == CDevLX_N8361
                || TAppPublic.DevLX == CDevLX_N83580
                || TAppPublic.DevLX == CDevLX_N83586);
        }

        public static Boolean HasDevLX(Int32 AValue)
        {
            return (AValue == TAppPublic.DevLX);
        }

        public static Boolean IsN834X()
        {
            return IsN834X(TAppPublic.DevLX);
        }

        //
        public static bool IsN834X(int ADevLX)
        {
            // This overload takes an explicit code so that UpdateAppMode can classify the model it
            // is given, not only the current DevLX.
            return (ADevLX == CDevLX_N8342
                || ADevLX == CDevLX_N8348);
        }

        //
        public static bool IsN835X()
        {
            // This group includes 8361 and 83580 but not 8350, 83586 or 83524.
            return (TAppPublic.DevLX == CDevLX_N8352
                || TAppPublic.DevLX == CDevLX_N8358
                || TAppPublic.DevLX == CDevLX_N83580
                || TAppPublic.DevLX == CDevLX_N8361);
        }

        // N8361 有二款 (一般的 N8361 沒有 SEQ 模式；而 F 版本反之)
        public static Boolean IsN8361()
        {
            return (TAppPublic.DevLX == CDevLX_N8361);
        }

        /// <summary>
        /// The value -1 means the INI key has not been read yet. After the first read of IsN8361F,
        /// the cached value is kept, so later edits to the INI are not seen.
        /// </summary>
        private static int FIsN8361F = -1;
        /// <summary>
        /// 取的 N8361-F
        ///  - 支援 SEQ 模式 (F = FastScan 支援多程序)
        /// </summary>
        public static Boolean IsN8361F
        {
            get
            {   // 只讀取一次設定值
                if (FIsN8361F < 0)
                {
                    FIsN8361F = PublicSys.ReadIniInt("Common", "N8361F", 0);
                }
                // The && binds before ?:, so the result equals the plain conjunction. It is true
                // only when the model is 8361 and the cached key is exactly 1. The model is
                // rechecked on every call, while the key stays cached.
                return (TAppPublic.DevLX == CDevLX_N8361
                    && (FIsN8361F == 1) ? true : false);
            }
        }

        //
        /// <summary>
        /// 取得是否為 N83524 機種
        /// </summary>
        public static bool IsN83524()
        {
            return (TAppPublic.DevLX == CDevLX_N83524);
        }

        // K3206
        /// <summary>
        ///  [Common] 設定 "KX206" = Value ( 針對 K3206 dealer 客戶使用 )
        /// </summary>
        public static Int32 GetKX206()
        {
            // The key is read on every call with 0 passed as the fallback, so IsK3206 and
            // UpdateAppMode see the current file content.
            return PublicSys.ReadIniInt("Common", "KX206", 0);
        }

        // K3206 是否開啟此選項；
        public static Boolean IsK3206()
        {
            return (GetKX206() == 1);
        }
        #region "---- Options -----------"
        /// <summary>
        /// 進行 4. 功能開放的動作
        /// </summary>
        public static void UpdateAppMode(Int32 ADevLX)
        {
            // The reset keeps repeated calls from piling up flags left by an earlier model.
            FAppModeOptions = 0;
            // N83524 gets the same seven flags as the default branch plus DisabledPropDIVoltRmt.
            // N834X models get only Power and SEQ.
            if (ADevLX == CDevLX_N83524)
            {
                AddAppModeOptions(TAppFuncModeOption.Power);
                AddAppModeOptions(TAppFuncModeOption.Charge);
                AddAppModeOptions(TAppFuncModeOption.Battery);
                AddAppModeOptions(TAppFuncModeOption.SOC);
                AddAppModeOptions(TAppFuncModeOption.SEQ);
                AddAppModeOptions(TAppFuncModeOption.TestDelay);
                AddAppModeOptions(TAppFuncModeOption.Proptect);
                AddAppModeOptions(TAppFuncModeOption.DisabledPropDIVoltRmt);
            }
            else if (IsN834X(ADevLX))
            {
                AddAppModeOptions(TAppFuncModeOption.Power);
                AddAppModeOptions(TAppFuncModeOption.SEQ);
            }
            else
            {
                AddAppModeOptions(TAppFuncModeOption.Power);
                AddAppModeOptions(TAppFuncModeOption.Charge);
                AddAppModeOptions(TAppFuncModeOption.Battery);
                AddAppModeOptions(TAppFuncModeOption.SOC);
                AddAppModeOptions(TAppFuncModeOption.SEQ);
                AddAppModeOptions(TAppFuncModeOption.TestDelay);
                AddAppModeOptions(TAppFuncModeOption.Proptect);
            }

            // The CustomSOCFileBH firmware flag is set only for 8352 and 8358.
            FFirmwareOption = 0;
            if (ADevLX == CDevLX_N8352
                || ADevLX == CDevLX_N8358)
            {
                AddFirmOptions(TFirmwareOption.CustomSOCFileBH);
            }

            // the K3206 ;
            if (IsK3206())
            {
                // This removal runs after both sets are built, so the K3206 setting overrides
                // every per-model choice above.
                RemoveAppModeOptions(TAppFuncModeOption.Proptect);
                RemoveFirmOptions(TFirmwareOption.CustomSOCFileBH);
            }
        }

        public static TAppFuncModeOption AppModeOptions
        {
            get
            {   //
                return FAppModeOptions;
            }
        }

        /// <summary>
        /// 進行 判斷是否 開啟功能項目
        /// </summary>
        public static Boolean InAppModeOptions(TAppFuncModeOption AFlag)
        {
            // Every bit in AFlag must be set. A combined flag therefore needs all of its parts,
            // and a zero flag always gives true.
            return ((FAppModeOptions & AFlag) == AFlag);
        }

        /// <summary>
        /// "開啟" 指定的 模式功能
        /// </summary>
        /// <param name="AFlag">指定 TAppFuncModeOption 數值</param>
        public static void AddAppModeOptions(TAppFuncModeOption AFlag)
        {
            FAppModeOptions |= AFlag;
        }

        /// <summary>
        /// "關閉" 指定的 模式功能
        /// </summary> 
        /// <param name="AFlag">指定 TAppFuncModeOption 數值</param>
        public static void RemoveAppModeOptions(TAppFuncModeOption AFlag)
        {
            // The bits of AFlag are cleared through an int mask. For example, Power|SEQ minus SEQ
            // leaves Power. Removing a flag that is not set leaves the set unchanged.
            FAppModeOptions = (TAppFuncModeOption)((int)FAppModeOptions & (~(int)AFlag));
        }

        /// <summary>
        /// 進行 判斷是否 開啟功能項目
        /// </summary>
        public static Boolean InFirmOptions(TFirmwareOption AFlag)
        {
            // As with InAppModeOptions, every bit of AFlag must be present.
            return ((FFirmwareOption & AFlag) == AFlag);
        }

        public static void AddFirmOptions(TFirmwareOption AFlag)
        {
            FFirmwareOption |= AFlag;
        }

        public static void RemoveFirmOptions(TFirmwareOption AFlag)
        {
            FFirmwareOption = (TFirmwareOption)((int)FFirmwareOption & (~(int)AFlag));
        }
        #endregion

        // 
        #region "--------  config path’s fucntion -------------"
        /// <summary>
        /// 用來判斷 Menu "設定" 的 "啟用 ... 範圍"
        /// ［啟用 2-4 A 放電範圍］ Factory
        /// </summary>
        public static Boolean GetEnabledDLRangeTwo4(Boolean AIsSetting = false)
        {
            // N834X models report false whatever the INI holds.
            if (IsN834X()) { return false; }   //-N834X
            //
            return (PublicSys.ReadIniInt("Config", "EnabledDLRangeTwo4", 0) == 1);
        }
        public static void PutEnabledDLRangeTwo4(Boolean AValue)
        {
            // MyBoolToInt stores the flag as an integer; the getter treats only 1 as enabled.
            PublicSys.WriteIniInt("Config", "EnabledDLRangeTwo4", PublicSys.MyBoolToInt(AValue));
        }
        // DVM 屬於 factory 設定
        // Factory 功能使用 [Config] 內的 Key 做動作
        public static Boolean GetEnabledDVMRange(Boolean AIsSetting = false)
        {
            // N834X models report false whatever the INI holds.
            if (IsN834X()) { return false; }   //-N834X
            //
            return (PublicSys.ReadIniInt("Config", "EnabledDVMRange", 0) == 1);
        }
        //
        public static void PutEnabledDVMRange(Boolean AValue)
        {
            PublicSys.WriteIniInt("Config", "EnabledDVMRange", PublicSys.MyBoolToInt(AValue));
        }
        // [Config]
        public static Boolean GetEnabledACDC(Boolean AIsSetting = false)
        {
            // N834X models report false whatever the INI holds.
            if (IsN834X()) { return false; }   //-N834X
            //
            return (PublicSys.ReadIniInt("Config", "EnabledACDC", 0) == 1);
        }
        //
        public static void PutEnabledACDC(Boolean AValue)
        {
            PublicSys.WriteIniInt("Config", "EnabledACDC", PublicSys.MyBoolToInt(AValue));
        }

        /// <summary>
        /// SOC MMI 文字檔
        /// - [Config]\ EnabledSOCFileBH =0 ( 0 = disabled SOC Cap. (BH:  Brand_High level) )
        /// </summary>
        public static Boolean GetEnabledSOCFileBH(Boolean AIsSetting = false)
        {
            // The checks run in a set order. K3206 gives false. Without the CustomSOCFileBH
            // firmware flag the result is true. Otherwise the key is read, with a fallback of 1.
            // With flags as UpdateAppMode sets them, only 8352 and 8358 reach the INI read.
            if (IsK3206())
            {
                return (false);
            }
            if (!InFirmOptions(TFirmwareOption.CustomSOCFileBH))
            {
                // Models without the custom SOC file option are treated as always enabled, so the
                // INI key is ignored for them.
                return (true);
            }
            //
            Boolean lvFlag = (PublicSys.ReadIniInt("Config", "EnabledSOCFileBH", 1) == 1);
            //
            if (AIsSetting) { return lvFlag; }
            //
            return IsN834X() ? false : lvFlag;
        }

        //
        public static void PutEnabledSOCFileBH(Boolean AValue)
        {
            // The getter reads this key with a fallback of 1, so a missing key means enabled. A
            // value written here only counts when the model holds the CustomSOCFileBH flag and
            // K3206 is off.
            PublicSys.WriteIniInt("Config", "EnabledSOCFileBH", PublicSys.MyBoolToInt(AValue));
        }
        #endregion
    }
}
