using N6140.APIInstrument;

namespace N6140.UIHost
{
    /// <summary>
    /// Short test: the short time (880), then the mode (13) and ON.
    /// </summary>
    internal class FormMFShortTest : FormCustomMF
    {
        public FormMFShortTest()
        {
            AddRow("短路时间[ms]", NAPIConst.C_RegAddr_f_ShortTime);
        }
    }
}
