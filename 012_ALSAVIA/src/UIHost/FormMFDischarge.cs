using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Discharge test: the current, end time, end voltage and end capacity (161, 163, 164, 165);
    /// 167 and 168 are read back by the channel page.
    /// </summary>
    internal class FormMFDischarge : FormCustomMF
    {
        public FormMFDischarge()
        {
            AddRow("放电电流[A]", NAPIConst.C_RegAddr_f_FD_161);
            AddRow("截止时间[s]", NAPIConst.C_RegAddr_f_FD_163);
            AddRow("截止电压[V]", NAPIConst.C_RegAddr_f_FD_164);
            AddRow("截止容量[Ah]", NAPIConst.C_RegAddr_f_FD_165);
        }
    }
}
