using System;
using NSDK2020;
using FenveDor;
using System.Text;
using NTXProp2020;
using System.Threading;

namespace CSTX
{
  /// <summary>
  /// Class LangCSTX.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class LangCSTX
  {

    /// <summary>
    /// Variable resourceMan.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Variable resourceCulture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LangCSTX()
    {
    }

    /// <summary>
    /// Gets the resource manager.
    /// </summary>
    /// <value>The resource manager.</value>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        // The manager is created lazily and without a lock. Concurrent first calls may each build
        // one, and the last one assigned is kept.
        if ((resourceMan == null))
        {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CSTX.LangCSTX", typeof(LangCSTX).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    /// Gets or sets the culture.
    /// </summary>
    /// <value>The culture.</value>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    /// <summary>
    /// Looks up the localized string C_OutofRange.
    /// </summary>
    internal static string C_OutofRange
    {
      get
      {
        // A null resourceCulture means the current UI culture is used for lookup.
        return ResourceManager.GetString("C_OutofRange", resourceCulture);
      }
    }
  }

  /// <summary>
  /// 通信基类
  /// </summary>
  public class TTXCSCustomPort
  {
    /// <summary>
    /// Property DebugRun.
    /// </summary>
    public bool DebugRun { get; set; }
    /// <summary>
    /// Variable FMNConn.
    /// </summary>
    protected bool FMNConn;

    /// <summary>
    /// Variable FPrecisionV.
    /// </summary>
    protected double FPrecisionV;

    /// <summary>
    /// Variable FPrecisionA.
    /// </summary>
    protected double FPrecisionA;

    /// <summary>
    /// Variable FPrecisionW.
    /// </summary>
    protected double FPrecisionW;

    /// <summary>
    /// Variable FPrecisionR.
    /// </summary>
    protected double FPrecisionR;
    /// <summary>
    /// Variable FUseLockOP.
    /// </summary>
    protected bool FUseLockOP = false;

    /// <summary>
    /// Prototype for TTXCSCustomPort
    /// </summary>
    public TTXCSCustomPort()
    {
      // DebugRun is read from the ini file when the object is built. When it is true, every
      // derived operation returns simulated results and never touches the device.
      DebugRun = PublicSys.ReadIniBool("DebugOption", "DebugRun", false);
    }

    /// <summary>
    /// Free object.
    /// </summary>
    /// <param name="IsReleaseComObject">if set to <c>true</c> [is release COM object].</param>
    public virtual void Free(bool IsReleaseComObject = false)
    {
    }

    /// <summary>
    /// 锁定操作（如果不会出现多线程发送消息的话应该可以）
    /// </summary>
    /// <param name="ASysID">a system identifier.</param>
    public void LockOP(int ASysID)
    {
      // In debug mode no lock is taken. The matching check in UnlockOP keeps Enter and Exit
      // paired, but this only holds while DebugRun does not change between the two calls.
      if (DebugRun) return;

      // FUseLockOP is false by default, so LockOP and UnlockOP do nothing here, including the
      // PutSysID call, unless a subclass turns the flag on.
      if (FUseLockOP)
      {
        // Monitor.Enter runs before PutSysID, so the system ID is switched only while this
        // instance is held. Every LockOP that enters the monitor must be paired with an UnlockOP
        // on the same thread, or other callers block indefinitely.
        Monitor.Enter(this);
        PutSysID(ASysID);
      }
    }

    /// <summary>
    /// 锁定操作（完毕退出）
    /// </summary>
    public void UnlockOP()
    {
      if (DebugRun) return;

      if (FUseLockOP)
      {
        // The same guards as in LockOP must apply here. Exiting a monitor that the current thread
        // does not hold throws SynchronizationLockException.
        Monitor.Exit(this);
      }
    }
    /// <summary>
    /// 载入配置相关参数
    /// </summary>
    protected virtual void LoadConfig()
    {

    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="TTXCSCustomPort"/> is connected.
    /// </summary>
    /// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
    public virtual bool Connected
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Puts the system identifier.
    /// </summary>
    /// <param name="AValue">a value.</param>
    protected virtual void PutSysID(int AValue)
    {

    }

    /// <summary>
    /// Opens the lan.
    /// </summary>
    /// <param name="ALanIP">a lan ip.</param>
    /// <param name="ALanPort">The a lan port.</param>
    /// <param name="ASysID">The a system identifier.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool OpenLan(string ALanIP, int ALanPort, int ASysID)
    {
      bool Result = false;
      return Result;
    }

    /// <summary>
    /// Opens the COM.
    /// </summary>
    /// <param name="AComName">Name of a COM.</param>
    /// <param name="AComBoudrate">The a COM boudrate.</param>
    /// <param name="AComCheck">The a COM check.</param>
    /// <param name="ASysID">The a system identifier.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool OpenCom(string AComName, int AComBoudrate, int AComCheck, int ASysID)
    {
      bool Result = false;

      return Result;
    }
    /// <summary>
    /// Closes this instance.
    /// </summary>
    public virtual void Close()
    {
    }

    /// <summary>
    /// Gets the last error.
    /// </summary>
    /// <returns>System.String.</returns>
    public virtual string GetLastError()
    {
      string Result = "";

      return Result;
    }

    /// <summary>
    /// Returns True if the register address exists
    /// </summary>
    /// <param name="ARegAddr">ARegAddr.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool RegAddrExist(int ARegAddr)
    {
      bool Result = false;

      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool ReadFloat(int ARegAddr, out double AValue)
    {
      bool Result = false;
      AValue = 0;

      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool ReadInteger(int ARegAddr, out int AValue)
    {
      bool Result = false;
      AValue = 0;

      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool ReadUINT(int ARegAddr, out uint AValue)
    {
      AValue = 0;
      return false;
    }

    /// <summary>
    /// Reads the string.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="ARegCount">The a register count.</param>
    /// <returns>System.String.</returns>
    public virtual string ReadString(int ARegAddr, int ARegCount)
    {
      string Result = "";

      return Result;
    }

    /// <summary>
    /// Returns Count Data in buffer
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="ARegCount">The a register count.</param>
    /// <param name="AData">a data.</param>
    /// <param name="AErrMsg">The a error MSG.</param>
    /// <returns>System.Int32.</returns>
    public virtual int ReadBuffer(int ARegAddr, int ARegCount, out byte[] AData, out string AErrMsg)
    {
      int Result = 0;
      AData = null;
      AErrMsg = "";
      return Result;
    }

    /// <summary>
    /// Reads the buffer2.
    /// </summary>
    /// <param name="ARegAddrS">The a register address s.</param>
    /// <param name="ARegAddrE">The a register address e.</param>
    /// <param name="AData">a data.</param>
    /// <param name="AErrMsg">The a error MSG.</param>
    /// <returns>System.Int32.</returns>
    public int ReadBuffer2(int ARegAddrS, int ARegAddrE, out byte[] AData, out string AErrMsg)
    {
      // The end address is inclusive. For example, start 100 and end 109 give a count of 10
      // registers. If the end is below the start, the count is zero or negative and is passed
      // through unchanged.
      int T = ARegAddrE - ARegAddrS + 1;
      return ReadBuffer(ARegAddrS, T, out AData, out AErrMsg);
    }

    /// <summary>
    /// 读取固件版本号
    /// </summary>
    /// <returns>System.String.</returns>
    public virtual string ReadDevVersion()
    {
      string Result = "";
      return Result;
    }

    /// <summary>
    /// 数传的通道数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public virtual int ReadChannelCount()
    {
      return 0;
    }

    /// <summary>
    /// Buffer必须载入就绪
    /// </summary>
    /// <param name="AData">a data.</param>
    /// <param name="AErrMsg">The a error MSG.</param>
    /// <returns>System.Int32.</returns>
    public virtual int CapData(out byte[] AData, out string AErrMsg)
    {
      AData = null;
      AErrMsg = "";
      return 0;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteFloat(int ARegAddr, double AValue)
    {
      bool Result = false;

      return Result;
    }


    /// <summary>
    /// Writes the float.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteFloat(int ARegAddr, double AValue, out string AErrorStr)
    {
      AErrorStr = "";
      bool Result = false;
      return Result;
    }


    /// <summary>
    /// Writes the float.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <param name="AErrorStrDW">The a error string dw.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteFloat(int ARegAddr, double AValue, out string AErrorStr, string AErrorStrDW)
    {
      AErrorStr = "";
      bool Result = false;
      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteInteger(int ARegAddr, int AValue)
    {
      bool Result = false;

      return Result;
    }

    /// <summary>
    /// Writes the integer.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteInteger(int ARegAddr, int AValue, out string AErrorStr)
    {
      AErrorStr = "";
      bool Result = false;
      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteUINT(int ARegAddr, uint AValue)
    {
      return false;
    }

    /// <summary>
    /// Writes the uint.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public virtual bool WriteUINT(int ARegAddr, uint AValue, out string AErrorStr)
    {
      AErrorStr = "";
      return false;
    }

    /// <summary>
    /// 读出电压小数点显示位数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public virtual int ReadVDWxsw()
    {
      int Result = 3;
      return Result;
    }

    /// <summary>
    /// 读出电流小数点显示位数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public virtual int ReadADWxsw()
    {
      int Result = 3;
      return Result;
    }

    /// <summary>
    /// 读出功率小数点显示位数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public virtual int ReadPDWxsw()
    {
      int Result = 2;
      return Result;
    }

    /// <summary>
    /// 读出电阻小数点显示位数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public virtual int ReadRDWxsw()
    {
      int Result = 1;
      return Result;
    }

    /// <summary>
    /// 将AFixDigit修正为应该读出的数值
    /// </summary>
    /// <param name="AValue">The adata.</param>
    /// <param name="AFixDigit">a fix digit.</param>
    /// <returns>System.Int32.</returns>
    public int FixDWxsw(double AValue, int AFixDigit)
    {
      // The result is the requested digit count minus the number of characters before the decimal
      // point. For example, a value of 123.45 with 3 digits gives 3 - 3 = 0, and 5.1 with 3 digits
      // gives 2. The result can be negative.
      int Result = AFixDigit;

      //修正显示位数
      if (Result < 0) Result = 0;

      //转字符
      string s = AValue.ToString();
      int P = s.IndexOf('.');
      if (P < 0)
      {
        // With no decimal point, the whole string is treated as the integer part. For example, 42
        // with 3 digits gives 1.
        P = s.Length;
      }

      Result = Result - P;
      return Result;
    }

  }

  /// <summary>
  /// 意队收据通信类
  /// </summary>
  public class TTXCSPort : TTXCSCustomPort
  {
    /// <summary>
    /// Variable FCore.
    /// </summary>
    private NTXPort2020CS FCore;

    /// <summary>
    /// Prototype for TTXCSPort
    /// </summary>
    public TTXCSPort()
    {
      //创意队对象
      FCore = new NTXPort2020CS();
      // The native object must be loaded before any other FCore call. Free releases it again with
      // FreeObj.
      FCore.LoadObj();
    }

    /// <summary>
    /// Free object.
    /// </summary>
    /// <param name="IsReleaseComObject">if set to <c>true</c> [is release COM object].</param>
    public override void Free(bool IsReleaseComObject = false)
    {
      // The connection is closed before the core object is released, so FCore.Close still runs on
      // a loaded object.
      Close();
      if (FCore != null)
      {
        FCore.FreeObj();
      }
    }
    /// <summary>
    /// Gets a value indicating whether this <see cref="TTXCSPort"/> is connected.
    /// </summary>
    /// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
    public override bool Connected
    {
      get
      {
        // In debug mode the connected state is the simulated flag, which the Open methods set and
        // Close clears.
        if (DebugRun) return FMNConn;
        // The core reports the connection state as an integer, and only the value 1 counts as
        // connected.
        bool Result = FCore.Connected == 1;
        return Result;
      }
    }

    /// <summary>
    /// Puts the system identifier.
    /// </summary>
    /// <param name="AValue">a value.</param>
    protected override void PutSysID(int AValue)
    {
      if (DebugRun) return;

      // Skipped in debug mode because no device is attached and the simulated connection has no
      // core to address.
      FCore.PutSysID(AValue);
    }

    /// <summary>
    /// Opens the lan.
    /// </summary>
    /// <param name="ALanIP">a lan ip.</param>
    /// <param name="ALanPort">The a lan port.</param>
    /// <param name="ASysID">The a system identifier.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool OpenLan(string ALanIP, int ALanPort, int ASysID)
    {
      if (DebugRun)
      {
        // The simulated connection still runs LoadConfig, so configuration-dependent state matches
        // a real open.
        FMNConn = true;
        LoadConfig();
        return true;
      }

      // Only a return value of 1 means success. LoadConfig runs only after a successful open,
      // because it may need to read from the device.
      int I = FCore.OpenEx(ALanIP, ALanPort, ASysID);
      bool Result = I == 1;
      if (Result)
      {
        LoadConfig();
      }
      return Result;
    }

    /// <summary>
    /// Opens the COM.
    /// </summary>
    /// <param name="AComName">Name of a COM.</param>
    /// <param name="AComBoudrate">The a COM boudrate.</param>
    /// <param name="AComCheck">The a COM check.</param>
    /// <param name="ASysID">The a system identifier.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool OpenCom(string AComName, int AComBoudrate, int AComCheck, int ASysID)
    {
      bool Result = false;
      if (DebugRun)
      {
        FMNConn = true;
        LoadConfig();
        return true;
      }

      // As with the network open, only 1 means success, and the configuration is loaded only after
      // the port is open.
      int I = FCore.OpenCOMEx(AComName, AComBoudrate, AComCheck, ASysID);
      Result = I == 1;
      if (Result)
      {
        LoadConfig();
      }
      return Result;
    }

    /// <summary>
    /// Closes this instance.
    /// </summary>
    public override void Close()
    {
      if (FCore != null)
      {
        FCore.Close();
      }
      // The simulated flag is cleared on every close, so Connected reports false in debug mode as
      // well.
      FMNConn = false;
    }

    /// <summary>
    /// Gets the last error.
    /// </summary>
    /// <returns>System.String.</returns>
    public override string GetLastError()
    {
      return FCore.GetLastError();
    }

    /// <summary>
    /// 表具通道数
    /// </summary>
    /// <returns>System.Int32.</returns>
    public override int ReadChannelCount()
    {
      int Result = 0;
      if (DebugRun)
      {
        // Debug mode always reports a single channel.
        return 1;
      }
      if (!Connected) return Result;

      Result = FCore.ReadChannelCount();
      return Result;
    }

    /// <summary>
    /// Returns True if the register address exists
    /// </summary>
    /// <param name="ARegAddr">ARegAddr.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool RegAddrExist(int ARegAddr)
    {
      bool Result = false;

      if (DebugRun)
      {
        Result = true;
        return Result;
      }
      if (!Connected) return Result;

      // This checks a span of exactly one register starting at the given address.
      Result = FCore.CheckRegAddress(ARegAddr, 1) == 1;
      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool ReadFloat(int ARegAddr, out double AValue)
    {
      bool Result = false;
      AValue = 0;

      if (DebugRun)
      {
        // In debug mode the call reports success with a value of 0.
        return true;
      }
      if (!Connected) return Result;

      double V = 0;
      // AValue is set only when the core returns 1. On failure it stays 0, so a genuine 0 can be
      // told apart only by the return value.
      Result = FCore.ReadDouble(ARegAddr, out V) == 1;
      if (Result)
      {
        AValue = V;
      }
      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool ReadInteger(int ARegAddr, out int AValue)
    {
      bool Result = false;
      AValue = 0;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      int V = 0;
      // On failure AValue stays 0, so callers must check the return value.
      Result = FCore.ReadInt(ARegAddr, out V) == 1;
      if (Result)
      {
        AValue = V;
      }
      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool ReadUINT(int ARegAddr, out uint AValue)
    {
      bool Result = false;
      AValue = 0;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      uint V = 0;
      // On failure AValue stays 0, so callers must check the return value.
      Result = FCore.ReadUINT(ARegAddr, out V) == 1;
      if (Result)
      {
        AValue = V;
      }
      return Result;
    }
    /// <summary>
    /// Reads the string.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="ARegCount">The a register count.</param>
    /// <returns>System.String.</returns>
    public override string ReadString(int ARegAddr, int ARegCount)
    {
      string Result = "";


      if (DebugRun)
      {
        return "";
      }
      if (!Connected) return Result;

      // The string is taken only when the core returns 1. On any failure, or when not connected,
      // an empty string is returned rather than null.
      string V = null;
      bool OK = FCore.ReadString(ARegAddr, ARegCount, out V) == 1;
      if (OK) Result = V;

      return Result;
    }

    /// <summary>
    /// 读取固件版本号
    /// </summary>
    /// <returns>System.String.</returns>
    public override string ReadDevVersion()
    {
      string Result = "";

      if (DebugRun)
      {
        return Result;
      }
      if (!Connected) return Result;

      Result = FCore.ReadDevVersionStr();

      return Result;
    }
    /// <summary>
    /// 读取固件整数版本号
    /// </summary>
    /// <param name="AXsw">a xsw.</param>
    /// <returns>System.Double.</returns>
    public double ReadFirmwareVER(int AXsw = 2)
    {
      double v;
      // The fixed register 0xF9F0 is read as a float and rounded to AXsw decimals. For example,
      // 1.2345 with the default of 2 gives 1.23. A failed read returns 0, so 0 means no version
      // was available.
      bool b = ReadFloat(0xF9F0, out v);
      if (b)
      {
        return Math.Round(v, AXsw);
      }
      else
      {
        return 0;
      }
    }
    /// <summary>
    /// Returns Count Data in buffer.
    /// 无数据的话将返回0，AData值为NULL
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="ARegCount">The a register count.</param>
    /// <param name="AData">a data.</param>
    /// <param name="AErrMsg">The a error MSG.</param>
    /// <returns>System.Int32.</returns>
    public override int ReadBuffer(int ARegAddr, int ARegCount, out byte[] AData, out string AErrMsg)
    {
      int Result = 0;
      AData = null;
      AErrMsg = "";

      if (DebugRun)
      {
        // Debug mode returns a 1024-byte zero-filled buffer, reported as 1024 bytes read.
        Result = 1024;
        AData = new byte[Result];
        return Result;
      }
      if (!Connected) return Result;

      int P = ARegAddr;
      int T = ARegCount;

      // AData stays null when not connected. After a failed read of zero or less, it is whatever
      // the core left in it. The count is returned unchanged, so callers must check for a count of
      // zero or less before using AData.
      Result = FCore.ReadBuffer(P, T, out AData);
      if (Result <= 0)
      {
        AErrMsg = "Failed to read the value";
        return Result;
      }

      return Result;
    }

    /// <summary>
    /// Gets the register error range.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="ALB">a lb.</param>
    /// <param name="AMin">a minimum.</param>
    /// <param name="AMax">a maximum.</param>
    private void GetRegErrRange(int ARegAddr, int ALB, out double AMin, out double AMax)
    {
      double a, b;
      // The second argument selects the range kind. The integer writers pass 0 and the float
      // writer passes 1.
      FCore.GetWErrRange(ARegAddr, ALB, out a, out b);
      AMin = a;
      AMax = b;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteInteger(int ARegAddr, int AValue)
    {
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      Result = FCore.WriteInt(ARegAddr, AValue) == 1;

      return Result;
    }

    /// <summary>
    /// Writes the integer.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteInteger(int ARegAddr, int AValue, out string AErrorStr)
    {
      AErrorStr = "";
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      double MinV, MaxV;
      int K = FCore.WriteInt(ARegAddr, AValue);
      Result = K == 1;
      // A return code of -1 from the core is treated as out of range, and only then are the limits
      // fetched. Other failure codes leave AErrorStr empty.
      if (K == -1)
      {
        GetRegErrRange(ARegAddr, 0, out MinV, out MaxV);

        // A NaN minimum is taken to mean the limits are unknown, so no message is built and
        // AErrorStr stays empty while the method returns false.
        if (!double.IsNaN(MinV))
        {
          // The limits are truncated toward zero to match integer registers. For example, 0.9 to
          // 65535.7 is shown as "(0-65535)".
          MinV = Math.Truncate(MinV);
          MaxV = Math.Truncate(MaxV);

          StringBuilder B = new StringBuilder();
          B.Append(LangCSTX.C_OutofRange);
          B.Append("(");
          B.Append(MinV.ToString());
          B.Append("-");
          B.Append(MaxV.ToString());
          B.Append(")");
          AErrorStr = B.ToString();
        }
      }

      return Result;
    }

    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteUINT(int ARegAddr, uint AValue)
    {
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      Result = FCore.WriteUINT(ARegAddr, AValue) == 1;

      return Result;
    }

    /// <summary>
    /// Writes the uint.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteUINT(int ARegAddr, uint AValue, out string AErrorStr)
    {
      AErrorStr = "";
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      double MinV, MaxV;
      int K = FCore.WriteUINT(ARegAddr, AValue);
      Result = K == 1;
      // This handles -1 the same way as WriteInteger: the limits are fetched and truncated, and
      // nothing is reported when the minimum is NaN.
      if (K == -1)
      {
        GetRegErrRange(ARegAddr, 0, out MinV, out MaxV);

        if (!double.IsNaN(MinV))
        {
          MinV = Math.Truncate(MinV);
          MaxV = Math.Truncate(MaxV);

          StringBuilder B = new StringBuilder();
          B.Append(LangCSTX.C_OutofRange);
          B.Append("(");
          B.Append(MinV.ToString());
          B.Append("-");
          B.Append(MaxV.ToString());
          B.Append(")");
          AErrorStr = B.ToString();
        }
      }

      return Result;
    }
    /// <summary>
    /// Returns True if the operation succeed
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteFloat(int ARegAddr, double AValue)
    {
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;
      Result = FCore.WriteDouble(ARegAddr, AValue) == 1;

      return Result;
    }

    /// <summary>
    /// Writes the float.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteFloat(int ARegAddr, double AValue, out string AErrorStr)
    {
      // This passes an empty unit string, so the message ends with no unit before the closing
      // parenthesis.
      return WriteFloat(ARegAddr, AValue, out AErrorStr, "");
    }

    /// <summary>
    /// Writes the float.
    /// </summary>
    /// <param name="ARegAddr">The a register address.</param>
    /// <param name="AValue">The a value.</param>
    /// <param name="AErrorStr">The a error string.</param>
    /// <param name="AErrorStrDW">The a error string dw.</param>
    /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
    public override bool WriteFloat(int ARegAddr, double AValue, out string AErrorStr, string AErrorStrDW)
    {
      AErrorStr = "";
      bool Result = false;

      if (DebugRun)
      {
        return true;
      }
      if (!Connected) return Result;

      double MinV, MaxV;
      int K = FCore.WriteDouble(ARegAddr, AValue);
      Result = K == 1;
      // On -1, the float range kind (1) is read and each limit is rounded to 4 decimals. For
      // example, 0.123456 to 10 is shown as "(0.1235~10)" plus the unit if one is given.
      if (K == -1)
      {
        GetRegErrRange(ARegAddr, 1, out MinV, out MaxV);

        if (!double.IsNaN(MinV))
        {
          MinV = Math.Round(MinV, 4);
          MaxV = Math.Round(MaxV, 4);

          StringBuilder B = new StringBuilder();
          B.Append(LangCSTX.C_OutofRange);
          B.Append("(");
          B.Append(MinV.ToString());
          // The float message separates the limits with '~', while the integer messages use '-',
          // which would be hard to read next to a negative limit.
          B.Append("~");
          B.Append(MaxV.ToString());
          // The unit text goes inside the parentheses, directly after the maximum, with no space
          // added.
          if (!string.IsNullOrEmpty(AErrorStrDW)) B.Append(AErrorStrDW);
          B.Append(")");
          AErrorStr = B.ToString();
        }
      }

      return Result;
    }
  }

  /// <summary>
  /// 意队公共属性
  /// </summary>
  public static class TTXCSProp
  {
    /// <summary>
    /// 提示标签用的语言ID，如果不填写（或0）的话，将使用英文显示
    /// </summary>
    /// <value>The language identifier.</value>
    public static int LangID { get; set; }

    /// <summary>
    /// D版本指令，前面会用到，用于兼容规避之前的C版本问题，默认不使用（填写0即可）</summary>
    /// <value>The only Tx board edit ip.</value>
    public static int OnlyTXBoardEditIP { get; set; }

    /// <summary>
    /// 显示的队类型，具体的队类型在NTXIntegerPublic.TTXType中定义
    /// </summary>
    /// <value>The transmitter lb.</value>
    public static int TXLB { get; set; }

    /// <summary>
    /// 默认端口号，填写0的话代表不使用此定义
    /// </summary>
    /// <value>The default lan port.</value>
    public static int DefaultLanPort { get; set; }

    /// <summary>
    /// 显示的时候，是否可编辑ID
    /// </summary>
    /// <value>The visible edit system identifier.</value>
    public static int VisibleEditSysID { get; set; }

    /// <summary>
    /// 是否使用串口通信
    /// </summary>
    /// <value><c>true</c> if [use COM]; otherwise, <c>false</c>.</value>
    public static bool UseCOM { get; set; }

    /// <summary>
    /// Gets the name of the configuration file.
    /// </summary>
    /// <returns>System.String.</returns>
    public static string GetConfigFileName()
    {
      //环境路径
      NTXProperty2020 Y = new NTXProp2020.NTXProperty2020();
      // The native property object must be loaded before its path is set, and it is freed right
      // after the name is read. Unlike the dialog helpers, there is no try/finally, so an
      // exception here skips FreeObj.
      Y.LoadObj();
      Y.PutLocalPath(PublicSys.afxGetAppPath());
      string S = Y.LocalDeviceConfigFileName();
      Y.FreeObj();

      return S;
    }

    /// <summary>
    /// Puts the property SDD.
    /// </summary>
    /// <param name="AObj">a object.</param>
    public static void PutPropSDD(NTXProperty2020 AObj)
    {
      // The application folder is set first, so the device config is read from beside the
      // executable.
      AObj.PutLocalPath(PublicSys.afxGetAppPath()); //默认读取同级目录

      //显示语言ID
      if (LangID != 0)
      {
        AObj.UseLang(LangID, "SDK");
      }

      //仅板卡编辑IP
      if (OnlyTXBoardEditIP != 0)
      {
        // The sign selects the value: a positive setting sends 1 and a negative one sends 0. Zero
        // sends nothing, so the component default stays.
        int T = 1;
        if (OnlyTXBoardEditIP < 0) T = 0;
        AObj.PutSDD_OnlyTXBoardEditIP(T);
      }

      //IP端口号
      if (DefaultLanPort > 0)
      {
        AObj.PutSDD_DefaultLanPort(DefaultLanPort);
      }

      //SysID是否可编辑
      if ((VisibleEditSysID) != 0)
      {
        // The same tri-state as above applies: positive enables, negative disables, and zero
        // leaves the default.
        int T = 1;
        if (VisibleEditSysID < 0) T = 0;

        AObj.PutSDD_UI_VisibleSysIDEdit(T);
      }

    }

    /// <summary>
    /// 显示设备定义菜单
    /// 这个只能显示最新的东西，对于存储量烦没有包含的写入方式不可以使用！
    /// </summary>
    /// <param name="ALB">The a lb.</param>
    /// <param name="AOPFlag">a op flag.</param>
    /// <returns>System.Int32.</returns>
    public static int ShowDevices(string ALB, int AOPFlag)
    {
      int Result = 0;

      NTXProperty2020 Y = new NTXProp2020.NTXProperty2020();
      // FreeObj in the finally releases the native object even if the dialog throws.
      try
      {
        Y.LoadObj();

        // The destination type is set before PutPropSDD, so the shared settings are applied
        // afterwards.
        Y.PutSDD_DestLB(ALB);

        //属性定义更新
        PutPropSDD(Y);

        //显示配置
        if (UseCOM)
          Result = Y.ShowDlgDeviceConfig_COMPort(TXLB, AOPFlag);
        else
          Result = Y.ShowDlgDeviceConfig(TXLB, AOPFlag);
      }
      finally
      {
        Y.FreeObj();
      }

      return Result;
    }

    /// <summary>
    /// 显示201912的设备通道定义菜单
    /// </summary>
    /// <param name="ALB">The a lb.</param>
    /// <param name="AOPFlag">a op flag.</param>
    /// <returns>System.Int32.</returns>
    public static int ShowDevices201912(string ALB, int AOPFlag)
    {
      int Result = 0;
      NTXProperty2020 Y = new NTXProp2020.NTXProperty2020();
      try
      {
        Y.LoadObj();

        //属性定义更新
        PutPropSDD(Y);

        //2019年12以后设备定义号起吧
        Y.PutSDD_SystemRegAddrVer(201912);

        Y.PutSDD_DestLB(ALB);
        //使用默认的7000端口
        Y.PutSDD_DefaultLanPort(7000);

        //显示配置
        if (UseCOM)
          Result = Y.ShowDlgDeviceConfig_COMPort(TXLB, AOPFlag);
        else
          Result = Y.ShowDlgDeviceConfig(TXLB, AOPFlag);
      }
      finally
      {
        Y.FreeObj();
      }
      return Result;
    }

    /// <summary>
    /// Shows the devices N6900.
    /// </summary>
    /// <param name="ALB">The a lb.</param>
    /// <param name="AOPFlag">a op flag.</param>
    /// <returns>System.Int32.</returns>
    public static int ShowDevicesN6900(string ALB, int AOPFlag)
    {
      string SS = "";
      // The device type 0 is passed in place of TXLB. The selected IP is discarded.
      return _DevicesN6900Ex(ALB, AOPFlag, 0, ref SS);
    }

    /// <summary>
    /// Shows the devices N6900.
    /// </summary>
    /// <param name="ALB">The a lb.</param>
    /// <param name="AOPFlag">a op flag.</param>
    /// <param name="ASelectIP">The a select ip.</param>
    /// <returns>System.Int32.</returns>
    public static int ShowDevicesN6900(string ALB, int AOPFlag, ref string ASelectIP)
    {
      return _DevicesN6900Ex(ALB, AOPFlag, 0, ref ASelectIP);
    }

    /// <summary>
    /// _s the devices N6900 ex.
    /// </summary>
    /// <param name="ALB">The a lb.</param>
    /// <param name="AOPFlag">a op flag.</param>
    /// <param name="ADevTXFS">a device tx fs.</param>
    /// <param name="ASelectIP">The a select ip.</param>
    /// <returns>System.Int32.</returns>
    private static int _DevicesN6900Ex(string ALB, int AOPFlag, int ADevTXFS, ref string ASelectIP)
    {
      int Result = 0;

      NTXProperty2020 Y = new NTXProp2020.NTXProperty2020();
      try
      {
        Y.LoadObj();

        //属性定义更新
        PutPropSDD(Y);

        Y.PutSDD_DestLB(ALB);
        //默认SysID存储位置为160
        Y.PutSDD_SysID(160, 160);
        // The network dialog is always used, even when UseCOM is set.
        Result = Y.ShowDlgDeviceConfig(ADevTXFS, AOPFlag);

        // ASelectIP is written only when the dialog returns 1. Otherwise the caller's value is
        // left unchanged.
        if (Result == 1)
        {
          ASelectIP = Y.GetSDD_SelIP();
        }
      }
      finally
      {
        Y.FreeObj();
      }
      return Result;
    }
  }

  /// <summary>
  /// 意队通讯指令
  /// </summary>
  public static class NBoardAPI
  {
    /// <summary>
    /// 寄存器地址：该设备的系列号，通过该寄存器可以判断读到的串口是否是意队OP2通讯串口
    /// </summary>
    public const int C_RegAddr_2 = 2;
  }
}
