using System;

namespace N8352
{
    /// <summary>
    /// 功能開放項目 (G_AppGlobal.UpdateAppMode). Bit flags that can be combined, so each value must
    /// stay a distinct power of two; the members are those of 021_N9000's TAppFuncModeOption.
    /// </summary>
    [Flags]
    public enum TAppFuncModeOption
    {
        Power = 0x01,
        Charge = 0x02,
        Battery = 0x04,
        TestDelay = 0x08,
        SOC = 0x10,
        SEQ = 0x20,

        QC = 0x40,
        Proptect = 0x80,

        DisabledPropDIVoltRmt = 0x100
    }
}
