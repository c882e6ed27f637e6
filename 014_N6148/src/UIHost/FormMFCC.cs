using N6148.APIInstrument;

namespace N6148.UIHost
{
    /// <summary>
    /// CC, CR and CP mode: the one set value of the mode (registers 11, 41, 31).
    /// </summary>
    internal class FormMFCC : FormCustomMF
    {
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);
            switch (AMF)
            {
                case TDevModeFunc.CC:
                    AddRow("电流[A]", NAPIConst.C_RegAddr_f_CCvalue);
                    break;
                case TDevModeFunc.CR:
                    AddRow("电阻[Ω]", NAPIConst.C_RegAddr_f_CRvalue);
                    break;
                case TDevModeFunc.CP:
                    AddRow("功率[W]", NAPIConst.C_RegAddr_f_CPvalue);
                    break;
            }
        }
    }
}
