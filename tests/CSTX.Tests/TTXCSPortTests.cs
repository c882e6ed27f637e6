/*
 * Tests TTXCSPort over the network against a local TestResponder, and separately in DebugRun mode
 * with no device. In the first test the responder answers from a loopback device that keeps each
 * write. A request starting with byte 27 whose float at offset 9 lies outside 0..20 gets a range
 * error instead. The port turns that error into a message in the current UI culture, with the unit
 * added when one is given.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using CSTX;
using Device;
using FenveDor;
using Transport.Tests;
using Xunit;

namespace CSTX.Tests
{
  public class TTXCSPortTests
  {
    [Fact]
    public void WriteFloatReadsBackAndOutOfRangeIsRefusedWithTheRange()
    {
      // The UI culture is kept because the test switches it to choose the language of the error
      // message.
      CultureInfo LUI = Thread.CurrentThread.CurrentUICulture;
      // The stand-in device stores every write; this one refuses a value outside 0..20 with that range.
      TLoopbackDevice LDevice = new TLoopbackDevice();
      // |x - 10| > 10 means below 0 or above 20, so 25 and -1 are refused and 12.5 is stored.
      using (TestResponder D = new TestResponder(Q => Q[0] == 27 && Math.Abs(BitConverter.ToSingle(Q, 9) - 10) > 10
        ? TestResponder.RangeError(Q, 0, 20) : LDevice.Answer(Q, Q.Length)))
      {
        TTXCSPort P = new TTXCSPort();
        try
        {
          // The real transport path, whatever Option.ini beside the test host says.
          P.DebugRun = false;
          // DebugRun is set to false, so this call connects to the responder.
          Assert.True(P.OpenLan("127.0.0.1", D.Port, 1));
          string E;
          Assert.True(P.WriteFloat(0x100, 12.5, out E, "V"));
          Assert.Equal("", E);
          Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
          Assert.False(P.WriteFloat(0x100, 25, out E, "V"));
          // Under "en" with unit "V" the range reads "0~20V"; under "zh-CN" with no unit, the
          // Chinese text carries only the numbers.
          Assert.Equal("Out of range(0~20V)", E);
          Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
          Assert.False(P.WriteFloat(0x100, -1, out E));
          Assert.Equal("超出范围(0~20)", E);
          // The refused values were not written.
          double V;
          // Reading back gives 12.5, so neither refused value reached the device.
          Assert.True(P.ReadFloat(0x100, out V));
          Assert.Equal(12.5, V);
        }
        finally
        {
          Thread.CurrentThread.CurrentUICulture = LUI;
          P.Free();
        }
      }
    }

    [Fact]
    public void DebugRunAnswersWithoutDevice()
    {
      // DebugRun is read from Option.ini beside the program, here the test host; put back after.
      string S = PublicSys.GetSettingIniFileName();
      // The file's bytes are kept, or null when there is none, so finally can either restore them
      // or just delete the file.
      byte[] LSaved = File.Exists(S) ? File.ReadAllBytes(S) : null;
      File.WriteAllText(S, "[DebugOption]\r\nDebugRun=1\r\n");
      TTXCSPort P = null;
      try
      {
        P = new TTXCSPort();
        Assert.True(P.DebugRun);
        // In DebugRun, OpenLan succeeds on localhost port 9 and Connected is true.
        Assert.True(P.OpenLan("127.0.0.1", 9, 1));
        Assert.True(P.Connected);
        string E;
        Assert.True(P.WriteFloat(0x100, 99, out E, "V"));
        Assert.Equal("", E);
        double V;
        Assert.True(P.ReadFloat(0x100, out V));
        Assert.Equal(1, P.ReadChannelCount());
        byte[] B;
        string M;
        // The test expects ReadBuffer(0, 256) to return 1024 in DebugRun.
        Assert.Equal(1024, P.ReadBuffer(0, 256, out B, out M));
        // Close clears Connected.
        P.Close();
        Assert.False(P.Connected);
      }
      finally
      {
        P?.Free();
        File.Delete(S);
        if (LSaved != null) File.WriteAllBytes(S, LSaved);
      }
    }
  }
}
