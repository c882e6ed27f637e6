/*
 * Sends and receives datagrams to the Host() and Port() set on the base transport. Connect only
 * checks that both are set and applies the timeouts; no socket is connected, and each send or
 * receive builds its endpoint from Host() and Port() again. Failures are caught, stored in
 * lastError, and surface as false or 0. Each call's duration is recorded in a finally block, so it
 * is set even when the call fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Transport.Endpoint;

namespace UdpTransport
{
    internal class UdpChannel : EndpointTransport
    {
        private UdpClient udpClient;
        private bool isConnected;
        
        public UdpChannel()
        {
            udpClient = new UdpClient();
            ReadTimeout = 1000;
        }

        /// <summary>
        /// After Shutdown, udpClient is null, so a later Connect throws inside its try and returns
        /// false with lastError set.
        /// </summary>
        public override void Shutdown()
        {
            Disconnect();
            udpClient = null;
        }

        public override bool IsConnected()
        {
            return isConnected;
        }

        public override bool Connect()
        {
            var connected = false;
            
            if (string.IsNullOrEmpty(Host()))
            {
                return connected;
            }

            if (Port() == 0)
            {
                return connected;
            }

            try
            {
                // SendTimeout is fixed at 50 ms. ReceiveTimeout comes from ReadTimeout, which the
                // constructor sets to 1000.
                udpClient.Client.SendTimeout = 50;
                udpClient.Client.ReceiveTimeout = ReadTimeout;

                isConnected= true;
                connected = true;
            }
            catch (Exception e)
            {
                lastError = e.Message;
            }
            
            return connected;
        }

        public override void Disconnect()
        {
            isConnected = false;
        }

        /// <summary>
        /// IPAddress.Parse accepts only a literal address. A host name throws FormatException,
        /// which the callers record in lastError.
        /// </summary>
        private IPEndPoint CreateEndPoint()
        {
            return new IPEndPoint(IPAddress.Parse(Host()),
                                  Port());
        }
        
        protected override bool WriteData(byte[] buffer, int count)
        {
            if (!IsConnected())
            {
                return false;
            }

            var sent = 0;
            StartTiming();
            
            try
            {
                // Sends only the first count bytes of the buffer.
                sent = udpClient.Send(buffer, count, CreateEndPoint());
                
                if (sent > 0)
                {
                    lastSentBytes = new byte[sent];
                    Array.Copy(buffer, lastSentBytes, sent);
                }
            }
            catch (Exception e)
            {
                lastError = e.Message;
            }
            finally
            {
                lastWriteDuration = StopTiming();
            }

            return sent > 0;
        }

        protected override int ReadData(out byte[] buffer)
        {
            var received = 0;
            buffer = null;

            if (!IsConnected())
            {
                return 0;
            }

            StartTiming();
            
            try
            {
                ApplyReadWait();
                var remote = CreateEndPoint();
                // Receive overwrites remote with the sender's endpoint, and this code doesn't
                // compare it with Host(). When no datagram arrives before ReceiveTimeout, Receive
                // throws and the method returns 0.
                var data = udpClient.Receive(ref remote);
                
                buffer = (byte[])data.Clone();
                received = buffer.Length;
                lastReceivedBytes = new byte[received];
                Array.Copy(buffer, lastReceivedBytes, received);
            }
            catch (Exception e)
            {
                lastError = e.Message;
            }
            finally
            {
                lastReadDuration = StopTiming();
            }

            return received;
        }
    }
}
