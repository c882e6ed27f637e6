using N6140.APIInstrument;

namespace N6140.UIHost
{
    /// <summary>
    /// OCP test: start and end current, step time, cut-off voltage and step current (800..804);
    /// the result comes back in 805..810 (THostChl.GetZHRetOCP, TChlPage.DTRet).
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
