using ALSAVIA.APIInstrument;

namespace ALSAVIA.UIHost
{
    /// <summary>
    /// Load effect test: lowest and highest voltage and how long each holds (900..903); results
    /// in 904..907.
    /// </summary>
    internal class FormMFLE : FormCustomMF
    {
        public FormMFLE()
        {
            AddRow("最低電壓[V]", NAPIConst.C_RegAddr_f_LE_0);
            AddRow("最低電壓持續時間[ms]", NAPIConst.C_RegAddr_f_LE_1);
            AddRow("最高電壓[V]", NAPIConst.C_RegAddr_f_LE_2);
            AddRow("最高電壓持續時間[ms]", NAPIConst.C_RegAddr_f_LE_3);
        }
    }
}
