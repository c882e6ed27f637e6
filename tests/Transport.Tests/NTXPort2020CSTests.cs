/*
 * Tests NTXPort2020CS against a TLoopbackDevice, or against a TestResponder whose callback builds
 * each reply from the request. They cover framed and RTU register reads and writes over UDP and
 * TCP, SCPI and raw exchanges, retries on a bad checksum, write range errors, broadcast writes,
 * debug mode and a failed serial open. As the assertions expect, the calls return 1 on success, 0
 * on failure and -1 on a range error.
 */
using System;
using System.Linq;
using System.Text;
using Device;
using NSDK2020;
using Xunit;

namespace Transport.Tests
{
  public class NTXPort2020CSTests
  {
    /// <summary>
    /// Loads the object, then opens UDP on loopback; an open that does not return 1 fails the test
    /// here rather than in a later read.
    /// </summary>
    private static NTXPort2020CS OpenUdp(int APort)
    {
      var LPort = new NTXPort2020CS();
      LPort.LoadObj();
      Assert.Equal(1, LPort.OpenEx("127.0.0.1", APort, 1));
      return LPort;
    }

    [Fact]
    public void RegistersWrittenOverUdpReadBack()
    {
      var LDevice = new TLoopbackDevice();
      var LPort = OpenUdp(LDevice.Start(false, 0));
      try
      {
        // 4000000000 is above int.MaxValue, so getting the same value back shows that the unsigned
        // write and read keep the top bit.
        Assert.Equal(1, LPort.WriteUINT(100, 4000000000u));
        Assert.Equal(1, LPort.WriteInt(101, -5));
        Assert.Equal(1, LPort.WriteDouble(102, 1.5));
        Assert.Equal(1, LPort.ReadUINT(100, out uint LUint));
        Assert.Equal(1, LPort.ReadInt(101, out int LInt));
        Assert.Equal(1, LPort.ReadDouble(102, out double LDouble));
        Assert.Equal(4000000000u, LUint);
        Assert.Equal(-5, LInt);
        Assert.Equal(1.5, LDouble);
      }
      finally
      {
        LPort.FreeObj();
        LDevice.Stop();
      }
    }

    [Fact]
    public void ChannelCountAndVersionTextReadBack()
    {
      var LDevice = new TLoopbackDevice();
      var LPort = OpenUdp(LDevice.Start(false, 0));
      try
      {
        var LText = Encoding.ASCII.GetBytes("V1.02345");
        // The 8 written to register 0 is what ReadChannelCount returns below; StartsWith allows
        // for anything the version read adds after the eight characters written.
        Assert.Equal(1, LPort.WriteInt(0, 8));
        Assert.Equal(1, LPort.WriteBuffer(0xF800, 2, LText, LText.Length));
        Assert.Equal(8, LPort.ReadChannelCount());
        Assert.StartsWith("V1.02345", LPort.ReadDevVersionStr());
      }
      finally
      {
        LPort.FreeObj();
        LDevice.Stop();
      }
    }

    [Fact]
    public void RegisterWrittenOverTcpReadsBack()
    {
      var LDevice = new TLoopbackDevice();
      var LPort = new NTXPort2020CS();
      try
      {
        // Start(true, 0) starts the device on TCP and returns its port; this test opens without
        // calling LoadObj first.
        Assert.Equal(1, LPort.OpenTCP("127.0.0.1", LDevice.Start(true, 0), 3));
        Assert.Equal(1, LPort.WriteDouble(7, -2.25));
        Assert.Equal(1, LPort.ReadDouble(7, out double LValue));
        Assert.Equal(-2.25, LValue);
      }
      finally
      {
        LPort.FreeObj();
        LDevice.Stop();
      }
    }

    [Fact]
    public void RtuRegistersWrittenReadBack()
    {
      var LDevice = new TLoopbackDevice();
      var LPort = OpenUdp(LDevice.Start(false, 0));
      try
      {
        Assert.Equal(1, LPort.RTUWriteUINT(20, 123456u));
        Assert.Equal(1, LPort.RTUWriteDouble(21, 0.5));
        Assert.Equal(1, LPort.RTUReadUINT(20, out uint LUint));
        Assert.Equal(123456u, LUint);
        Assert.Equal(1, LPort.RTUWriteInt(22, -5));
        Assert.Equal(1, LPort.RTUReadInt(22, out int LInt));
        Assert.Equal(-5, LInt);
        // The call returns how many values it read, here from registers 20 and 21 written above.
        Assert.Equal(2, LPort.RTUReadBuffer(20, 2, new[] { 1, 10 }, out double[] LValues));
        Assert.Equal(new[] { 123456.0, 0.5 }, LValues);
      }
      finally
      {
        LPort.FreeObj();
        LDevice.Stop();
      }
    }

    [Fact]
    public void ScpiCommandGetsItsAnswerWithoutTheEndChar()
    {
      string LReceived = null;
      using (var LResponder = new TestResponder(ARequest =>
             {
               LReceived = Encoding.ASCII.GetString(ARequest);
               return Encoding.ASCII.GetBytes("1.25\n");
             }))
      {
        var LPort = OpenUdp(LResponder.Port);
        LPort.SCPIEndChar = "\n";
        Assert.Equal(1, LPort.SCPIWriteAndRead("MEAS:VOLT?", out string LAnswer, 0));
        Assert.Equal("MEAS:VOLT?\n", LReceived);
        Assert.Equal("1.25", LAnswer);
        // A command that succeeds is sent once, not once per retry.
        Assert.Equal(1, LPort.SCPIWrite("OUTP ON"));
        // The wait gives the responder time to record the write; a count of 2 for two commands
        // shows the write went out only once.
        System.Threading.Thread.Sleep(200);
        Assert.Equal("OUTP ON\n", LReceived);
        Assert.Equal(2, LResponder.Requests);
        LPort.FreeObj();
      }
    }

    [Fact]
    public void RawBufferGetsTheUncheckedReply()
    {
      using (var LResponder = new TestResponder(ARequest => ARequest.Reverse().ToArray()))
      {
        var LPort = OpenUdp(LResponder.Port);
        // The reply is the request reversed and 3 is its length; it comes back as sent, without
        // the framed check.
        Assert.Equal(3, LPort.TXDataWriteAndRead(new byte[] { 1, 2, 3 }, 3, out byte[] LReply));
        Assert.Equal(new byte[] { 3, 2, 1 }, LReply);
        LPort.FreeObj();
      }
    }

    [Fact]
    public void ReplyWithBadChecksumFailsAfterEveryRetry()
    {
      var LDevice = new TLoopbackDevice();
      using (var LResponder = new TestResponder(ARequest =>
             {
               var LReply = LDevice.Answer(ARequest, ARequest.Length);
               // Raising the fourth byte from the end spoils an otherwise valid reply, so every
               // attempt fails its check.
               LReply[LReply.Length - 4]++;
               return LReply;
             }))
      {
        var LPort = OpenUdp(LResponder.Port);
        Assert.Equal(0, LPort.ReadUINT(5, out uint _));
        // There are three requests in all, because the failed read is retried before it returns 0.
        Assert.Equal(3, LResponder.Requests);
        LPort.FreeObj();
      }
    }

    /// <summary>
    /// A write reply that carries data is a range error: the write fails at once and the range
    /// is kept for one GetWErrRange.
    /// </summary>
    [Fact]
    public void RangeErrorOfWriteIsReportedOnce()
    {
      using (var LResponder = new TestResponder(ARequest => TestResponder.RangeError(ARequest, 0, 10)))
      {
        var LPort = OpenUdp(LResponder.Port);
        // -1 comes after a single request, so a range error is not retried; GetWErrRange then
        // gives the 0 to 10 range once, and a second call returns 0.
        Assert.Equal(-1, LPort.WriteDouble(50, 99));
        Assert.Equal(1, LResponder.Requests);
        Assert.Equal(1, LPort.GetWErrRange(50, 1, out double LMin, out double LMax));
        Assert.Equal(0, LMin);
        Assert.Equal(10, LMax);
        Assert.Equal(0, LPort.GetWErrRange(50, 1, out LMin, out LMax));
        LPort.FreeObj();
      }
    }

    [Fact]
    public void BroadcastWriteAwaitsNoReply()
    {
      var LDevice = new TLoopbackDevice();
      LDevice.Registers.Put(1, 9, 0);
      var LPort = OpenUdp(LDevice.Start(false, 0));
      try
      {
        // Address 255 sends a broadcast with no reply awaited; reading register 9 from address 1
        // shows the device still stored 77.
        Assert.Equal(1, LPort.WriteUINT(255, 9, 77u));
        Assert.Equal(1, LPort.ReadUINT(1, 9, out uint LValue));
        Assert.Equal(77u, LValue);
      }
      finally
      {
        LPort.FreeObj();
        LDevice.Stop();
      }
    }

    [Fact]
    public void DebugRunAnswersWithoutPort()
    {
      // With DebugRun set, no port is opened: Connected reports 1, reads give 0 and writes
      // succeed.
      var LPort = new NTXPort2020CS { DebugRun = true };
      Assert.Equal(1, LPort.Connected);
      Assert.Equal(1, LPort.ReadDouble(3, out double LValue));
      Assert.Equal(0, LValue);
      Assert.Equal(1, LPort.WriteDouble(3, 1));
    }

    [Fact]
    public void MissingSerialPortFailsWithItsError()
    {
      var LPort = new NTXPort2020CS();
      // A missing device makes the open return 0 and leaves a message for GetLastError.
      Assert.Equal(0, LPort.OpenCOMEx("/dev/no-such-port", 9600, 0, 1));
      Assert.NotEqual("", LPort.GetLastError());
    }
  }
}
