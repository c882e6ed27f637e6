using System.Net;
using System.Net.Sockets;
using System.Threading;
using Device;
using Device.Can;
using NSDK2020;
using Xunit;

namespace Transport.Tests
{
  public class CanPortTests
  {
    /// <summary>
    /// OpenEx opens the register port over UDP and the data node over TCP on the same port; a
    /// message sent goes out as a register block, a captured packet comes back from the node.
    /// </summary>
    [Fact]
    public void MessageSentAndCapturedThroughDataNode()
    {
      var LDevice = new TLoopbackDevice();
      var LPortNo = LDevice.Start(false, 0);
      var LNode = new TcpListener(IPAddress.Loopback, LPortNo);
      LNode.Start();
      var LCan = new CanPort();
      LCan.LoadObj();
      try
      {
        Assert.Equal(1, LCan.OpenEx("127.0.0.1", LPortNo, 2));
        Assert.Equal(0u, LDevice.Registers.Get(2, 80));
        var LStream = LNode.AcceptTcpClient().GetStream();
        var LFrame = new byte[17];
        Assert.Equal(17, LStream.Read(LFrame, 0, 17));
        Assert.Equal(80, NTXConvData.ParseWord(ref LFrame, 4));
        Assert.Equal(1u, NTXConvData.ParseUINT(ref LFrame, 9));

        Assert.Equal(1, LCan.SendData(1, 0x123, 0, 0, new byte[] { 7 }, 1));
        var LSent = new byte[69];
        var LCount = 0;
        while (LCount < 69) LCount += LStream.Read(LSent, LCount, 69 - LCount);
        Assert.Equal(15, NTXConvData.ParseWord(ref LSent, 4));
        Assert.Equal(0x123u, NTXConvData.ParseUINT(ref LSent, 13));

        // A captured packet: header of 9 bytes, three words, id, IDE, RTR, count, data words.
        var LPacket = new byte[9 + 4 * 9 + 4];
        LPacket[0] = 140;
        NTXConvData.FillWord((ushort)LPacket.Length, ref LPacket, 1);
        NTXConvData.FillWord(0x52, ref LPacket, 4);
        NTXConvData.FillUINT(0x456, ref LPacket, 9 + 12);
        NTXConvData.FillUINT(2, ref LPacket, 9 + 24);
        NTXConvData.FillUINT(5, ref LPacket, 9 + 28);
        NTXConvData.FillUINT(6, ref LPacket, 9 + 32);
        LStream.Write(LPacket, 0, LPacket.Length);
        for (var i = 0; i < 100 && LCan.GetCapDataCount() == 0; i++) Thread.Sleep(20);
        Assert.Equal(1, LCan.ReceiveData(out uint _, out int LChn, out uint LID, out int _, out int _, out byte[] LData, out int LDataCount));
        Assert.Equal(1, LChn);
        Assert.Equal(0x456u, LID);
        Assert.Equal(new byte[] { 5, 6 }, LData);
      }
      finally
      {
        LCan.Close();
        LCan.FreeObj();
        LNode.Stop();
        LDevice.Stop();
      }
    }
  }
}
