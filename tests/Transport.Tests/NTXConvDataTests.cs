using NSDK2020;
using Xunit;

namespace Transport.Tests
{
  public class NTXConvDataTests
  {
    /// <summary>
    /// The framed protocol puts values low byte first; the RTU form puts big-endian words, the
    /// low word first.
    /// </summary>
    [Fact]
    public void FramedAndRtuByteOrders()
    {
      var LBuffer = new byte[4];
      Assert.Equal(4, NTXConvData.FillUINT(0x11223344u, ref LBuffer, 0));
      Assert.Equal(new byte[] { 0x44, 0x33, 0x22, 0x11 }, LBuffer);
      Assert.Equal(0x11223344u, NTXConvData.ParseUINT(ref LBuffer, 0));
      NTXConvData.RTUFillUINT(0x11223344u, ref LBuffer, 0);
      Assert.Equal(new byte[] { 0x33, 0x44, 0x11, 0x22 }, LBuffer);
      Assert.Equal(0x11223344u, NTXConvData.RTUParseUINT(ref LBuffer, 0));
      NTXConvData.RTUFillFloat(-1.5f, ref LBuffer, 0);
      Assert.Equal(-1.5f, NTXConvData.RTUParseFloat(ref LBuffer, 0));
    }
  }
}
