/*
 * Turns sequence enum values into the short text shown for them. One method names the mode, one
 * names the check type, and one returns the unit for a check type from the global unit helpers.
 */
using System;

namespace N61100.UIHost
{
   /// <summary>
   /// All three methods return an empty string for any value without a case, so an unknown value
   /// yields no text instead of an exception.
   /// </summary>
   static class  TPubSEQ
    {
        /// <summary>
        /// CAF状态值转为字符串
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static String CAFModeFunctionStr(TSEQ_MF AValue)
        {
            // Each mode maps to text equal to its own enum name, and the H and L forms stay
            // distinct; for example, CCL gives "CCL".
            String Result = "";
            switch (AValue)
            {
                case TSEQ_MF.CCH:
                    Result = "CCH";
                    break;
                case TSEQ_MF.CVH:
                    Result = "CVH";
                    break;
                case TSEQ_MF.CRH:
                    Result = "CRH";
                    break;
                case TSEQ_MF.CPH:
                    Result = "CPH";
                    break;
                case TSEQ_MF.CCL:
                    Result = "CCL";
                    break;
                case TSEQ_MF.CVL:
                    Result = "CVL";
                    break;
                case TSEQ_MF.CRL:
                    Result = "CRL";
                    break;
                case TSEQ_MF.CPL:
                    Result = "CPL";
                    break;
            }
            return Result;
        }
        /// <summary>
        /// 判断条件数值转为字符串
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static String CAFCheckLBStr(TSEQ_CheckLB AValue)
        {
            // Check types map to three-letter labels that differ from their enum names: ChkV gives
            // "VOL", ChkA gives "CUR", ChkP gives "POW", and OFF gives "OFF".
            String Result = "";
            switch (AValue)
            {
                case TSEQ_CheckLB.OFF:
                    Result = "OFF";
                    break;
                case TSEQ_CheckLB.ChkV:
                    Result = "VOL";
                    break;
                case TSEQ_CheckLB.ChkA:
                    Result = "CUR";
                    break;
                case TSEQ_CheckLB.ChkP:
                    Result = "POW";
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 检查条件单位转为字符串
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static String DTCheckLBDW(TSEQ_CheckLB AValue)
        {
            // OFF has no case here, so it yields an empty unit; the other check types ask the
            // matching global helper, passing false.
            String Result = "";
            switch (AValue)
            {
                case TSEQ_CheckLB.ChkV:
                    Result = N61100.G_AppGlobal.GetDWV(false);
                    break;
                case TSEQ_CheckLB.ChkA:
                    Result = N61100.G_AppGlobal.GetDWA(false);
                    break;
                case TSEQ_CheckLB.ChkP:
                    Result = N61100.G_AppGlobal.GetDWP(false);
                    break;
            }
            return Result;
        }
    }
}
