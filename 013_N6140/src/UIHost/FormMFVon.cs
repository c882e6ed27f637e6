using N6140.APIInstrument;

namespace N6140.UIHost
{
    /// <summary>
    /// Von/Voff: the load starts drawing above Von and lets go below Voff (719, 720). It sets no
    /// mode and starts nothing.
    /// </summary>
    internal class FormMFVon : FormCustomMF
    {
        public FormMFVon()
        {
            Text = "Von/Voff";
            AddRow("Von[V]", NAPIConst.C_RegAddr_f_Von_value);
            AddRow("Voff[V]", NAPIConst.C_RegAddr_f_Voff_value);
        }
    }
}
