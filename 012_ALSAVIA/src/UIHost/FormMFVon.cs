using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Von test: latch mode, Von, Voff, delay and current (800..802, 804, 805).
    /// </summary>
    internal class FormMFVon : FormCustomMF
    {
        public FormMFVon()
        {
            AddRow("模式", NAPIConst.C_RegAddr_n_Von_0, true);
            AddRow("Von[V]", NAPIConst.C_RegAddr_f_Von_1);
            AddRow("Voff[V]", NAPIConst.C_RegAddr_f_Von_2);
            AddRow("延时[ms]", NAPIConst.C_RegAddr_f_Von_4);
            AddRow("电流[A]", NAPIConst.C_RegAddr_f_Von_5);
        }
    }
}
