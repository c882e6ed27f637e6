/*
 * Builds and parses the binary frames the transports exchange, using little-endian field writers
 * and readers. A frame has a start byte, a 16-bit length at offset 1, a channel byte at 3 and a
 * 16-bit command at 4. It ends with a 16-bit additive checksum and the bytes 10 and 13, so the
 * checksum always sits at the stated length minus 4. The builders fill a 100-byte scratch buffer
 * and patch in the length, then the checksum, which is summed while its own field is still zero.
 * The validators undo this: they zero the checksum field in the caller's array, sum again and
 * compare, so a checked frame no longer holds its checksum.
 */
using System;

namespace Protocol
{
    internal class FrameCodec
    {
        /// <summary>
        /// Adds the bytes in the half-open range [start, end) and keeps the low 16 bits. For
        /// example, bytes 0xFF and 0x02 sum to 257 and give 0x0101. An empty range gives 0.
        /// </summary>
        public static ushort ComputeChecksum(ref byte[] buffer, int start, int end)
        {
            var sum = 0;
            for (var index = start; index < end; ++index)
            {
                sum += buffer[index];
            }

            return (ushort) sum;
        }

        /// <summary>
        /// Values go on the wire low byte first. BitConverter already gives that order on
        /// little-endian hosts, and big-endian hosts reverse the bytes; FromWireOrder does the same
        /// step for reading.
        /// </summary>
        private static void ToWireOrder(ref byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                return;
            }

            Array.Reverse(bytes);
        }

        private static void FromWireOrder(ref byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                return;
            }

            Array.Reverse(bytes);
        }

        public static int WriteByte(byte value, ref byte[] buffer, int offset)
        {
            buffer[offset] = value;
            return offset + 1;
        }

        /// <summary>
        /// Each writer stores the value at offset and returns the offset just past it, so calls
        /// chain as offset = WriteX(...). For example, WriteUInt16(0x1234, ref buf, 4) puts 0x34 at
        /// 4 and 0x12 at 5 and returns 6. The buffer must have room, or the copy throws.
        /// </summary>
        public static int WriteUInt16(ushort value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToWireOrder(ref bytes);
            bytes.CopyTo(buffer, offset);
            return offset + bytes.Length;
        }

        public static int WriteFloat(float value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToWireOrder(ref bytes);
            bytes.CopyTo(buffer, offset);
            return offset + bytes.Length;
        }

        public static int WriteInt32(int value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToWireOrder(ref bytes);
            bytes.CopyTo(buffer, offset);
            return offset + bytes.Length;
        }

        public static int WriteUInt32(uint value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToWireOrder(ref bytes);
            bytes.CopyTo(buffer, offset);
            return offset + bytes.Length;
        }

        /// <summary>
        /// Readers fall back to defaultValue only when the buffer is null, and the float and Int32
        /// readers default to -99. An offset too near the end throws instead.
        /// </summary>
        public static byte ReadByte(ref byte[] buffer, int offset, byte defaultValue = 0)
        {
            var value = defaultValue;
            if (buffer == null)
            {
                return value;
            }

            value = buffer[offset];
            return value;
        }

        public static ushort ReadUInt16(ref byte[] buffer, int offset, ushort defaultValue = 0)
        {
            var value = defaultValue;
            if (buffer == null)
            {
                return value;
            }

            var bytes = new byte[2];
            Array.Copy(buffer, offset, bytes, 0, bytes.Length);
            FromWireOrder(ref bytes);
            value = BitConverter.ToUInt16(bytes, 0);
            return value;
        }

        public static float ReadFloat(ref byte[] buffer, int offset, float defaultValue = -99f)
        {
            var value = defaultValue;
            if (buffer == null)
            {
                return value;
            }

            var bytes = new byte[4];
            Array.Copy(buffer, offset, bytes, 0, bytes.Length);
            FromWireOrder(ref bytes);
            value = BitConverter.ToSingle(bytes, 0);
            return value;
        }

        public static int ReadInt32(ref byte[] buffer, int offset, int defaultValue = -99)
        {
            var value = defaultValue;
            if (buffer == null)
            {
                return value;
            }

            var bytes = new byte[4];
            Array.Copy(buffer, offset, bytes, 0, bytes.Length);
            FromWireOrder(ref bytes);
            value = BitConverter.ToInt32(bytes, 0);
            return value;
        }

        public static uint ReadUInt32(ref byte[] buffer, int offset, uint defaultValue = 0)
        {
            var value = defaultValue;
            if (buffer == null)
            {
                return value;
            }

            var bytes = new byte[4];
            Array.Copy(buffer, offset, bytes, 0, bytes.Length);
            FromWireOrder(ref bytes);
            value = BitConverter.ToUInt32(bytes, 0);
            return value;
        }

        /// <summary>
        /// Copies the payload that lies between the 9-byte header (start, length, channel, command,
        /// argument, one more byte) and the 4-byte trailer. For example, a stated length of 15
        /// yields the 2 bytes at offsets 9 and 10. It returns 0 with an empty array when the frame
        /// has fewer than 9 bytes, or when the stated length is too short for the header or longer
        /// than the array.
        /// </summary>
        public static int ExtractPayload(ref byte[] frame, int length, out byte[] payload, out int command)
        {
            payload = null;
            command = 0;
            var offset = 1;
            if (frame == null || frame.Length < 9)
            {
                payload = new byte[0];
                return 0;
            }

            var frameLength = ReadUInt16(ref frame, offset);
            offset += 2;
            // Skips the channel byte. The command is read next and stays set even if the length
            // check below rejects the frame.
            ++offset;
            command = ReadUInt16(ref frame, offset);
            offset += 2;
            // Skips the 16-bit argument and the byte at offset 8, leaving offset at 9.
            offset += 2;
            ++offset;
            if (frameLength - 4 < offset || frameLength > frame.Length)
            {
                payload = new byte[0];
                return 0;
            }

            var payloadLength = frameLength - 4 - offset;
            payload = new byte[payloadLength];
            var target = 0;
            for (var index = offset; index < frameLength - 4; ++index)
            {
                payload[target] = frame[index];
                ++target;
            }

            return payloadLength;
        }

        /// <summary>
        /// Builds a 12-byte frame with no payload. channel is cut to its low byte, and command and
        /// argument to their low 16 bits.
        /// </summary>
        public static int BuildFrame(int channel, int command, int argument, out byte[] frame)
        {
            frame = null;
            var buffer = new byte[100];
            var offset = 0;
            buffer[offset] = 26;
            ++offset;
            var lengthOffset = offset;
            buffer[offset] = 0;
            buffer[offset + 1] = 0;
            offset += 2;
            buffer[offset] = (byte) channel;
            ++offset;
            offset = WriteUInt16((ushort) command, ref buffer, offset);
            offset = WriteUInt16((ushort) argument, ref buffer, offset);
            var checksumOffset = offset;
            buffer[offset] = 0;
            ++offset;
            buffer[offset] = 0;
            ++offset;
            buffer[offset] = 10;
            ++offset;
            buffer[offset] = 13;
            ++offset;
            var frameLength = offset;
            // The length goes in before the checksum is computed because the checksum covers it.
            // The checksum field is still zero while the bytes are summed.
            WriteUInt16((ushort) frameLength, ref buffer, lengthOffset);
            WriteUInt16(ComputeChecksum(ref buffer, 0, frameLength), ref buffer, checksumOffset);
            frame = new byte[frameLength];
            Array.Copy(buffer, 0, frame, 0, frameLength);
            return frameLength;
        }

        /// <summary>
        /// Returns -1 for a null or zero-length input, -3 for any mismatch in start byte, channel,
        /// command, stated length or checksum, and 1 when everything matches.
        /// </summary>
        public static int ValidateFrame(int channel, int command, ref byte[] frame, int length)
        {
            var result = -1;
            if (frame == null || length == 0)
            {
                return result;
            }

            // Six bytes are the minimum needed to read the command at offsets 4 and 5.
            if (frame.Length < 6)
            {
                result = -3;
                return result;
            }

            if (frame[0] != 138)
            {
                result = -3;
                return result;
            }

            if (frame[3] != channel)
            {
                result = -3;
                return result;
            }

            if (ReadUInt16(ref frame, 4) != command)
            {
                result = -3;
                return result;
            }

            var frameLength = ReadUInt16(ref frame, 1);
            // A stated length below 4 would put the checksum offset before the array start, and a
            // length larger than the array would read past its end.
            if (frameLength < 4 || frameLength > frame.Length)
            {
                result = -3;
                return result;
            }

            var checksumOffset = frameLength - 4;
            var checksum = ReadUInt16(ref frame, checksumOffset);
            // The checksum was computed with its field at zero, so the field is cleared before
            // summing again. This changes the caller's array and is not undone.
            frame[checksumOffset] = 0;
            frame[checksumOffset + 1] = 0;
            if (ComputeChecksum(ref frame, 0, frameLength) != checksum)
            {
                result = -3;
                return result;
            }

            result = 1;
            return result;
        }

        /// <summary>
        /// Data frames carry a 16-bit item count at offset 6, followed by 4-byte items from offset
        /// 9.
        /// </summary>
        private static int CountOffset()
        {
            return 6;
        }

        private static int ValuesOffset()
        {
            return 9;
        }

        /// <summary>
        /// Converts the items to doubles: the index kinds are read as unsigned 32-bit integers and
        /// the real kind as a float. It returns false when the frame is shorter than 9 bytes or too
        /// short for its count. For example, a count of 3 needs at least 9 + 12 = 21 bytes.
        /// </summary>
        public static bool ParseValues(ref byte[] frame, ValueKind kind, out double[] values)
        {
            values = null;
            var countOffset = CountOffset();
            var offset = ValuesOffset();
            if (frame != null && frame.Length < offset)
            {
                return false;
            }

            // A null frame skips both checks and reads a count of 0, so the result is an empty
            // array and true.
            var count = ReadUInt16(ref frame, countOffset);
            if (frame != null && offset + count * 4 > frame.Length)
            {
                return false;
            }

            values = new double[count];
            for (var index = 0; index < values.Length; ++index)
            {
                switch (kind)
                {
                    case ValueKind.FD_INDEX_TYPE:
                    case ValueKind.FD5PT_INDEX_TYPE:
                        values[index] = ReadUInt32(ref frame, offset);
                        offset += 4;
                        continue;
                    case ValueKind.FD_REAL_TYPE:
                        var realValue = ReadFloat(ref frame, offset);
                        offset += 4;
                        values[index] = realValue;
                        continue;
                    // Any other kind leaves the value at 0 and does not move offset.
                    default:
                        continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same layout and checks as ParseValues, but copies the count × 4 item bytes as
        /// they are, in wire order.
        /// </summary>
        public static bool ExtractRawData(ref byte[] frame, out byte[] data)
        {
            data = null;
            var countOffset = CountOffset();
            var sourceIndex = ValuesOffset();
            if (frame != null && frame.Length < sourceIndex)
            {
                return false;
            }

            var count = ReadUInt16(ref frame, countOffset);
            if (frame != null && sourceIndex + count * 4 > frame.Length)
            {
                return false;
            }

            data = new byte[count * 4];
            Array.Copy(frame, sourceIndex, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// Works like BuildFrame, with the data placed after a zero byte at offset 8, giving 13 +
        /// dataLength bytes. Because the scratch buffer holds 100 bytes, a dataLength above 87
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static int BuildDataFrame(int channel, int command, int argument, byte[] data, int dataLength,
            out byte[] frame)
        {
            var buffer = new byte[100];
            frame = null;
            var offset = 0;
            buffer[offset] = 27;
            ++offset;
            var lengthOffset = offset;
            buffer[offset] = 0;
            buffer[offset + 1] = 0;
            offset += 2;
            buffer[offset] = (byte) channel;
            ++offset;
            offset = WriteUInt16((ushort) command, ref buffer, offset);
            offset = WriteUInt16((ushort) argument, ref buffer, offset);
            // Offset 8 is the byte that ExtractPayload skips and ParseExtendedFrame reads as
            // flags. The 0 written here reads there as no data.
            buffer[offset] = 0;
            ++offset;
            for (var index = 0; index < dataLength; ++index)
            {
                buffer[offset] = data[index];
                ++offset;
            }

            var checksumOffset = offset;
            buffer[offset] = 0;
            ++offset;
            buffer[offset] = 0;
            ++offset;
            buffer[offset] = 10;
            ++offset;
            buffer[offset] = 13;
            ++offset;
            var frameLength = offset;
            WriteUInt16((ushort) frameLength, ref buffer, lengthOffset);
            WriteUInt16(ComputeChecksum(ref buffer, 0, frameLength), ref buffer, checksumOffset);
            frame = new byte[frameLength];
            Array.Copy(buffer, 0, frame, 0, frameLength);
            return frameLength;
        }

        /// <summary>
        /// Runs the same start, channel, command, length and checksum checks as ValidateFrame, with
        /// a 9-byte minimum, and then decodes the flags byte at offset 8. It returns -1 for null,
        /// -3 for a failed check, 1 with a null message when the flags carry no data, and -4 with a
        /// filled message otherwise. frame is not passed by ref, but its checksum field in the
        /// caller's array is still zeroed.
        /// </summary>
        public static int ParseExtendedFrame(int channel, int command, byte[] frame, int length,
            out FrameBuffer message)
        {
            var result = -1;
            message = null;
            if (frame == null)
            {
                return result;
            }

            if (frame.Length < 9)
            {
                result = -3;
                return result;
            }

            if (frame[0] != 139)
            {
                result = -3;
                return result;
            }

            if (frame[3] != channel)
            {
                result = -3;
                return result;
            }

            if (ReadUInt16(ref frame, 4) != command)
            {
                result = -3;
                return result;
            }

            var frameLength = ReadUInt16(ref frame, 1);
            if (frameLength < 4 || frameLength > frame.Length)
            {
                result = -3;
                return result;
            }

            var checksumOffset = frameLength - 4;
            var checksum = ReadUInt16(ref frame, checksumOffset);
            frame[checksumOffset] = 0;
            frame[checksumOffset + 1] = 0;
            if (ComputeChecksum(ref frame, 0, frameLength) != checksum)
            {
                result = -3;
                return result;
            }

            var index = 8;
            var flags = frame[index];
            ++index;
            // The low 7 bits give the data length and the top bit gives the remote-request flag.
            // For example, flags 0x88 give length 8 with the flag set.
            var dataLength = (byte) (flags & 127);
            var remoteFlag = (byte) ((flags & 128) >> 7);
            if (dataLength != 0)
            {
                message = new FrameBuffer();
                // With index at 9, WordA is copied from offset 13 and WordB from offset 17, so
                // these bounds cover the end of each copy.
                if (index + 4 + message.WordA.Length > frame.Length ||
                    index + 8 + message.WordB.Length > frame.Length)
                {
                    message = null;
                    result = -3;
                    return result;
                }

                message.Channel = channel;
                message.RemoteRequest = remoteFlag == 1;
                message.ExtendedId = ReadUInt16(ref frame, index);
                index += 2;
                index += 2;
                Array.Copy(frame, index, message.WordA, 0, message.WordA.Length);
                index += 4;
                Array.Copy(frame, index, message.WordB, 0, message.WordB.Length);
                index += 4;
                result = -4;
            }
            else
            {
                result = 1;
            }

            return result;
        }
    }
}
