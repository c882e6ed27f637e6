using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CSTX;
using FenveDor;
using Xunit;

namespace CSTX.Tests
{
  /// <summary>
  /// A device on 127.0.0.1 speaking 022_Transport's framed protocol (FrameCodec) over UDP, as
  /// NTXPort2020CS.OpenEx uses it: a command frame (26) reads registers as floats, a data frame
  /// (27) writes one; a write outside [RangeMin, RangeMax] is refused with a 139 reply carrying
  /// the register and its limits.
  /// </summary>
  internal sealed class TFrameResponder : IDisposable
  {
    private readonly UdpClient FUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
    private readonly Dictionary<int, float> FRegs = new Dictionary<int, float>();
    public float RangeMin = 0;
    public float RangeMax = 20;

    public int Port => ((IPEndPoint)FUdp.Client.LocalEndPoint).Port;

    public TFrameResponder()
    {
      new Thread(Run) { IsBackground = true }.Start();
    }

    private void Run()
    {
      try
      {
        while (true)
        {
          IPEndPoint LFrom = null;
          byte[] Q = FUdp.Receive(ref LFrom);
          int LCmd = BitConverter.ToUInt16(Q, 4);
          byte[] A;
          if (Q[0] == 26)
          {
            // Reply 138: count at 6, the values from byte 9.
            int N = BitConverter.ToUInt16(Q, 6);
            A = new byte[9 + 4 * N];
            A[0] = 138;
            BitConverter.GetBytes((ushort)N).CopyTo(A, 6);
            for (int i = 0; i < N; i++)
            {
              float V;
              FRegs.TryGetValue(LCmd + i, out V);
              BitConverter.GetBytes(V).CopyTo(A, 9 + 4 * i);
            }
          }
          else
          {
            // Reply 139: byte 8 = 0 accepted; else the register at 9 and the limits at 13 and 17.
            float V = BitConverter.ToSingle(Q, 9);
            if (V >= RangeMin && V <= RangeMax)
            {
              FRegs[LCmd] = V;
              A = new byte[9];
            }
            else
            {
              A = new byte[21];
              A[8] = 8;
              BitConverter.GetBytes((ushort)LCmd).CopyTo(A, 9);
              BitConverter.GetBytes(RangeMin).CopyTo(A, 13);
              BitConverter.GetBytes(RangeMax).CopyTo(A, 17);
            }
            A[0] = 139;
          }
          A[3] = Q[3];
          BitConverter.GetBytes((ushort)LCmd).CopyTo(A, 4);
          byte[] F = new byte[A.Length + 4];
          A.CopyTo(F, 0);
          BitConverter.GetBytes((ushort)F.Length).CopyTo(F, 1);
          F[F.Length - 2] = 10;
          F[F.Length - 1] = 13;
          int LSum = 0;
          foreach (byte b in F) LSum += b;
          BitConverter.GetBytes((ushort)LSum).CopyTo(F, F.Length - 4);
          FUdp.Send(F, F.Length, LFrom);
        }
      }
      catch (Exception)
      {
        // Closed by Dispose.
      }
    }

    public void Dispose()
    {
      FUdp.Close();
    }
  }

  public class TTXCSPortTests
  {
    [Fact]
    public void WriteFloatReadsBackAndOutOfRangeIsRefusedWithTheRange()
    {
      CultureInfo LUI = Thread.CurrentThread.CurrentUICulture;
      using (TFrameResponder D = new TFrameResponder())
      {
        TTXCSPort P = new TTXCSPort();
        try
        {
          // The real transport path, whatever Option.ini beside the test host says.
          P.DebugRun = false;
          Assert.True(P.OpenLan("127.0.0.1", D.Port, 1));
          string E;
          Assert.True(P.WriteFloat(0x100, 12.5, out E, "V"));
          Assert.Equal("", E);
          Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
          Assert.False(P.WriteFloat(0x100, 25, out E, "V"));
          Assert.Equal("Out of range(0~20V)", E);
          Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
          Assert.False(P.WriteFloat(0x100, -1, out E));
          Assert.Equal("超出范围(0~20)", E);
          // The refused values were not written.
          double V;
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
      byte[] LSaved = File.Exists(S) ? File.ReadAllBytes(S) : null;
      File.WriteAllText(S, "[DebugOption]\r\nDebugRun=1\r\n");
      TTXCSPort P = null;
      try
      {
        P = new TTXCSPort();
        Assert.True(P.DebugRun);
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
        Assert.Equal(1024, P.ReadBuffer(0, 256, out B, out M));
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
