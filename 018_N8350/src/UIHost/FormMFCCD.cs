using N8350.APIInstrument;

namespace N8350.UIHost
{
    /// <summary>
    /// 动态加载 CCD/CVD/CPD/CRD: run mode, trigger source, the A and B levels and times and the
    /// repeat count; CCD and CVD also the rise and fall rates. Each mode has its own block (111..,
    /// 121.., 131.., 141..), so the rows are added when PutMF names the mode.
    /// </summary>
    internal class FormMFCCD : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            int LBase;
            if (AMF == TDevModeFunc.CVD)
                LBase = NAPIConst.C_RegAddr_n_DVRunmode;
            else if (AMF == TDevModeFunc.CPD)
                LBase = NAPIConst.C_RegAddr_n_DPRunmode;
            else if (AMF == TDevModeFunc.CRD)
                LBase = NAPIConst.C_RegAddr_n_DRRunmode;
            else
                LBase = NAPIConst.C_RegAddr_n_DCRunmode;
            AddRow("运行模式", LBase, true);
            AddRow("触发源", LBase + 1, true);
            AddRow("阶段A的加载值", LBase + 2);
            AddRow("阶段B的加载值", LBase + 3);
            AddRow("阶段A的时间", LBase + 4);
            AddRow("阶段B的时间", LBase + 5);
            AddRow("执行重复的次数", LBase + 6, true);
            if (AMF == TDevModeFunc.CCD || AMF == TDevModeFunc.CVD)
            {
                AddRow("上升率", LBase + 7);
                AddRow("下降率", LBase + 8);
            }
        }
    }
}
