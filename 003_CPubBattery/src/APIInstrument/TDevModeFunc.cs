namespace CPubBattery.APIInstrument;


/// <summary>
/// 设备、电池模式标识
/// </summary>
public enum TDevModeFunc
{
    /// <summary>
    /// The numbers may be persisted or exchanged, so keep the existing values fixed.
    /// </summary>
    None = 0,
    Power = 1,
    Charge = 2,
    SOC = 3,
    SEQ = 4,
    Battery = 5,
    QC = 6,
    Sweep = 7,
}
