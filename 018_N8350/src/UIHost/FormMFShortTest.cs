using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 短路测试: the short time (880); the mode is 104.
    /// </summary>
    internal class FormMFShortTest : FormCustomMF
    {
        public FormMFShortTest()
        {
            AddRow("短路测量时间[s]", NAPIConst.C_RegAddr_f_ShortTime);
        }
    }
}
