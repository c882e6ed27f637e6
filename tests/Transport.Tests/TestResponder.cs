using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NSDK2020;

namespace Transport.Tests
{
  /// <summary>
  /// A UDP peer on 127.0.0.1 that answers each datagram with AAnswer (null: no answer).
  /// </summary>
  internal sealed class TestResponder : IDisposable
  {
    private readonly UdpClient FUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
    public int Requests;

    public TestResponder(Func<byte[], byte[]> AAnswer)
    {
      var LThread = new Thread(() =>
      {
        try
        {
          while (true)
          {
            var LRemote = new IPEndPoint(IPAddress.Any, 0);
            var LRequest = FUdp.Receive(ref LRemote);
            Interlocked.Increment(ref Requests);
            var LReply = AAnswer(LRequest);
            if (LReply != null) FUdp.Send(LReply, LReply.Length, LRemote);
          }
        }
        catch (Exception) { }
      });
      LThread.IsBackground = true;
      LThread.Start();
    }

    public int Port => ((IPEndPoint)FUdp.Client.LocalEndPoint).Port;

    public void Dispose() => FUdp.Close();

    /// <summary>
    /// A device's refusal of the framed write ARequest: a 139 reply that carries the register and
    /// its range (the stand-in stubs/device stores every write).
    /// </summary>
    public static byte[] RangeError(byte[] ARequest, float AMin, float AMax)
    {
      var LReply = new byte[25];
      LReply[0] = 139;
      NTXConvData.FillWord(25, ref LReply, 1);
      Array.Copy(ARequest, 3, LReply, 3, 5);
      LReply[8] = 8;
      Array.Copy(ARequest, 4, LReply, 9, 2);
      NTXConvData.FillFloat(AMin, ref LReply, 13);
      NTXConvData.FillFloat(AMax, ref LReply, 17);
      LReply[23] = 10;
      LReply[24] = 13;
      NTXConvData.FillWord((ushort)LReply.Sum(B => B), ref LReply, 21);
      return LReply;
    }
  }
}
