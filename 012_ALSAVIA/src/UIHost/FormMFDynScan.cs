using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Dynamic scan: start and end current, rate, duration, current and power limits and the
    /// hysteresis (920..928); results in 929..931.
    /// </summary>
    internal class FormMFDynScan : FormCustomMF
    {
        public FormMFDynScan()
        {
            AddRow("測試起始電流[A]", NAPIConst.C_RegAddr_f_DynS_0);
            AddRow("測試終止電流[A]", NAPIConst.C_RegAddr_f_DynS_1);
            AddRow("變化速率[A/ms]", NAPIConst.C_RegAddr_f_DynS_2);
            AddRow("持續時間[ms]", NAPIConst.C_RegAddr_f_DynS_3);
            AddRow("電流上限[A]", NAPIConst.C_RegAddr_f_DynS_4);
            AddRow("電流下限[A]", NAPIConst.C_RegAddr_f_DynS_5);
            AddRow("功率上限[W]", NAPIConst.C_RegAddr_f_DynS_6);
            AddRow("功率下限[W]", NAPIConst.C_RegAddr_f_DynS_7);
            AddRow("滯回誤差", NAPIConst.C_RegAddr_f_DynS_8);
        }
    }
}
