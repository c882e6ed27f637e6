using N6140.APIInstrument;

namespace N6140.UIHost
{
    /// <summary>
    /// 保护设置: over-current, over-voltage and over-power limits (714, 713, 712). It sets no mode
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
