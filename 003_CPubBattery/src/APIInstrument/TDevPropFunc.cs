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
}
