namespace CPubBattery.Host;


/// <summary>
/// 切片反馈电压、电流
/// </summary>
public enum TSliceZHRetValueLB
{
    /// <summary>
    /// The implicit values are CUR = 0 and VOL = 1, so order matters if the value is used
    /// numerically.
    /// </summary>
    CUR,
    VOL
}
