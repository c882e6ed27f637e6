using N6148.APIInstrument;

namespace N6148.UIHost
{
    /// <summary>
    /// OCP test: start and end current, on and off delay and the current rate (820..824); the
    /// result comes back in 825..830 (TChlPage.DTRet).
    /// </summary>
    internal class FormMFOCP : FormCustomMF
    {
        public FormMFOCP()
        {
            AddRow("起始电流[A]", NAPIConst.C_RegAddr_f_OCP_0);
            AddRow("截止电流[A]", NAPIConst.C_RegAddr_f_OCP_1);
            AddRow("开启延时[ms]", NAPIConst.C_RegAddr_f_OCP_2);
            AddRow("关闭延时[ms]", NAPIConst.C_RegAddr_f_OCP_3);
            AddRow("电流变化速率[A/ms]", NAPIConst.C_RegAddr_f_OCP_4);
        }
    }
}
