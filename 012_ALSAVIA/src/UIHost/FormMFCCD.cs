using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Dynamic CC, CV, CP and CR: run mode, trigger, levels A and B, times A and B, run count and
    /// for CCD and CVD the rise and fall rates (111..119, 121..129, 131..137, 141..147).
    /// </summary>
    internal class FormMFCCD : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            int LBase;
            string LDW;
            switch (AMF)
            {
                case TDevModeFunc.CVD:
                    LBase = NAPIConst.C_RegAddr_n_DVRunmode;
                    LDW = "[V]";
                    break;
                case TDevModeFunc.CPD:
                    LBase = NAPIConst.C_RegAddr_n_DPRunmode;
                    LDW = "[W]";
                    break;
                case TDevModeFunc.CRD:
                    LBase = NAPIConst.C_RegAddr_n_DRRunmode;
                    LDW = "[Ω]";
                    break;
                default:
                    LBase = NAPIConst.C_RegAddr_n_DCRunmode;
                    LDW = "[A]";
                    break;
            }
            // Each block keeps the order of the CCD block: 111 mode, 112 trigger, 113/114 levels,
            // 115/116 times, 117 count, 118/119 rates.
            AddRow("工作模式", LBase, true);
            AddRow("触发模式", LBase + 1, true);
            AddRow("La" + LDW, LBase + 2);
            AddRow("Lb" + LDW, LBase + 3);
            AddRow("Ta[ms]", LBase + 4);
            AddRow("Tb[ms]", LBase + 5);
            AddRow("运行次数", LBase + 6, true);
            if (AMF == TDevModeFunc.CCD || AMF == TDevModeFunc.CVD)
            {
                AddRow("上升速率", LBase + 7);
                AddRow("下降速率", LBase + 8);
            }
        }
    }
}
