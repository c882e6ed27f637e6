using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 动态扫描: maximum, minimum, mode, rise and fall time, sample rate, period and the voltage limits (920..928); the result comes back in 929..931.
    /// </summary>
    internal class FormMFDynScan : FormCustomMF
    {
        public FormMFDynScan()
        {
            AddRow("最大值[V]", NAPIConst.C_RegAddr_f_DynS_0);
            AddRow("最小值[V]", NAPIConst.C_RegAddr_f_DynS_1);
            AddRow("模式", NAPIConst.C_RegAddr_f_DynS_2);
            AddRow("上升最小时间[s]", NAPIConst.C_RegAddr_f_DynS_3);
            AddRow("下降最小时间[s]", NAPIConst.C_RegAddr_f_DynS_4);
            AddRow("采样频率[S/s]", NAPIConst.C_RegAddr_f_DynS_5);
            AddRow("周期时间[s]", NAPIConst.C_RegAddr_f_DynS_6);
            AddRow("电压上限[V]", NAPIConst.C_RegAddr_f_DynS_7);
            AddRow("电压下限[V]", NAPIConst.C_RegAddr_f_DynS_8);
        }
    }
}
