/*
 * Declares the selection event delegate and, in the nested SEQ namespace, the step mode and
 * check-limit enums used for sequence steps.
 */
namespace N6140.UIHost
{
    using CPub;
    using N6140.APIInstrument;
    using N6140.Host;
    using System.Windows.Forms;
    using N6140.UIHost.SEQ;

    internal delegate void EventHVSelectedItem(object Sender, HVSelectedItemArgs e);

    namespace SEQ
    {
        using N6140.APIInstrument;
        using FenveDor;

        /// <summary>
        /// Values 0–3 and 4–7 list CC, CV, CR and CP in the same order, so each F_ value equals its
        /// C_ value plus 4; Rest is 8.
        /// </summary>
        public enum TSEQ_MF
        {
            C_CC = 0,
            C_CV = 1,
            C_CR = 2,
            C_CP = 3,
            F_CC = 4,
            F_CV = 5,
            F_CR = 6,
            F_CP = 7,
            Rest = 8
        }

        /// <summary>
        /// Each Out variant is its base value plus 4: ChkV 1 becomes 5, ChkA 2 becomes 6 and ChkW 4
        /// becomes 8.
        /// </summary>
        public enum TSEQ_CheckLB
        {
            OFF = 0,
            ChkV = 1,
            ChkA = 2,
            ChkW = 4,
            ChkVOut = 5,
            ChkAOut = 6,
            ChkWOut = 8
        }
    }
}
