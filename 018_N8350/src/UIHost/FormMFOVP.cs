using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 过电压: the protection value (960); the result comes back in 961..963.
    /// </summary>
    internal class FormMFOVP : FormCustomMF
    {
        public FormMFOVP()
        {
            AddRow("过电压保护值[V]", NAPIConst.C_RegAddr_f_OVP_0);
        }
    }
}
