/*
 * Wraps one TCP client and the PacketReceiveWorker that reads from it. Connect opens the socket,
 * empties ReceivedPackets and starts the worker, which calls Receive in a loop and fills the
 * queue; the window in WindowHandle then takes packets out with DequeuePacket. The Send* methods
 * build frames through FrameCodec, tag each with ClientId, and write it with Send. Send and
 * Receive keep copies of the last bytes moved, which FormatLastSent and FormatLastReceived turn
 * into text.
 */
using System.Net.Sockets;
using System;
using System.Text;
using PacketModels;
using PacketProcessing;
using PacketQueues;
using Protocol;

namespace TcpNetwork
{
    internal class TcpConnection
    {
        private TcpClient tcpClient;
        public PacketQueue ReceivedPackets;
        private PacketReceiveWorker receiveWorker;
        protected byte[] LastSent;
        protected byte[] LastReceived;
        private int clientId, mode;
        private nint windowHandle;

        public TcpConnection()
        {
            Mode = 0;
            ReceivedPackets = new PacketQueue();
        }

        /// <summary>
        /// Calls Disconnect first, so the worker is stopped before the queue is flushed.
        /// </summary>
        public void Reset()
        {
            Disconnect();
            ReceivedPackets.Flush();
            ReleaseClient();
        }

        private void ReleaseClient()
        {
            tcpClient = null;
        }

        private void ClearReceivedPackets()
        {
            ReceivedPackets.Lock();
            
            try
            {
                ReceivedPackets.ClearAll();
            }
            finally
            {
                ReceivedPackets.Unlock();
            }
        }

        /// <summary>
        /// Returns null when the queue is empty. The emptiness check runs before the lock is taken.
        /// </summary>
        public ReceivedPacket DequeuePacket()
        {
            ReceivedPacket packet = null;
            
            if (ReceivedPackets.Count == 0)
            {
                return packet;
            } 

            ReceivedPackets.Lock();
            
            try
            {
                packet = ReceivedPackets.Dequeue();
            }
            finally
            {
                ReceivedPackets.Unlock();
            }

            return packet;
        }

        /// <summary>
        /// Returns 1 when already connected or on success, 0 for an empty host, -1 when the client
        /// reports not connected after Connect, and -99 when any step throws. The 1000 ms
        /// ReceiveTimeout limits how long each blocking read in Receive waits.
        /// </summary>
        public int Connect(string host, int port)
        {
            var result = 0;

            if (IsConnected)
            {
                result = 1;
                return result;
            }

            if (String.IsNullOrEmpty(host))
            {
                return result;
            }

            ReleaseClient();
            
            try
            {
                var client = new TcpClient();
                client.ReceiveTimeout = 1000;
                client.Connect(host, port);

                if (!client.Connected)
                {
                    result = -1;
                    return result;
                }

                ClearReceivedPackets();
                
                // A worker is created only when none exists. A reconnect after Disconnect
                // therefore starts a fresh worker, while a Connect made with the old worker still
                // set reuses it. The worker starts before tcpClient is assigned, so its first
                // Receive calls see IsConnected as false and return 0 until the assignment below.
                if (receiveWorker == null)
                {
                    receiveWorker = new PacketReceiveWorker();
                    receiveWorker.Connection = this;
                    receiveWorker.Start();
                }

                tcpClient = client;
                result = 1;
            }
            catch
            {
                result = -99;
            }

            return result;
        }

        /// <summary>
        /// Stops the worker before closing the client, and returns 1 even when nothing was open.
        /// </summary>
        public int Disconnect()
        {
            if (receiveWorker != null)
            {
                receiveWorker.Stop();
            }

            receiveWorker = null;

            if (tcpClient != null)
            {
                tcpClient.Close();
            }

            ReleaseClient();
            return 1;
        }

        /// <summary>
        /// Returns false for a non-positive count, when not connected, or when the write throws.
        /// LastSent is cleared first, so after a failed send it stays null.
        /// </summary>
        public bool Send(byte[] buffer, int count)
        {
            var result = false;
            LastSent = null;

            if (count <= 0)
            {
                return result;
            }

            if (!IsConnected)
            {
                return result;
            }

            var sent = 0;
            
            try
            {
                tcpClient.GetStream().Write(buffer, 0, count);
                sent = count;
                
                if (sent > 0)
                {
                    LastSent = new byte[count];
                    Array.Copy(buffer, LastSent, count);
                }
            }
            catch {}

            return sent > 0;
        }

        /// <summary>
        /// Reads at most 256 bytes per call. It returns 0 when not connected, when Read throws
        /// (including when the 1000 ms timeout set in Connect runs out), or when the peer has
        /// closed the stream. LastReceived stays null when an exception occurs.
        /// </summary>
        public int Receive(out byte[] buffer)
        {
            var received = 0;
            buffer = null;
            LastReceived = null;

            if (!IsConnected)
            {
                return received;
            }

            try
            {
                var stream = tcpClient.GetStream();
                
                var readBuffer = new byte[256];
                var read = stream.Read(readBuffer, 0, readBuffer.Length);
                buffer = new byte[read];
                Array.Copy(readBuffer, 0, buffer, 0, read);

                received = buffer.Length;
                LastReceived = new byte[received];
                Array.Copy(buffer, LastReceived, received);
            }
            catch {}

            return received;
        }

        /// <summary>
        /// Puts a space before each byte and formats it with the given format string, so the result
        /// starts with a space. With nothing sent, the method returns an empty string.
        /// </summary>
        public String FormatLastSent()
        {
            var text = "";
            
            if (LastSent != null)
            {
                var builder = new StringBuilder();
                
                for (var i = 0; i < LastSent.Length; i++)
                {
                    builder.Append(' ');
                    builder.Append(LastSent[i].ToString("د஡ருஸஸ஥ி௫"));
                }

                text = builder.ToString();
            }

            return text;
        }

        public String FormatLastReceived()
        {
            var text = "";
            
            if (LastReceived != null)
            {
                var builder = new StringBuilder();
                
                for (var i = 0; i < LastReceived.Length; i++)
                {
                    builder.Append(' ');
                    builder.Append(LastReceived[i].ToString("஦எனஸஸ஥ீ௠"));
                }

                text = builder.ToString();
            }

            return text;
        }

        /// <summary>
        /// Returns 1 when the frame built for command, with 0x01 as FrameCodec's third argument,
        /// was written, and 0 otherwise.
        /// </summary>
        public int SendCommand(int command)
        {
            var result = 0;
            byte[] frame;
            var length =
                FrameCodec.
                BuildFrame(ClientId, command, 0x01, out frame);
            
            if (Send(frame, length))
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Packs value into four bytes with FrameCodec.WriteUInt32 and sends them as the frame's
        /// data.
        /// </summary>
        public int SendCommandWithValue(int command, uint value)
        {
            var result = 0;
            var bytes = new byte[0x04];
            
            FrameCodec.
            WriteUInt32(value, ref bytes, 0);
            
            byte[] frame;
            var length =
                FrameCodec.
                BuildDataFrame(ClientId, command,
               0x01,
               bytes, bytes.Length, out frame);

            if (Send(frame, length))
            {
                result = 1;
            }

            return result;
        }

        public int SendBuffer(int command, int subCommand, byte[] data, int dataLength)
        {
            var result = 0;
            byte[] frame;
            var length =
                FrameCodec.
                BuildDataFrame(ClientId, command, subCommand,
                data, dataLength, out frame);

            if (Send(frame, length))
            {
                result = 1;
            }

            return result;
        }

        public int ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public nint WindowHandle
        {
            get { return windowHandle; }
            set { windowHandle = value; }
        }

        /// <summary>
        /// Any exception while reading the state counts as not connected. TcpClient.Connected
        /// reflects the last socket operation, so a peer that closed quietly can still read as
        /// connected until a read or write fails.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                var connected = false;
                
                try
                {
                    connected = tcpClient != null && tcpClient.Connected;
                }
                catch {}

                return connected;
            }
        }
    }
}
