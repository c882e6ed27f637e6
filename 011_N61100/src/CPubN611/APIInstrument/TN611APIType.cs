/*
 * Names the two current ranges: H is 0 and L is 1, the numbering CalcRangeTow expects.
 */
namespace CPubN611.APIInstrument
{
    public enum TDevCCRange { H = 0, L = 1 };
}
