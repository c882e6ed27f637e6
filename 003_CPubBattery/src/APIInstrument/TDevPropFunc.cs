namespace CPubBattery.APIInstrument;


/// <summary>
/// 设备、电池属性标识
/// </summary>
public enum TDevPropFunc
{
    /// <summary>
    /// The values are implicit, 0 to 2, so inserting a member renumbers the ones after it.
    /// </summary>
    None,
    Prop,
    Onther,

    // The modules name the members so (019_N8352, 020_IXSATRA, 021_N9000)
    pfDevRun = Prop, PROTECT = Prop, OverProtect = Prop, dpProtect = Prop, DPPProtect = Prop,
    pfDevOther = Onther, dpBFTX = Onther, DPPOthers = Onther,
}
