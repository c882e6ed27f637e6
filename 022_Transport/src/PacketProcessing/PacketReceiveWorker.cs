/*
 * Turns the TCP byte stream into queued packets on a background worker. DoWork loops until
 * IsStopped, taking each read from Connection.Receive and prepending any partial frame held in
 * pendingBytes from the previous read. It then cuts the result into frames whose total length is
 * the 16-bit field at bytes 1–2. ProcessFrame turns each frame that starts with byte 140 into a
 * ReceivedPacket, enqueues it under the queue's lock, and posts a message to the connection's
 * window, whose handler takes packets out with DequeuePacket.
 */
using System;
using Interop;
using PacketModels;
using Protocol;
using TcpNetwork;
using Workers;

namespace PacketProcessing
{
    internal class PacketReceiveWorker: PeriodicWorker
    {
        public TcpConnection Connection;
        private byte[] receiveBuffer;
        private int receivedLength;
        private byte[] pendingBytes = new byte[0];

        /// <summary>
        /// Returns the frame length and moves offset past the frame. It returns 0 and leaves offset
        /// unchanged when fewer than three bytes remain, when the size field is 0, or when the
        /// frame runs past length. Example: with length 10, offset 0 and a size field of 6, it
        /// copies bytes 0–5 and moves offset to 6.
        /// </summary>
        private int ExtractFrame(ref byte[] buffer, int length, ref int offset, out byte[] frame)
        {
            var frameLength = 0;
            frame = null;

            if (length <= 0 || buffer == null || length > buffer.Length)
            {
                return frameLength;
            }

            if (offset < 0 || offset + 3 > length)
            {
                return frameLength;
            }

            try
            {
                int size =
                    FrameCodec.
                    ReadUInt16(ref buffer, offset + 1, 0);

                // A frame cut off at the end of a read is not extracted here. DoWork keeps the
                // remaining bytes for the next read.
                if (size <= 0 || size > length - offset)
                {
                    return frameLength;
                }

                frame = new byte[size];
                Array.Copy(buffer, offset, frame, 0, size);

                offset = offset + size;
                frameLength = size;
            }
            catch
            {
                /* ignored */
            }

            return frameLength;
        }
        
        private void ProcessFrame(ref byte[] frame, int length)
        {
            if (length <= 0)
            {
                return;
            }

            // Frames with any other first byte are dropped without being queued.
            if (frame[0] != 140)
            {
                return;
            }

            try
            {
                byte[] payload;
                int packetType;
                var payloadLength = FrameCodec.
                        ExtractPayload(ref frame, length, out payload, out packetType);
                var id = FrameCodec.ReadUInt32(ref frame, 0, 0);
                var kind = 0;

                // Packet types 0x51 and 0x52 map to kinds 0 and 1; any other type keeps kind 0.
                switch (packetType)
                {
                    case 0x51:
                        kind = 0;
                        break;
                    case 0x52:
                        kind = 1;
                        break;
                }

                var packet = new ReceivedPacket();
                packet.Id = id;
                packet.Kind = kind;
                packet.AllocatePayload(payloadLength);
                Array.Copy(payload, 0, packet.Payload, 0, payloadLength);
                // DequeuePacket takes the same lock to remove packets, so enqueueing and
                // dequeueing don't overlap.
                Connection.ReceivedPackets.Lock();
                
                try
                {
                    Connection.ReceivedPackets.Enqueue(packet);
                }
                finally
                {
                    Connection.ReceivedPackets.Unlock();
                }

                // Posts CWM_OnReadData with the kind as wParam. The window then calls
                // DequeuePacket.
                if (Connection.WindowHandle != IntPtr.Zero)
                {
                    IniFile.PostMessage(Connection.WindowHandle,
                                                  Device.Can.CanPort.CWM_OnReadData,
                                                  packet.Kind,
                                                  0);
                }
            }
            catch
            {
                /* ignored */
            }
        }

        protected override void DoWork()
        {
            for (; !IsStopped;)
            {
                receivedLength =
                    Connection.Receive(out receiveBuffer);

                // Receive returns 0 on a timeout or error, and that empty read throws away any
                // held partial frame. A frame split across a gap longer than the receive timeout
                // is therefore lost.
                if (receivedLength <= 0)
                {
                    pendingBytes = new byte[0];
                }
                else if (pendingBytes.Length > 0)
                {
                    var combined = new byte[pendingBytes.Length + receivedLength];
                    Array.Copy(pendingBytes, 0, combined, 0, pendingBytes.Length);
                    Array.Copy(receiveBuffer, 0, combined, pendingBytes.Length, receivedLength);
                    receiveBuffer = combined;
                    receivedLength = combined.Length;
                    pendingBytes = new byte[0];
                }
                
                var offset = 0;
                
                while (offset < receivedLength)
                {
                    byte[] frame;
                    var frameLength = ExtractFrame(ref receiveBuffer,
                        receivedLength,
                        ref offset,
                        out frame);
                    
                    if (frameLength > 0)
                    {
                        ProcessFrame(ref frame, frameLength);
                    }
                    else
                    {
                        // A tail is kept for the next read only when it is too short to hold the
                        // size field or when its size field says more bytes are coming. A tail
                        // whose size field is 0 is discarded.
                        var remaining = receivedLength - offset;
                        if (remaining < 3 ||
                            FrameCodec.ReadUInt16(ref receiveBuffer, offset + 1, 0) > remaining)
                        {
                            pendingBytes = new byte[remaining];
                            Array.Copy(receiveBuffer, offset, pendingBytes, 0, remaining);
                        }
                        break;
                    }
                }
            }
        }
    }
}
