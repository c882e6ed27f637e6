using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 时间测量: start standard (1=CV 2=CC), standard value, comparison (0 =, 10 >, 100 <), range, pass limits and their enables (940..947); the result comes back in 948..949.
    /// </summary>
    internal class FormMFTimeTest : FormCustomMF
    {
        public FormMFTimeTest()
        {
            AddRow("启动计时标准", NAPIConst.C_RegAddr_n_TT_0, true);
            AddRow("标准值", NAPIConst.C_RegAddr_f_TT_1);
            AddRow("判断符号", NAPIConst.C_RegAddr_n_TT_2, true);
            AddRow("档位", NAPIConst.C_RegAddr_n_TT_3, true);
            AddRow("合格上限值[ms]", NAPIConst.C_RegAddr_f_TT_4);
            AddRow("上限有效", NAPIConst.C_RegAddr_n_TT_5, true);
            AddRow("合格下限[ms]", NAPIConst.C_RegAddr_n_TT_6, true);
            AddRow("下限有效", NAPIConst.C_RegAddr_f_TT_7);
        }
    }
}
