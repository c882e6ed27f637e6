using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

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
  }
}
