using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 负载效应: output current, start and cut-off voltage and end delay (900..903); the result comes back in 904..907.
    /// </summary>
    internal class FormMFLE : FormCustomMF
    {
        public FormMFLE()
        {
            AddRow("输出电流[A]", NAPIConst.C_RegAddr_f_LE_0);
            AddRow("开始电压[V]", NAPIConst.C_RegAddr_f_LE_1);
            AddRow("截止电压[V]", NAPIConst.C_RegAddr_f_LE_2);
            AddRow("效应终止延迟[s]", NAPIConst.C_RegAddr_f_LE_3);
        }
    }
}
