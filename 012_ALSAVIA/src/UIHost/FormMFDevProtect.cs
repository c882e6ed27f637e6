using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// 端子保护设置: OPP, OVP and OCP limits (150..152), the rated limits (751..758) and which of
    /// them are in force (765, bit 0 voltage, bit 1 current, bit 2 power). It sets no mode and
    /// starts nothing.
    /// </summary>
    internal class FormMFDevProtect : FormCustomMF
    {
        public FormMFDevProtect()
        {
            Text = "端子保护设置";
            AddRow("OPP[W]", NAPIConst.C_RegAddr_f_ProtectP);
            AddRow("OVP[V]", NAPIConst.C_RegAddr_f_ProtectV);
            AddRow("OCP[A]", NAPIConst.C_RegAddr_f_ProtectI);
            AddRow("電壓上限值[V]", NAPIConst.C_RegAddr_f_VMax);
            AddRow("電壓下限值[V]", NAPIConst.C_RegAddr_f_VMin);
            AddRow("電流上限值[A]", NAPIConst.C_RegAddr_f_AMax);
            AddRow("電流下限值[A]", NAPIConst.C_RegAddr_f_AMin);
            AddRow("功率上限值[W]", NAPIConst.C_RegAddr_f_PMax);
            AddRow("功率下限值[W]", NAPIConst.C_RegAddr_f_PMin);
            AddRow("阻抗上限值[Ω]", NAPIConst.C_RegAddr_f_RMax);
            AddRow("阻抗下限值[Ω]", NAPIConst.C_RegAddr_f_RMin);
            AddRow("上下限啟用", NAPIConst.C_RegAddr_n_RateEnabled, true);
        }
    }
}
