using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// OVP test: the OVP value (960); the result is in 961..963.
    /// </summary>
    internal class FormMFOVP : FormCustomMF
    {
        public FormMFOVP()
        {
            AddRow("OVP[V]", NAPIConst.C_RegAddr_f_OVP_0);
        }
    }
}
