using FenveDor;

namespace CPubBattery.Host;


/// <summary>
/// 切片主机通道支持切片反馈值
/// </summary>
public interface IHostChlZHRet
{
    /// <summary>
    /// 设备ID
    /// </summary>
    TDevID DevID { get; }
    /// <summary>
    /// 设置A
    /// </summary>
    double SetA { get; set; }
    /// <summary>
    /// 放入输入
    /// </summary>
    /// <param name="AValue"></param>
    /// <returns></returns>
    bool PutInput(int AValue);
}
