using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Time measure: mode, latch base value, edge, switch, set value, latch way and group
    /// (940..946); the result is in 947..949.
    /// </summary>
    internal class FormMFTimeMeasure : FormCustomMF
    {
        public FormMFTimeMeasure()
        {
            AddRow("模式", NAPIConst.C_RegAddr_n_TT_0, true);
            AddRow("鎖存基值", NAPIConst.C_RegAddr_f_TT_1);
            AddRow("上升沿或下降沿", NAPIConst.C_RegAddr_n_TT_2, true);
            AddRow("切換", NAPIConst.C_RegAddr_n_TT_3, true);
            AddRow("設定值", NAPIConst.C_RegAddr_f_TT_4);
            AddRow("鎖存方式", NAPIConst.C_RegAddr_n_TT_5, true);
            AddRow("Group", NAPIConst.C_RegAddr_n_TT_6, true);
        }
    }
}
