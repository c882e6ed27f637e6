/*
 * Converts between the mode enum and the integer codes of mode register 11, and gives display
 * texts for modes and property functions. DevFuncToInt and IntToDevFunc are matching switches over
 * the same five codes. GetDevFuncStr returns fixed names, and GetDevPropLongStr returns texts from
 * the LangMRs resources. A value with no case gives 0, dmAny or an empty string.
 */
using CPubBattery.APIInstrument;

namespace IXSATRA.APIInstrument
{
    /// <summary>
    /// 设备接口常量类: the mode register (11) codes and the texts shown for them.
    /// </summary>
    static class NAPIConst
    {
        /// <summary>
        /// Mode register codes 0..4; must stay the inverse of IntToDevFunc. Unlisted modes give 0,
        /// the same code as Power.
        /// </summary>
        public static int DevFuncToInt(TDevModeFunc AValue)
        {
            // Round trip example: DCR encodes as 4 and IntToDevFunc(4) gives DCR again. Battery
            // has no case, so it encodes as 0, and 0 decodes as Power.
            int result = 0;
            switch (AValue)
            {
                case TDevModeFunc.Power:
                    result = 0;
                    break;
                case TDevModeFunc.Charge:
                    result = 1;
                    break;
                case TDevModeFunc.SOC:
                    result = 2;
                    break;
                case TDevModeFunc.SEQ:
                    result = 3;
                    break;
                case TDevModeFunc.DCR:
                    result = 4;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unknown register values decode as dmAny.
        /// </summary>
        public static TDevModeFunc IntToDevFunc(int AValue)
        {
            // For example, 7 or -1 both stay dmAny here.
            TDevModeFunc result = TDevModeFunc.dmAny;
            switch (AValue)
            {
                case 0:
                    result = TDevModeFunc.Power;
                    break;
                case 1:
                    result = TDevModeFunc.Charge;
                    break;
                case 2:
                    result = TDevModeFunc.SOC;
                    break;
                case 3:
                    result = TDevModeFunc.SEQ;
                    break;
                case 4:
                    result = TDevModeFunc.DCR;
                    break;
            }
            return result;
        }

        public static string GetDevFuncStr(TDevModeFunc AValue)
        {
            // Modes without a case, such as Battery or dmAny, give an empty string.
            string result = "";
            switch (AValue)
            {
                // These names are fixed strings and do not change with the language, unlike the
                // LangMRs texts of GetDevPropLongStr.
                case TDevModeFunc.Power:
                    result = "Power";
                    break;
                case TDevModeFunc.Charge:
                    result = "Charge";
                    break;
                case TDevModeFunc.SOC:
                    result = "SOC";
                    break;
                case TDevModeFunc.SEQ:
                    result = "SEQ";
                    break;
                case TDevModeFunc.DCR:
                    result = "DCR";
                    break;
            }
            return result;
        }

        public static string GetDevPropLongStr(TDevPropFunc AValue)
        {
            // Both texts come from LangMRs, so they follow the current language; any other value
            // gives "".
            string result = "";
            switch (AValue)
            {
                case TDevPropFunc.Prop:
                    result = LangMRs.TDevPropFunc_Prop;
                    break;
                case TDevPropFunc.Onther:
                    result = LangMRs.TDevPropFunc_Onther;
                    break;
            }
            return result;
        }
    }
}
