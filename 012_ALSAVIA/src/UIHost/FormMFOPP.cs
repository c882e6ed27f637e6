using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// OPP test: start and end voltage, on and off delay and the rate (860..864); the result comes
    /// back in 865..870.
    /// </summary>
    internal class FormMFOPP : FormCustomMF
    {
        public FormMFOPP()
        {
            AddRow("測試起點電壓[V]", NAPIConst.C_RegAddr_f_OPP_0);
            AddRow("測試終點電壓[V]", NAPIConst.C_RegAddr_f_OPP_1);
            AddRow("開啟延時[ms]", NAPIConst.C_RegAddr_f_OPP_2);
            AddRow("關閉延時[ms]", NAPIConst.C_RegAddr_f_OPP_3);
            AddRow("電流變化速率[A/ms]", NAPIConst.C_RegAddr_f_OPP_4);
        }
    }
}
