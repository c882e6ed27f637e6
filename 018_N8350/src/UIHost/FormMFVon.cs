using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 上电测量 (On Load): test current, resistance, voltage, response time, response delay and the high-voltage judge value (800..805); the mode is 108.
    /// </summary>
    internal class FormMFVon : FormCustomMF
    {
        public FormMFVon()
        {
            AddRow("上电测试电流[A]", NAPIConst.C_RegAddr_n_Von_0, true);
            AddRow("上电测试阻抗[Ω]", NAPIConst.C_RegAddr_f_Von_1);
            AddRow("上电测试电压值[V]", NAPIConst.C_RegAddr_f_Von_2);
            AddRow("响应时间[s]", NAPIConst.C_RegAddr_f_Von_3);
            AddRow("响应延迟[s]", NAPIConst.C_RegAddr_f_Von_4);
            AddRow("电压高判断值[V]", NAPIConst.C_RegAddr_f_Von_5);
        }
    }
}
