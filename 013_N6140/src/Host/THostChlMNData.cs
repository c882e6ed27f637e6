/*
 * Stores the simulated mode, output state, voltage and current used in debug runs, and derives
 * power from them.
 */
using System;
using N6140.APIInstrument;

namespace N6140.Host
{
    class THostChlMNData
    {
        public TDevModeFunc ModeFunc
        {
            get;
            set;
        }

        public bool IsON
        {
            get;
            set;
        }

        public double UValue
        {
            get;
            set;
        }

        public double IValue
        {
            get;
            set;
        }

        public double PValue
        {
            // Power is the absolute value of the product, so a voltage of -5 and a current of 2
            // give 10.
            get { return Math.Abs(UValue * IValue); }
        }
    }
}
