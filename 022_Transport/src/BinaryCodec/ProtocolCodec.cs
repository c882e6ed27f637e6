/*
 * Builds and checks byte frames for a register-style request/reply exchange: a one-byte device id,
 * a function code, 16-bit fields high byte first, and a CRC-16 appended low byte first. The Write
 * helpers put values into a caller's buffer at an offset and return the next free offset, so the
 * frame builders chain them by reassigning index. The Read helpers take values back out at a given
 * offset. BuildRequest and BuildCommand assemble outgoing frames. ValidateResponse and
 * ValidateCommandReply check a reply's CRC and header, and TryParseValues decodes the four-byte
 * values that follow a response's byte count.
 */
using System;

namespace BinaryCodec
{
    internal class ProtocolCodec
    {
        /// <summary>
        /// Reverses the bytes in place only on little-endian hosts, so a BitConverter result ends
        /// up high byte first on any host. FromBigEndian does the same operation for the read
        /// direction.
        /// </summary>
        private static void ToBigEndian(ref byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
        }

        private static void FromBigEndian(ref byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
        }

        /// <summary>
        /// Returns the CRC of buffer[start..end) as a ushort whose two bytes are swapped relative
        /// to the CRC value. Example on a little-endian host: CRC 0x1234 comes from CalculateCrc16
        /// as [0x34, 0x12], is reversed to [0x12, 0x34] and is read back as 0x3412. WriteUInt16
        /// then emits 0x34, 0x12, so the CRC goes on the wire low byte first while other 16-bit
        /// fields go high byte first. ReadUInt16 on those received bytes also gives 0x3412, so the
        /// validators can compare the two values directly.
        /// </summary>
        private static ushort ComputeCrc(ref byte[] buffer, int start, int end)
        {
            var toBeCopiedBuffer = new byte[end - start];
            Array.Copy(buffer, start, toBeCopiedBuffer, 0, toBeCopiedBuffer.Length);
            var crc = CalculateCrc16(toBeCopiedBuffer);
            ToBigEndian(ref crc);
            return BitConverter.ToUInt16(crc, 0);
        }

        /// <summary>
        /// Computes a bitwise reflected CRC-16 that starts at 0xFFFF and XORs each byte into the
        /// low bits. For each of eight rounds it shifts right and XORs 0xA001 (40961) whenever the
        /// bit shifted out was 1. The result is returned as two bytes, low byte first.
        /// </summary>
        private static byte[] CalculateCrc16(byte[] data)
        {
            var crc = 65535;
            for (var i = 0; i < data.Length; i++)
            {
                crc = crc ^ data[i];
                for (var bit = 0; bit < 8; bit++)
                {
                    var lsb = crc & 1;
                    crc >>= 1;
                    crc = crc & 32767;
                    if (lsb == 1)
                    {
                        crc = crc ^ 40961;
                    }

                    crc = crc & 65535;
                }
            }

            var result = new byte[] { 0x00, (byte)((crc >> 8) & 0xFF) };

            result[0] = (byte)(crc & 0xFF);
            return result;
        }

        /// <summary>
        /// Writes four bytes and returns offset + 4, with the two 16-bit halves swapped and each
        /// half high byte first. Example: 0x11223344 becomes [0x11, 0x22, 0x33, 0x44] after
        /// ToBigEndian and is stored as 33 44 11 22. WriteUInt32 and WriteSingle use the same
        /// order, and the 32-bit Read helpers undo it.
        /// </summary>
        public static int
        WriteInt32(int value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToBigEndian(ref bytes);
            buffer[offset] = bytes[2];
            buffer[offset + 1] = bytes[3];
            buffer[offset + 2] = bytes[0];
            buffer[offset + 3] = bytes[1];

            return offset + bytes.Length;
        }

        public static int WriteUInt32(uint value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToBigEndian(ref bytes);
            buffer[offset] = bytes[2];
            buffer[offset + 1] = bytes[3];
            buffer[offset + 2] = bytes[0];
            buffer[offset + 3] = bytes[1];

            return offset + bytes.Length;
        }

        public static int WriteSingle(float value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToBigEndian(ref bytes);
            buffer[offset] = bytes[2];
            buffer[offset + 1] = bytes[3];
            buffer[offset + 2] = bytes[0];
            buffer[offset + 3] = bytes[1];
            return offset + bytes.Length;
        }

        /// <summary>
        /// Writes two bytes high byte first and returns offset + 2. It carries addresses and
        /// counts, and, through ComputeCrc's swapped value, the CRC.
        /// </summary>
        public static int WriteUInt16(ushort value, ref byte[] buffer, int offset)
        {
            var bytes = BitConverter.GetBytes(value);
            ToBigEndian(ref bytes);
            buffer[offset] = bytes[0];
            buffer[offset + 1] = bytes[1];
            return offset + bytes.Length;
        }

        /// <summary>
        /// Returns defaultValue only when buffer is null. If the two bytes at offset don't both
        /// fit, the method throws IndexOutOfRangeException instead of falling back to the default.
        /// </summary>
        public static ushort ReadUInt16(ref byte[] buffer, int offset, ushort defaultValue = 0)
        {
            var result = defaultValue;
            
            if (buffer == null)
            {
                return result;
            }
            
            var bytes = new byte[2];
            bytes[0] = buffer[offset];
            bytes[1] = buffer[offset + 1];
            FromBigEndian(ref bytes);
            result = BitConverter.ToUInt16(bytes, 0);

            return result;
        }

        public static uint ReadUInt32(ref byte[] buffer, int offset, uint defaultValue = 0)
        {
            var result = defaultValue;
            
            if (buffer == null)
            {
                return result;
            }
            
            // Reassembles the word-swapped layout: wire bytes 33 44 11 22 go to positions 2, 3, 0
            // and 1, giving [0x11, 0x22, 0x33, 0x44], which FromBigEndian turns back into
            // 0x11223344.
            var bytes = new byte[4];
            bytes[2] = buffer[offset];
            bytes[3] = buffer[offset + 1];
            bytes[0] = buffer[offset + 2];
            bytes[1] = buffer[offset + 3];
            FromBigEndian(ref bytes);
            result = BitConverter.ToUInt32(bytes, 0);

            return result;
        }

        public static int ReadInt32(ref byte[] buffer, int offset, int defaultValue = 0)
        {
            var result = defaultValue;
            
            if (buffer == null)
            {
                return result;
            }
            
            var bytes = new byte[4];
            bytes[2] = buffer[offset];
            bytes[3] = buffer[offset + 1];
            bytes[0] = buffer[offset + 2];
            bytes[1] = buffer[offset + 3];
            FromBigEndian(ref bytes);
            result = BitConverter.ToInt32(bytes, 0);

            return result;
        }

        public static float ReadSingle(ref byte[] buffer, int offset, float defaultValue = -99)
        {
            var result = defaultValue;
            
            if (buffer == null)
            {
                return result;
            }
            
            var bytes = new byte[4];
            bytes[2] = buffer[offset];
            bytes[3] = buffer[offset + 1];
            bytes[0] = buffer[offset + 2];
            bytes[1] = buffer[offset + 3];
            FromBigEndian(ref bytes);
            result = BitConverter.ToSingle(bytes, 0);

            return result;
        }

        /// <summary>
        /// Produces an eight-byte frame: deviceId and function 0x03 as single bytes (truncated to
        /// their low eight bits), then address, count * 2, and the CRC over the first six bytes.
        /// Example: count 3 writes 00 06 in the count field. The 100-byte scratch buffer is trimmed
        /// to the used length, so the return value equals request.Length.
        /// </summary>
        public static int BuildRequest(int deviceId, int address, int count, out byte[] request)
        {
            var length = 0;
            request = null;

            var buffer = new byte[100];
            var index = 0;
            buffer[index] = (byte)deviceId;
            index++;
            buffer[index] = (byte)0x03;
            index++;
            index = WriteUInt16((ushort)address, ref buffer, index);
            index = WriteUInt16((ushort)(count * 2), ref buffer, index);
            index = WriteUInt16(ComputeCrc(ref buffer, 0, index), ref buffer, index);

            length = index;
            request = new byte[length];
            Array.Copy(buffer, 0, request, 0, length);
            
            return length;
        }

        /// <summary>
        /// Returns -1 for a null or zero-length response and 1 when all checks pass. It returns -3
        /// when the CRC over all but the last two bytes doesn't match those two bytes, when the
        /// first byte isn't deviceId, or when the second byte isn't 0x03. The CRC is checked before
        /// any header byte is compared.
        /// </summary>
        public static int ValidateResponse(int deviceId, int address, ref byte[] response, int length)
        {
            var result = -1;
            
            if (response == null || length == 0)
            {
                return result;
            }
            
            ushort crc;
            var crcOffset = length - 2;
            
            crc = ReadUInt16(ref response, crcOffset);
            
            if (ComputeCrc(ref response, 0, length-2) != crc)
            {
                result = -3;
                return result;
            }

            if (response[0] != deviceId)
            {
                result = -3;
                return result;
            }

            if (response[1] != 3)
            {
                result = -3;
                return result;
            }

            result = 1;

            return result;
        }

        /// <summary>
        /// Wraps kind in a one-element array, so only the first value uses kind and any further
        /// values in the response are read as UInt32.
        /// </summary>
        public static bool TryParseSingle(ref byte[] response, ValueKind kind, out double[] values)
        {
            ValueKind[] varTypes =
                new ValueKind[1];

            varTypes[0] = kind;
            return TryParseValues(ref response, varTypes, out values);
        }

        /// <summary>
        /// response[2] is the byte count, and each value takes 4 bytes starting at offset 3. Values
        /// with no matching entry in kinds are read as UInt32. Int32 is read signed, so
        /// negative numbers keep their sign.
        /// </summary>
        public static bool TryParseValues(ref byte[] response, ValueKind[] kinds, out double[] values)
        {
            values = null;
            var result = false;
            
            if (response == null)
            {
                return result;
            }
            
            // A byte count that isn't a multiple of four drops the remainder: a count of 10 gives
            // two values, read from offsets 3 and 7.
            var count = (int)response[2]/4;
            values = new double[count];
            var offset = 3;
            
            for (var i = 0; i < values.Length; i++)
            {
                var kind = ValueKind.UInt32;
                
                if (i < kinds.Length)
                {
                    kind = kinds[i];
                }

                switch (kind)
                {
                    case ValueKind.Int32:
                        var intValue = ReadInt32(ref response, offset, 0);
                        offset = offset + 4;
                        values[i] = intValue;
                        break;
                    case ValueKind.UInt32:
                        var uintValue = ReadUInt32(ref response, offset, 0);
                        offset = offset + 4;
                        values[i] = uintValue;
                        break;
                    case ValueKind.Float:
                        var floatValue = ReadSingle(ref response, offset);
                        offset = offset + 4;
                        values[i] = floatValue;
                        break;
                }
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Frame layout: deviceId, function 0x10, address, registerCount = count * 2, a one-byte
        /// count of registerCount * 2 = count * 4, the first dataLength bytes of data, then the CRC
        /// over everything before it. Example: count 2 writes 00 04 and then 08 before the data.
        /// The byte-count field comes from count alone, while the copy loop uses dataLength.
        /// </summary>
        public static int BuildCommand(int deviceId, int address, int count, byte[] data, int dataLength,
                                     out byte[] command)
        {
            var length = 0;
            command = null;
            var buffer = new byte[100];
            var index = 0;
            buffer[index] = (byte)deviceId;
            index++;
            buffer[index] = 0x10;
            index++;
            index = WriteUInt16((ushort)address, ref buffer, index);
            var registerCount = count * 2;
            index = WriteUInt16((ushort)registerCount, ref buffer, index);
            // Convert.ToByte throws OverflowException once count * 4 exceeds 255, that is, for any
            // count above 63.
            buffer[index] = Convert.ToByte(registerCount*2);
            index++;
            
            // Seven header bytes plus two CRC bytes leave 91 bytes of the 100-byte buffer for
            // data. A larger dataLength throws IndexOutOfRangeException.
            for (var i = 0; i < dataLength; i++)
            {
                buffer[index] = data[i];
                index++;
            }

            index = WriteUInt16(ComputeCrc(ref buffer, 0, index), ref buffer, index);

            length = index;
            command = new byte[length];
            Array.Copy(buffer, 0, command, 0, command.Length);
            return length;
        }

        /// <summary>
        /// Returns -1 for a null reply and -2 when the function byte is 0x09, with errorCode set
        /// from the two bytes after it. It returns 1 when the CRC, device id, function 16 and
        /// echoed address all match, and -3 for every other mismatch. The checks run in the order
        /// CRC, device, function, address, so errorCode is read only from a frame whose CRC
        /// matched.
        /// </summary>
        public static int ValidateCommandReply(int deviceId, int address, byte[] reply, int length, out ushort errorCode)
        {
            var result = -1;
            errorCode = 0;
            
            if (reply == null)
            {
                return result;
            }
            
            ushort crc;
            var crcOffset = length - 2;
            
            if (crcOffset <= 0)
            {
                result = -3;
                return result;
            }

            crc = ReadUInt16(ref reply, crcOffset);
            
            if (ComputeCrc(ref reply, 0, length-2) != crc)
            {
                result = -3;
                return result;
            }

            var index = 0;
            
            if (reply[index] != deviceId)
            {
                result = -3;
                return result;
            }

            index++;
            var function = reply[index];
            index++;
            
            if (function == 0x09)
            {
                var errorIndex = index;
                errorCode = ReadUInt16(ref reply, errorIndex);

                result = -2;
                return result;
            }

            if (function != 16)
            {
                result = -3;
                return result;
            }

            // The echoed address sits right after the function byte, at index 2, and is compared
            // with the address argument.
            var replyAddress = ReadUInt16(ref reply, index);
            
            if (address != replyAddress)
            {
                result = -3;
                return result;
            }

            result = 1;

            return result;
        }
    }
}
