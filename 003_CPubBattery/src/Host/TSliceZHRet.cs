/*
 * Holds one check result for a channel reading (real, set and limit values) and a base class that
 * range-checks readings for custom channels. Checkers derived from TCustomHostChkZHRet record a
 * result through CreateSlice. TSliceZHRet then formats its time and values for display, adding a
 * current or voltage unit when asked. The base class keeps a protected fail counter that derived
 * code changes and ClearFailCount resets. IsNG reports any count above zero.
 */
using System;
using FenveDor;

using CPub;

namespace CPubBattery.Host
{
  /// <summary>
  /// 切片回调数据
  /// </summary>
  public class TSliceZHRet
  {
    /// <summary>
    /// 设备ID
    /// </summary>
    public TDevID DevID { get; set; }
    /// <summary>
    /// 时间
    /// </summary>
    public DateTime SysTime { get; set; }
    /// <summary>
    /// 值
    /// </summary>
    public double ValueReal { get; set; }
    public double ValueSet { get; set; }
    public double ValueMax { get; set; }
    public double ValueMin { get; set; }
    /// <summary>
    /// 是否NG
    /// </summary>
    public bool Detect { get; set; }
    /// <summary>
    /// 值类型
    /// </summary>
    public TSliceZHRetValueLB ValueLB { get; set; }
    /// <summary>
    /// 累计次数
    /// </summary>
    public int FailCount { get; set; }
    /// <summary>
    /// 赋值
    /// </summary>
    /// <param name="ASource"></param>
    public void Assign(TSliceZHRet ASource)
    {
      // Copies every property, so Clone gives a separate TSliceZHRet with the same values; any new
      // property must be added here too, or Clone will drop it.
      this.DevID = ASource.DevID;
      this.ValueReal = ASource.ValueReal;
      this.ValueSet = ASource.ValueSet;
      this.Detect = ASource.Detect;
      this.ValueLB = ASource.ValueLB;
      this.SysTime = ASource.SysTime;
      this.ValueMax = ASource.ValueMax;
      this.ValueMin = ASource.ValueMin;
      this.FailCount = ASource.FailCount;
    }
    // 复制
    public TSliceZHRet Clone()
    {
      TSliceZHRet vRet = new TSliceZHRet();
      vRet.Assign(this);
      return vRet;
    }

    public bool IsChl()
    {
      return ( ! string.IsNullOrEmpty(this.DevID.NID) );
    }

    // 格式化 SysTime
    public string DTSysTime( )
    {
      return PublicSys.FormatDateTime( SysTime, "yyyy-MM-dd HH:mm:ss" );
    }

    // 格式化 真实值
    public string DTRealValue( bool AShowDW )
    {
      string vRet = ValueReal.ToString();
      if( AShowDW )
      {
        // Only CUR and VOL get a unit suffix; any other ValueLB returns the bare number even when
        // AShowDW is true.
        switch( ValueLB )
        {
          case TSliceZHRetValueLB.CUR: vRet += TAppPublic.GetDWA( false ); break;
          case TSliceZHRetValueLB.VOL: vRet += TAppPublic.GetDWV( false ); break;
        }
      }
      return vRet;
    }

    // 格式化 设置值
    public string DTSetValue( bool AShowDW )
    {
      string vRet = ValueSet.ToString();
      if( AShowDW )
      {
        switch( ValueLB )
        {
          case TSliceZHRetValueLB.CUR: vRet += TAppPublic.GetDWA( false ); break;
          case TSliceZHRetValueLB.VOL: vRet += TAppPublic.GetDWV( false ); break;
        }
      }
      return vRet;
    }
  }

  // 自定义通道用的参数检查结果 基类
  public class TCustomHostChkZHRet
  {
    protected int FFailCount;

    /// <summary> 累计检查不合格次数 </summary>
    public int FailCount { get { return FFailCount; } }

    /// <summary> 是否不合格 </summary>
    public bool IsNG { get { return (FFailCount>0); } }

    /// <summary> 清空检查不合格次数 </summary>
    public void ClearFailCount()
    {
      FFailCount = 0;
    }

    /// <summary> 是否启用检查 </summary>
    public bool Enabled { get; set; }

    /// <summary> 不合格是否停机 </summary>
    public bool NGIsStopTest { get; set; }

    /// <summary> 是否检查电流 </summary>
    public bool CheckedA { get; set; }

    /// <summary> 电流最高值 </summary>
    public double AMax { get; set; }

    /// <summary> 电流最低值 </summary>
    public double AMin { get; set; }

    private TPubStopWatch FAWaitTime;

    /// <summary> 电流稳定时间 </summary>
    public TPubStopWatch AWaitTime { get { if (FAWaitTime == null) FAWaitTime = new TPubStopWatch(); return FAWaitTime; } }

    /// <summary> 是否检查电压 </summary>
    public bool CheckedV { get; set; }

    /// <summary> 电压最高值 </summary>
    public double VMax { get; set; }

    /// <summary> 电压最低值 </summary>
    public double VMin { get; set; }

    private TPubStopWatch FVWaitTime;

    // 电压稳定时间
    public TPubStopWatch VWaitTime { get { if (FVWaitTime == null) FVWaitTime = new TPubStopWatch(); return FVWaitTime; } }

    /// 回调下位机检查
    public virtual void DoExecute( object AData )
    {
    }

    // 创建检查结果切片数据
    protected TSliceZHRet CreateSlice( TSliceZHRetValueLB ALB, bool ANG, double ARealValue, double ASetValue, double AMinValue, double AMaxValue  )
    {
      // DevID and FailCount are left at their defaults; the caller sets them if needed.
      return new TSliceZHRet() { SysTime = DateTime.Now, ValueLB = ALB, ValueReal = ARealValue, ValueSet = ASetValue, ValueMin = AMinValue, ValueMax = AMaxValue, Detect = ANG };
    }

    // INTERNAL 检查电池内阻 AMax AMin % -1,0 代表不检查
    protected bool I_InRange( double ASetValue, double ARealValue )
    {
      bool vRet = true;

      // Here AMin and AMax are percentages of the set value, and a negative set value skips the
      // check. Example: set 10, AMin 90, AMax 110 gives a range of 9 to 11, so a reading of 8.5
      // fails. AMin -1 turns off the lower limit, while AMin 0 keeps a lower limit of zero; AMax 0
      // or less turns off the upper limit.
      if( ASetValue < 0 ) { return vRet; }

      if ( AMin >= 0 )
      {
        double vAMinV = ASetValue * ( AMin / 100 );
        if ( ARealValue < vAMinV  ) { return false; }
      }

      if ( AMax > 0 )
      {
        double vAMaxV = ASetValue * ( AMax / 100 );
        if ( ARealValue > vAMaxV ) { return false; }
      }

      return vRet;
    }

    // INTERNAL 检查电池内阻 AMax AMin -1,0 代表不检查
    protected bool I_InRange(double ARealValue)
    {
      bool vRet = true;
      // Uses the same sentinels as the percentage version, but compares AMin and AMax directly as
      // absolute limits.
      if (AMin >= 0 && ARealValue < AMin) { return false; }
      if (AMax > 0 && ARealValue > AMax) { return false; }
      return vRet;
    }

    // USER 检查用户参数是否合格
    protected bool U_InRange( double ARealValue )
    {
      // Uses VMin and VMax, where only exactly zero turns a limit off, so a negative limit stays
      // active; for example, VMin 3.0 with VMax 0 passes any reading of 3.0 or more.
      if ( VMin != 0 && ARealValue < VMin ) { return false; }
      if ( VMax != 0 && ARealValue > VMax ) { return false; }
      return true;
    }
  }
}
