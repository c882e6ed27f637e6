using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Short test: the short time (880).
    /// </summary>
    internal class FormMFShortTest : FormCustomMF
    {
        public FormMFShortTest()
        {
            AddRow("短路时间[s]", NAPIConst.C_RegAddr_f_ShortTime);
        }
    }
}
