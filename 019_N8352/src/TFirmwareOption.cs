using System;

namespace N8352
{
    /// <summary>
    /// 韌體功能項目 (G_AppGlobal.AddFirmOptions / InFirmOptions), bit flags like TAppFuncModeOption.
    /// </summary>
    [Flags]
    public enum TFirmwareOption
    {
        /// <summary>
        /// SOC MMI 文字檔 ([Config] EnabledSOCFileBH)
        /// </summary>
        CustomSOCFileBH = 0x01,
    }
}
