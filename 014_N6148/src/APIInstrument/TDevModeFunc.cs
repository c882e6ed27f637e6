namespace N6148.APIInstrument
{
    /// <summary>
    /// Working modes of the load. These values are not the device codes; convert them with
    /// NAPIConst.DevFuncToInt and IntToDevFunc.
    /// </summary>
    public enum TDevModeFunc
    {
        None = 0,
        CC = 1,
        CR = 2,
        CP = 3,
        Von = 4,
        OCP = 5,
    }
}
