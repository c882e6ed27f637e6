using CSTX;
using Xunit;

namespace Device.Tests
{
  public class LoopbackDeviceTests
  {
    /// <summary>
    /// Like each module's TNTXPort: the port locks per operation and addresses the SysID given.
    /// </summary>
    private class TLockedPort : TTXCSPort
    {
      public TLockedPort() { FUseLockOP = true; }
    }

    [Fact]
    public void ValueWrittenThroughPortReadsBack()
    {
      var LDevice = new TLoopbackDevice();
      var LPort = new TLockedPort();
      try
      {
        Assert.True(LPort.OpenLan("127.0.0.1", LDevice.Start(false, 0), 1));
        LPort.LockOP(2);
        try
        {
          Assert.True(LPort.WriteFloat(0x40, 12.5));
          Assert.True(LPort.ReadFloat(0x40, out double LValue));
          Assert.Equal(12.5, LValue);
        }
        finally
        {
          LPort.UnlockOP();
        }
        Assert.Equal(0u, LDevice.Registers.Get(1, 0x40));
      }
      finally
      {
        LPort.Free();
        LDevice.Stop();
      }
    }
  }
}
