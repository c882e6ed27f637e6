using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 过电流测量: start, end and step current, step time and end delay (820..824); the result comes back in 825..830 (TChlPage.DTRet).
    /// </summary>
    internal class FormMFOCP : FormCustomMF
    {
        public FormMFOCP()
        {
            AddRow("开始电流[A]", NAPIConst.C_RegAddr_f_OCP_0);
            AddRow("截止电流[A]", NAPIConst.C_RegAddr_f_OCP_1);
            AddRow("阶梯电流值[A]", NAPIConst.C_RegAddr_f_OCP_2);
            AddRow("阶梯时间[s]", NAPIConst.C_RegAddr_f_OCP_3);
            AddRow("终止延时[s]", NAPIConst.C_RegAddr_f_OCP_4);
        }
    }
}
