/*
 * Gives the rest of the program one static entry point for writing and reading 16-bit and 32-bit
 * integers and single-precision floats in byte buffers, through two parallel sets of methods. The
 * unprefixed methods pass each call to Protocol.FrameCodec, and the RTU-prefixed ones pass the
 * same kind of call to BinaryCodec.ProtocolCodec, so callers choose the codec by choosing the
 * method set. No state is kept here. Each call hands its value, buffer, start position and any
 * default straight through and returns the codec's result unchanged.
 */
using Raize.CodeSiteLogging;

namespace NSDK2020
{
    public  static class NTXConvData
    {
        /// <summary>
        /// Each Fill method returns whatever int the frame codec reports. The buffer is passed by
        /// ref, so the codec may replace the array and the caller then sees the new reference.
        /// </summary>
        public static int FillWord(ushort AValue, ref byte[] ABuffer, int AStartPos)
        {
            return Protocol.FrameCodec.WriteUInt16(AValue, ref ABuffer, AStartPos);
        }

        /// <summary>
        /// ADefaultValue goes to the codec untouched. Its default is 0 here and for ParseUINT, but
        /// -99 for the float and signed integer readers.
        /// </summary>
        public static ushort ParseWord(ref byte[] ABuffer, int AStartPos, ushort ADefaultValue = 0)
        {
            return Protocol.FrameCodec.ReadUInt16(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int FillFloat(float AValue, ref byte[] ABuffer, int AStartPos)
        {
            return Protocol.FrameCodec.WriteFloat(AValue, ref ABuffer, AStartPos);
        }

        public static float ParseFloat(ref byte[] ABuffer, int AStartPos, float ADefaultValue = -(99))
        {
            return Protocol.FrameCodec.ReadFloat(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int FillInt(int AValue, ref byte[] ABuffer, int AStartPos)
        {
            return Protocol.FrameCodec.WriteInt32(AValue, ref ABuffer, AStartPos);
        }

        public static int ParseInt(ref byte[] ABuffer, int AStartPos, int ADefaultValue = -(99))
        {
            return Protocol.FrameCodec.ReadInt32(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int FillUINT(uint AValue, ref byte[] ABuffer, int AStartPos)
        {
            return Protocol.FrameCodec.WriteUInt32(AValue, ref ABuffer, AStartPos);
        }

        public static uint ParseUINT(ref byte[] ABuffer, int AStartPos, uint ADefaultValue = 0)
        {
            return Protocol.FrameCodec.ReadUInt32(ref ABuffer, AStartPos, ADefaultValue);
        }

        /// <summary>
        /// From here on the same operations go to BinaryCodec.ProtocolCodec. Float handling maps to
        /// its WriteSingle and ReadSingle rather than WriteFloat and ReadFloat.
        /// </summary>
        public static int RTUFillWord(ushort AValue, ref byte[] ABuffer, int AStartPos)
        {
            return BinaryCodec.ProtocolCodec.WriteUInt16(AValue, ref ABuffer, AStartPos);
        }

        public static ushort RTUParseWord(ref byte[] ABuffer, int AStartPos, ushort ADefaultValue = 0)
        {
            return BinaryCodec.ProtocolCodec.ReadUInt16(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int RTUFillFloat(float AValue, ref byte[] ABuffer, int AStartPos)
        {
            return BinaryCodec.ProtocolCodec.WriteSingle(AValue, ref ABuffer, AStartPos);
        }

        public static float RTUParseFloat(ref byte[] ABuffer, int AStartPos, float ADefaultValue = -(99))
        {
            return BinaryCodec.ProtocolCodec.ReadSingle(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int RTUFillInt(int AValue, ref byte[] ABuffer, int AStartPos)
        {
            return BinaryCodec.ProtocolCodec.WriteInt32(AValue, ref ABuffer, AStartPos);
        }

        public static int RTUParseInt(ref byte[] ABuffer, int AStartPos, int ADefaultValue = -(99))
        {
            return BinaryCodec.ProtocolCodec.ReadInt32(ref ABuffer, AStartPos, ADefaultValue);
        }

        public static int RTUFillUINT(uint AValue, ref byte[] ABuffer, int AStartPos)
        {
            return BinaryCodec.ProtocolCodec.WriteUInt32(AValue, ref ABuffer, AStartPos);
        }

        /// <summary>
        /// Unsigned reads default to 0 in this set as well, matching ParseUINT.
        /// </summary>
        public static uint RTUParseUINT(ref byte[] ABuffer, int AStartPos, uint ADefaultValue = 0)
        {
            return BinaryCodec.ProtocolCodec.ReadUInt32(ref ABuffer, AStartPos, ADefaultValue);
        }
    }
}
