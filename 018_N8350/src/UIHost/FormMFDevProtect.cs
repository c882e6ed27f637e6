using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 保护设置: over-power, over-voltage and over-current limits (150..152). It sets no mode and starts nothing.
    /// </summary>
    internal class FormMFDevProtect : FormCustomMF
    {
        public FormMFDevProtect()
        {
            Text = "保护设置";
            AddRow("OPP[W]", NAPIConst.C_RegAddr_f_ProtectP);
            AddRow("OVP[V]", NAPIConst.C_RegAddr_f_ProtectV);
            AddRow("OCP[A]", NAPIConst.C_RegAddr_f_ProtectI);
        }
    }
}
