using N6148.APIInstrument;

namespace N6148.UIHost
{
    /// <summary>
    /// VonVoff mode: the load draws its current from Von and lets go below Voff (801, 802, 805).
    /// </summary>
    internal class FormMFVon : FormCustomMF
    {
        public FormMFVon()
        {
            AddRow("Von[V]", NAPIConst.C_RegAddr_f_VON);
            AddRow("Voff[V]", NAPIConst.C_RegAddr_f_VOFF);
            AddRow("电流[A]", NAPIConst.C_RegAddr_f_VonSetA);
        }
    }
}
