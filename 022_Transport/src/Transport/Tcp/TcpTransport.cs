/*
 * Carries the endpoint transport's exchanges over a TCP connection to the configured host and
 * port. Each Read sends the request with one stream write and takes the reply from one stream read
 * of up to 1024 bytes. Errors, including receive timeouts, go to lastError and are reported as
 * false or 0.
 */
using System;
using System.Net.Sockets;
using Transport.Endpoint;

namespace Transport.Tcp
{
    internal class TcpTransport : EndpointTransport
    {
        private TcpClient tcpClient;

        public TcpTransport()
        {
            this.tcpClient = new TcpClient();
            // Connect sets the socket's receive timeout separately, to a fixed 1000 ms.
            this.ReadTimeout = 1000;
        }

        public override void Shutdown()
        {
            this.Disconnect();
            this.tcpClient = null;
        }

        public override bool IsConnected()
        {
            return this.tcpClient != null && this.tcpClient.Connected;
        }

        /// <summary>
        /// Returns true at once when already connected, and false when the host is empty or the
        /// port is 0. A failed connect leaves its message in lastError.
        /// </summary>
        public override bool Connect()
        {
            var result = false;
            if (this.IsConnected())
            {
                return true;
            }

            if (string.IsNullOrEmpty(this.Host()))
            {
                return result;
            }

            if (this.Port() == 0)
            {
                return result;
            }

            try
            {
                // A stream read that waits longer than this throws, and ReadData catches it, so a
                // silent peer yields 0 after about a second.
                this.tcpClient.ReceiveTimeout = 1000;
                this.tcpClient.Connect(this.Host(), this.Port());
                if (!this.tcpClient.Connected)
                {
                    return result;
                }

                result = true;
            }
            catch (Exception ex)
            {
                this.lastError = ex.Message;
            }

            return result;
        }

        public override void Disconnect()
        {
            if (this.tcpClient != null)
            {
                this.tcpClient.Close();
            }
        }

        protected override bool WriteData(byte[] data, int length)
        {
            var result = false;
            if (!this.IsConnected())
            {
                return result;
            }

            this.StartTiming();
            try
            {
                this.tcpClient.GetStream().Write(data, 0, length);
                // A zero-length write reports failure even though no exception occurred.
                result = length > 0;
                if (result)
                {
                    this.lastSentBytes = new byte[length];
                    Array.Copy(data, this.lastSentBytes, length);
                }
            }
            catch (Exception ex)
            {
                this.lastError = ex.Message;
            }
            finally
            {
                this.lastWriteDuration = this.StopTiming();
            }

            return result;
        }

        /// <summary>
        /// Only one Read is made, so a reply longer than 1024 bytes or still in transit comes back
        /// partial. The ApplyReadWait delay gives more of the reply time to arrive. A read of 0
        /// bytes, as after the peer closes, gives an empty response and a result of 0.
        /// </summary>
        protected override int ReadData(out byte[] response)
        {
            var result = 0;
            response = null;
            if (!this.IsConnected())
            {
                return result;
            }

            this.StartTiming();
            try
            {
                this.ApplyReadWait();
                var networkStream = this.tcpClient.GetStream();
                var buffer = new byte[1024];
                var count = networkStream.Read(buffer, 0, buffer.Length);
                response = new byte[count];
                Array.Copy(buffer, 0, response, 0, count);
                result = response.Length;

                this.lastReceivedBytes = new byte[result];
                Array.Copy(response, this.lastReceivedBytes, result);
            }
            catch (Exception ex)
            {
                this.lastError = ex.Message;
            }
            finally
            {
                this.lastReadDuration = this.StopTiming();
            }

            return result;
        }
    }
}
