namespace IXSATRA.APIInstrument
{
    /// <summary>
    /// Current range as register 12 and the status word (bits 16..18) hold it.
    /// </summary>
    enum TDevARange
    {
        darHigh = 0,
        darMedium = 1,
        darLow = 2,
        darAuto = 3,
    }

    /// <summary>
    /// Registers named by their use.
    /// </summary>
    enum TDataCode
    {
        /// <summary>
        /// Set to 1 to run the stored sequence, as the quick start of SEQ does (register 61).
        /// </summary>
        CDC_TestCht = 61,
    }
}
