using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// OCP test: start and end voltage, on and off delay and the current rate (820..824); the
    /// result comes back in 825..830 (TChlPage.DTRet).
    /// </summary>
    internal class FormMFOCP : FormCustomMF
    {
        public FormMFOCP()
        {
            AddRow("測試起點電壓[V]", NAPIConst.C_RegAddr_f_OCP_0);
            AddRow("測試終點電壓[V]", NAPIConst.C_RegAddr_f_OCP_1);
            AddRow("開啟延時[ms]", NAPIConst.C_RegAddr_f_OCP_2);
            AddRow("關閉延時[ms]", NAPIConst.C_RegAddr_f_OCP_3);
            AddRow("電流變化速率[A/ms]", NAPIConst.C_RegAddr_f_OCP_4);
        }
    }
}
