using N6148.APIInstrument;

namespace N6148.UIHost
{
    /// <summary>
    /// OCP test: start and end current, step time, cut-off voltage and step current (820..824);
    /// the result comes back in 825..830 (TChlPage.DTRet).
    /// </summary>
    internal class FormMFOCP : FormCustomMF
    {
        public FormMFOCP()
        {
            AddRow("起始电流[A]", NAPIConst.C_RegAddr_f_OCP_0);
            AddRow("截止电流[A]", NAPIConst.C_RegAddr_f_OCP_1);
            AddRow("步进时间[ms]", NAPIConst.C_RegAddr_f_OCP_2);
            AddRow("截止电压[V]", NAPIConst.C_RegAddr_f_OCP_3);
            AddRow("步进电流[A]", NAPIConst.C_RegAddr_f_OCP_4);
        }
    }
}
