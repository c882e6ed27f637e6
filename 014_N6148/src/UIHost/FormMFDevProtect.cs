using N6148.APIInstrument;

namespace N6148.UIHost
{
    /// <summary>
    /// 保护设置: over-current, over-voltage and over-power limits (152, 151, 150). It sets no mode
    /// and starts nothing.
    /// </summary>
    internal class FormMFDevProtect : FormCustomMF
    {
        public FormMFDevProtect()
        {
            Text = "保护设置";
            AddRow("OCP[A]", NAPIConst.C_RegAddr_f_ProtectI);
            AddRow("OVP[V]", NAPIConst.C_RegAddr_f_ProtectV);
            AddRow("OPP[W]", NAPIConst.C_RegAddr_f_ProtectP);
        }
    }
}
