using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// CC, CV, CP and CR mode with a set value of its own for each chosen channel (the
    /// 独立设值 choice of FormChooseChl) and one run time for all (11..42).
    /// </summary>
    internal class FormMFCCBat : FormCustomMF
    {
        private int FValueReg;

        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            switch (AMF)
            {
                case TDevModeFunc.CC:
                    FValueReg = NAPIConst.C_RegAddr_f_CCvalue;
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CCRun_time);
                    break;
                case TDevModeFunc.CV:
                    FValueReg = NAPIConst.C_RegAddr_f_CVvalue;
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CVRun_time);
                    break;
                case TDevModeFunc.CP:
                    FValueReg = NAPIConst.C_RegAddr_f_CPvalue;
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CPRun_time);
                    break;
                case TDevModeFunc.CR:
                    FValueReg = NAPIConst.C_RegAddr_f_CRvalue;
                    AddRow("测试时间[s]", NAPIConst.C_RegAddr_f_CRRun_time);
                    break;
            }
        }

        /// <summary>
        /// One set value row per channel, captioned with the channel.
        /// </summary>
        protected override void AddChlRows()
        {
            for (int i = 0; i < ChlList.Count; i++)
            {
                AddRowChl(ChlList[i].DevID.GetCaption() + "[" + NAPIConst.GetDevFuncStr(MF) + "]", FValueReg, false, i);
            }
        }
    }
}
