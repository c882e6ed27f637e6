/*
 * Holds the state and helpers that the serial and TCP transports share: read timeout, pre-read
 * wait, read mode, the last error, and copies and timings of the last bytes sent and received.
 * Subclasses override Connect, Write and Read, wrap each exchange in Lock and Unlock, and bracket
 * I/O with StartTiming and StopTiming. The virtual defaults report no connection and do nothing.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Transport.Core
{
    internal class TransportBase
    {
        /// <summary>
        /// Durations are in milliseconds and stay 0 while timing is disabled.
        /// </summary>
        protected int lastWriteDuration;

        protected int lastReadDuration;

        protected byte[] lastSentBytes;

        protected byte[] lastReceivedBytes;

        private Stopwatch timingStopwatch;

        private bool timingEnabled;

        private int readTimeout;

        private int readWaitTime;

        /// <summary>
        /// SerialTransport.Read checks this value to choose how a reply is collected.
        /// </summary>
        private ChannelLockState readMode;

        /// <summary>
        /// Only catch blocks assign this, and nothing clears it, so it may describe an earlier
        /// failure.
        /// </summary>
        protected string lastError = "";

        public TransportBase()
        {
            this.ReadTimeout = 500;
        }

        public virtual void Shutdown()
        {
        }

        public string LastError()
        {
            return this.lastError;
        }

        /// <summary>
        /// Monitors on the instance itself, so one thread at a time runs an exchange. Unlock must
        /// run on the same thread, which callers ensure with finally.
        /// </summary>
        protected void Lock()
        {
            Monitor.Enter(this);
        }

        protected void Unlock()
        {
            Monitor.Exit(this);
        }

        /// <summary>
        /// The stopwatch is created on first use and restarted on each call. With timing disabled
        /// nothing is measured, and StopTiming returns 0.
        /// </summary>
        protected void StartTiming()
        {
            if (this.IsTimingEnabled())
            {
                if (this.timingStopwatch == null)
                {
                    this.timingStopwatch = new Stopwatch();
                }

                this.timingStopwatch.Restart();
            }
        }

        protected int StopTiming()
        {
            var result = 0;
            if (this.IsTimingEnabled() && this.timingStopwatch != null)
            {
                this.timingStopwatch.Stop();
                result = Convert.ToInt32(this.timingStopwatch.ElapsedMilliseconds);
            }

            return result;
        }

        public virtual bool IsConnected()
        {
            return false;
        }

        public bool IsTimingEnabled()
        {
            return this.timingEnabled;
        }

        public void SetTimingEnabled(bool value)
        {
            this.timingEnabled = value;
        }

        public int ReadTimeout
        {
            get
            {
                return this.readTimeout;
            }

            set
            {
                this.readTimeout = value;
            }
        }

        public int ReadWaitTime
        {
            get
            {
                return this.readWaitTime;
            }

            set
            {
                this.readWaitTime = value;
            }
        }

        public ChannelLockState CurrentReadMode()
        {
            return this.readMode;
        }

        public void SetReadMode(ChannelLockState value)
        {
            this.readMode = value;
        }

        public int LastWriteDuration()
        {
            return this.lastWriteDuration;
        }

        public int LastReadDuration()
        {
            return this.lastReadDuration;
        }

        /// <summary>
        /// Sleeps before the first read so more of the reply can arrive. A value of 0 or less skips
        /// the wait.
        /// </summary>
        protected void ApplyReadWait()
        {
            if (this.ReadWaitTime > 0)
            {
                Thread.Sleep(this.ReadWaitTime);
            }
        }

        /// <summary>
        /// Each byte is preceded by a space, so non-empty output starts with one, and each byte is
        /// formatted with the string the call returns. The result is empty before anything is sent.
        /// </summary>
        public string LastSentHex()
        {
            var result = "";
            if (this.lastSentBytes != null)
            {
                var sb = new System.Text.StringBuilder();
                for (var i = 0; i < this.lastSentBytes.Length; i++)
                {
                    sb.Append(' ');
                    sb.Append(this.lastSentBytes[i].ToString(t1PPUC2ZFmbpACbmUgr.Ixk26lM4Uw(-159481061 ^ -159479957)));
                }

                result = sb.ToString();
            }

            return result;
        }

        public string LastReceivedHex()
        {
            var result = "";
            if (this.lastReceivedBytes != null)
            {
                var sb = new System.Text.StringBuilder();
                for (var i = 0; i < this.lastReceivedBytes.Length; i++)
                {
                    sb.Append(' ');
                    sb.Append(this.lastReceivedBytes[i].ToString(t1PPUC2ZFmbpACbmUgr.Ixk26lM4Uw(1506168314 >> 3 ^ 188272079)));
                }

                result = sb.ToString();
            }

            return result;
        }

        public virtual bool Connect()
        {
            return false;
        }

        public virtual void Disconnect()
        {
        }

        public virtual bool Write(byte[] data, int length)
        {
            return false;
        }

        /// <summary>
        /// By default nothing is sent, and the method returns 0 with a null response.
        /// </summary>
        public virtual int Read(byte[] data, int length,
            out byte[] response, int expectedLength = -1)
        {
            response = null;
            return 0;
        }
    }
}
