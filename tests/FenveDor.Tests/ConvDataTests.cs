/*
 * Checks TConvData's low-byte-first fill and parse helpers, and its 16-bit checksum, on small
 * buffers.
 */
namespace FenveDor.Tests;

using Xunit;

/// <summary>
/// The byte codec (TConvData): values laid out low byte first and the 16-bit byte sum.
/// </summary>
public class ConvDataTests {
  [Fact]
  public void FillThenParse_RoundTripsLowByteFirst() {
    byte[] buf = new byte[16];
    // Each Fill returns the next free position: from 1, a word (2 bytes) gives 3, an int (4) gives
    // 7, a UINT (4) gives 11 and a float (4) gives 15.
    int pos = TConvData.FillWord(0x1234, ref buf, 1);
    pos = TConvData.FillInt(-5, ref buf, pos);
    pos = TConvData.FillUINT(0xA1B2C3D4, ref buf, pos);
    pos = TConvData.FillFloat(3.5f, ref buf, pos);

    Assert.Equal(15, pos);
    Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { buf[1], buf[2] });
    Assert.Equal(0x1234, TConvData.ParseWord(ref buf, 1));
    Assert.Equal(-5, TConvData.ParseInt(ref buf, 3));
    Assert.Equal(0xA1B2C3D4, TConvData.ParseUINT(ref buf, 7));
    Assert.Equal(3.5f, TConvData.ParseFloat(ref buf, 11));
    byte[] none = null;
    // A null buffer gives -99, not an exception.
    Assert.Equal(-99, TConvData.ParseInt(ref none, 0));
  }

  [Fact]
  public void CalCheckSum16_SumsUpToExclusiveEndAndKeepsLow16Bits() {
    byte[] buf = { 0x10, 0x20, 0x30, 0xFF };
    // The end index is exclusive: bytes 1 and 2 give 0x20 + 0x30 = 0x50.
    Assert.Equal(0x50, TConvData.CalCheckSum16(ref buf, 1, 3));

    byte[] big = new byte[0x200];
    for (int i = 0; i < big.Length; i++) big[i] = 0xFF;
    // 512 bytes of 0xFF sum to 0x1FE00, and keeping the low 16 bits leaves 0xFE00.
    Assert.Equal(0xFE00, TConvData.CalCheckSum16(ref big, 0, big.Length));
  }
}
