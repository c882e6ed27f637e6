/*
 * Sends frames over a serial port and collects the replies. Port settings are kept in fields and
 * applied only in Connect, so changes made while the port is open take effect on the next connect.
 * Read writes the request after discarding unread input, then picks a reader by read mode. ASCII
 * and CR modes return the first non-empty chunk, and any other mode gathers bytes until they end
 * with 10 then 13, the trailer FrameCodec writes. Each exchange runs under the instance lock, and
 * failures go to lastError instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using Transport.Core;

namespace Transport.Serial
{
    internal class SerialTransport : TransportBase
    {
        private SerialPort serialPort;
        private string portName;
        private int baudRate;
        private Parity parity;
        private int dataBits;
        private StopBits stopBits;

        public SerialTransport()
        {
            this.serialPort = new SerialPort();
            // Data and stop bits start from the SerialPort defaults, and Connect applies them to
            // the port.
            this.SetDataBits(this.serialPort.DataBits);
            this.SetStopBits(this.serialPort.StopBits);
        }

        /// <summary>
        /// Closes the port and drops it. A later Connect then fails inside its try block and
        /// records the error.
        /// </summary>
        public override void Shutdown()
        {
            this.Disconnect();
            this.serialPort = null;
        }

        public override bool IsConnected()
        {
            return this.serialPort != null && this.serialPort.IsOpen;
        }

        public string PortName()
        {
            return this.portName;
        }

        public void SetPortName(string value)
        {
            this.portName = value;
        }

        public int BaudRate()
        {
            return this.baudRate;
        }

        public void SetBaudRate(int value)
        {
            this.baudRate = value;
        }

        public Parity Parity()
        {
            return this.parity;
        }

        public void SetParity(Parity value)
        {
            this.parity = value;
        }

        /// <summary>
        /// Maps None to 0, Odd to 1 and Even to 2; Mark and Space also give 0.
        /// </summary>
        public int ParityCode()
        {
            var result = 0;
            switch (this.Parity())
            {
                case System.IO.Ports.Parity.None:
                    result = 0;
                    break;

                case System.IO.Ports.Parity.Odd:
                    result = 1;
                    break;

                case System.IO.Ports.Parity.Even:
                    result = 2;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Any code other than 1 or 2 selects no parity.
        /// </summary>
        public void SetParityCode(int value)
        {
            switch (value)
            {
                case 0:
                    this.SetParity(System.IO.Ports.Parity.None);
                    break;

                case 1:
                    this.SetParity(System.IO.Ports.Parity.Odd);
                    break;

                case 2:
                    this.SetParity(System.IO.Ports.Parity.Even);
                    break;

                default:
                    this.SetParity(System.IO.Ports.Parity.None);
                    break;
            }
        }

        public int DataBits()
        {
            return this.dataBits;
        }

        public void SetDataBits(int value)
        {
            this.dataBits = value;
        }

        public StopBits StopBits()
        {
            return this.stopBits;
        }

        public void SetStopBits(StopBits value)
        {
            this.stopBits = value;
        }

        /// <summary>
        /// Returns true at once if the port is already open. It returns false without touching the
        /// port when no port name or a zero baud rate is set. The write timeout is fixed at 100 ms,
        /// and the port's read timeout is copied from ReadTimeout only here, so later changes reach
        /// the port only after a reconnect.
        /// </summary>
        public override bool Connect()
        {
            var result = false;
            if (this.IsConnected())
            {
                return true;
            }

            if (string.IsNullOrEmpty(this.PortName()))
            {
                return result;
            }

            if (this.BaudRate() == 0)
            {
                return result;
            }

            try
            {
                this.serialPort.PortName = this.PortName();
                this.serialPort.BaudRate = this.BaudRate();
                this.serialPort.Parity = this.Parity();
                this.serialPort.DataBits = this.DataBits();
                this.serialPort.StopBits = this.StopBits();
                this.serialPort.WriteTimeout = 100;
                this.serialPort.ReadTimeout = this.ReadTimeout;
                this.serialPort.Open();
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
            if (this.IsConnected())
            {
                this.serialPort.Close();
            }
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
                result = this.WriteFrame(data, length);
            }
            finally
            {
                this.Unlock();
            }

            return result;
        }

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
                if (this.WriteFrame(data, length))
                {
                    if (this.CurrentReadMode() == ChannelLockState.ASCII)
                    {
                        result = this.ReadAsciiResponse(out response);
                    }
                    else if (this.CurrentReadMode() == ChannelLockState.CR)
                    {
                        result = this.ReadCrResponse(out response);
                    }
                    else
                    {
                        result = this.ReadTerminatedResponse(out response);
                    }
                }
            }
            finally
            {
                this.Unlock();
            }

            return result;
        }

        private bool WriteFrame(byte[] data, int length)
        {
            var result = false;
            this.StartTiming();
            try
            {
                // Dropping unread input first keeps leftover bytes from an earlier exchange from
                // being taken as this request's reply.
                this.serialPort.DiscardInBuffer();
                this.serialPort.Write(data, 0, length);
                result = true;
                // The copy used by LastSentHex is made only after the port accepted the bytes.
                this.lastSentBytes = new byte[length];
                Array.Copy(data, this.lastSentBytes, length);
            }
            catch (Exception ex)
            {
                this.lastError = ex.Message;
            }
            finally
            {
                // This runs in finally, so a failed write still records its duration.
                this.lastWriteDuration = this.StopTiming();
            }

            return result;
        }

        /// <summary>
        /// Polls until the gathered bytes end with 10 then 13 or ReadTimeout milliseconds pass. It
        /// returns the byte count, or 0 with a null response on timeout or error. The loop never
        /// sleeps, so it polls continuously while waiting.
        /// </summary>
        private int ReadTerminatedResponse(out byte[] response)
        {
            var count = 0;
            response = null;
            var stopwatch = new Stopwatch();
            this.StartTiming();
            try
            {
                this.ApplyReadWait();
                try
                {
                    var buffer = new byte[200];
                    var offset = 0;
                    stopwatch.Start();
                    do
                    {
                        // Only the bytes already waiting are requested, so each pass takes what
                        // has arrived so far.
                        var bytesToRead = this.serialPort.BytesToRead;
                        // If more bytes are waiting than the 200-byte buffer has left, Read
                        // throws, and the catch below ends the read with a count of 0.
                        var read = this.serialPort.Read(buffer, offset, bytesToRead);
                        offset += read;
                        var complete = false;
                        // At least three bytes must be present before the end is checked, so a
                        // reply of just 10, 13 never counts as complete.
                        if (offset > 2)
                        {
                            complete = buffer[offset - 1] == 13 && buffer[offset - 2] == 10;
                        }

                        if (complete)
                        {
                            count = offset;
                            response = new byte[count];
                            Array.Copy(buffer, response, count);
                            break;
                        }
                    } while (stopwatch.ElapsedMilliseconds < this.ReadTimeout);
                }
                catch (Exception ex)
                {
                    this.lastError = ex.Message;
                }
                finally
                {
                    stopwatch.Stop();
                }

                // lastReceivedBytes is replaced only on success, so after a timeout
                // LastReceivedHex still shows the previous reply.
                if (count > 0)
                {
                    this.lastReceivedBytes = new byte[count];
                    Array.Copy(response, this.lastReceivedBytes, count);
                }
            }
            finally
            {
                this.lastReadDuration = this.StopTiming();
            }

            return count;
        }

        /// <summary>
        /// Returns the first non-empty chunk that arrives within ReadTimeout, with no terminator
        /// check. A reply that arrives in parts is cut to its first part.
        /// </summary>
        private int ReadAsciiResponse(out byte[] response)
        {
            var count = 0;
            response = null;
            var stopwatch = new Stopwatch();
            this.StartTiming();
            try
            {
                this.ApplyReadWait();
                try
                {
                    var buffer = new byte[200];
                    var offset = 0;
                    stopwatch.Start();
                    do
                    {
                        var read = this.serialPort.Read(buffer, offset, this.serialPort.BytesToRead);
                        if (read > 0)
                        {
                            count = read;
                            response = new byte[count];
                            Array.Copy(buffer, response, count);
                            break;
                        }
                    } while (stopwatch.ElapsedMilliseconds < this.ReadTimeout);
                }
                catch (Exception ex)
                {
                    this.lastError = ex.Message;
                }
                finally
                {
                    stopwatch.Stop();
                }

                if (count > 0)
                {
                    this.lastReceivedBytes = new byte[count];
                    Array.Copy(response, this.lastReceivedBytes, count);
                }
            }
            finally
            {
                this.lastReadDuration = this.StopTiming();
            }

            return count;
        }

        /// <summary>
        /// Follows the same steps as ReadAsciiResponse: the first non-empty chunk is the reply, and
        /// no particular ending byte is checked.
        /// </summary>
        private int ReadCrResponse(out byte[] response)
        {
            var count = 0;
            response = null;
            var stopwatch = new Stopwatch();
            this.StartTiming();
            try
            {
                this.ApplyReadWait();
                try
                {
                    var buffer = new byte[200];
                    // index stays 0 because the loop stops at the first read that returns data.
                    var index = 0;
                    stopwatch.Start();
                    do
                    {
                        var read = this.serialPort.Read(buffer, index, this.serialPort.BytesToRead);
                        if (read > 0)
                        {
                            count = read;
                            response = new byte[count];
                            Array.Copy(buffer, response, count);
                            break;
                        }
                    } while (stopwatch.ElapsedMilliseconds < this.ReadTimeout);
                }
                catch (Exception ex)
                {
                    this.lastError = ex.Message;
                }
                finally
                {
                    stopwatch.Stop();
                }

                if (count > 0)
                {
                    this.lastReceivedBytes = new byte[count];
                    Array.Copy(response, this.lastReceivedBytes, count);
                }
            }
            finally
            {
                this.lastReadDuration = this.StopTiming();
            }

            return count;
        }
    }
}
