using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 过功率测量: start, end and step power, step time and end delay (860..864); the result comes back in 865..870.
    /// </summary>
    internal class FormMFOPP : FormCustomMF
    {
        public FormMFOPP()
        {
            AddRow("开始功率[W]", NAPIConst.C_RegAddr_f_OPP_0);
            AddRow("截止功率[W]", NAPIConst.C_RegAddr_f_OPP_1);
            AddRow("阶梯功率值[W]", NAPIConst.C_RegAddr_f_OPP_2);
            AddRow("阶梯时间[s]", NAPIConst.C_RegAddr_f_OPP_3);
            AddRow("终止延时[s]", NAPIConst.C_RegAddr_f_OPP_4);
        }
    }
}
