/*
 * Adds a host and port and routes Write and Read through the WriteData and ReadData hooks under
 * the instance lock. Read reads the reply only if the send succeeded, so no other exchange can
 * interleave. Subclasses override the hooks to do the I/O; unchanged, writes report success and
 * reads return 0.
 */
using Transport.Core;

namespace Transport.Endpoint
{
    internal class EndpointTransport : TransportBase
    {
        private string host;

        private int port;

        public string Host()
        {
            return this.host;
        }

        public void SetHost(string value)
        {
            this.host = value;
        }

        public int Port()
        {
            return this.port;
        }

        public void SetPort(int value)
        {
            this.port = value;
        }

        public override bool Write(byte[] data, int length)
        {
            if (!this.IsConnected())
            {
                return false;
            }

            var result = false;
            this.Lock();
            try
            {
                result = this.WriteData(data, length);
            }
            finally
            {
                this.Unlock();
            }

            return result;
        }

        /// <summary>
        /// Returns the reply length from ReadData, or 0 when the transport is not connected or the
        /// send failed.
        /// </summary>
        public override int Read(byte[] data, int length, out byte[] response,
            int expectedLength = -1)
        {
            var result = 0;
            response = null;
            if (!this.IsConnected())
            {
                return result;
            }

            this.Lock();
            try
            {
                if (this.WriteData(data, length))
                {
                    result = this.ReadData(out response);
                }
            }
            finally
            {
                this.Unlock();
            }

            return result;
        }

        protected virtual bool WriteData(byte[] data, int length)
        {
            return true;
        }

        protected virtual int ReadData(out byte[] response)
        {
            response = null;
            return 0;
        }
    }
}
