using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 放电测试: start and cut-off current, required voltage, response delay, jump voltage and end time (161..168); the mode is 109.
    /// </summary>
    internal class FormMFDischarge : FormCustomMF
    {
        public FormMFDischarge()
        {
            AddRow("起始电流[A]", NAPIConst.C_RegAddr_f_FD_161);
            AddRow("截止电流[A]", NAPIConst.C_RegAddr_f_FD_163);
            AddRow("需求电压[V]", NAPIConst.C_RegAddr_f_FD_164);
            AddRow("响应延时[s]", NAPIConst.C_RegAddr_f_FD_165);
            AddRow("跃变电压值[V]", NAPIConst.C_RegAddr_f_FD_167);
            AddRow("放电终止判定时间[s]", NAPIConst.C_RegAddr_f_FD_168);
        }
    }
}
