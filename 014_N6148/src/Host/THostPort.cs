/*
 * Owns one instrument port, the channels that share it and the polling thread that reads them.
 * OpenPort first closes the port, then opens it over COM or LAN from the public settings fields,
 * but only when at least one channel is enabled. SetProcess starts or stops a TThreadOfHostPort
 * that calls ReadData on each channel in HostChannels.
 */
namespace N6148.Host
{
    using System.Collections.Generic;
    using N6148.APIInstrument;
    using CPub;
    using CSTX;

    internal class THostPort
    {
        private THostChlList FHostChannels;
        private TThreadOfHostPort FProcess;

        public List<THostPortTXCS> FTXCSList;

        //default (LAN)
        public int FTXMode;
        /// <summary>
        /// Serves as the baud rate for COM and is passed as the second OpenLan argument for LAN. An
        /// FTXMode of 1 selects COM; any other value selects LAN.
        /// </summary>
        public int FLPOrBoudrate;
        public int FComCheck;
        public int FDefSysID;

        public N6148.APIInstrument.TNTXPort Port;

        public THostPort()
        {
            this.Port = new N6148.APIInstrument.TNTXPort();
            this.FHostChannels = new THostChlList();
            this.FTXCSList = new List<THostPortTXCS>();
        }

        public void Free()
        {
            this.ClearTXCS();
            this.Port.Free(false);
        }

        public string PortName
        {
            get;
            set;
        }

        public THostChlList HostChannels {
            get=> this.FHostChannels;
        }

        private void ClearTXCS()
        {
            this.FTXCSList.Clear();
        }

        private bool ChlIsEnabled()
        {
            bool ok = false;

            for(int i = 0; i < this.FHostChannels.Count; i++)
            {
                if(this.FHostChannels[i].Enabled)
                {
                    ok = true;
                    return ok;
                }
            }

            return ok;
        }

        /// <summary>
        /// Returns 10 when no channel is enabled, -1 when the port did not connect, and 1 on
        /// success.
        /// </summary>
        public int OpenPort()
        {
            // Any existing connection is closed before reopening with the current settings, except
            // in debug run, where ClosePort does nothing.
            this.ClosePort();

            //所有设备通道都是关闭的，我们不需要打开
            if(!this.ChlIsEnabled())
                return 10;

            if(this.FTXMode ==  1)  //Com
            {
                this.Port.OpenCom(this.PortName, this.FLPOrBoudrate, this.FComCheck, this.FDefSysID);
            }
            else
            {
                this.Port.OpenLan(this.PortName, this.FLPOrBoudrate, this.FDefSysID);
            }

            if(!this.Port.Connected)
                return -1;

            return 1;
        }

        public void ClosePort()
        {
            // In debug run the port is left open.
            if(G_DebugInfo.DebugTXRun)
                return;

            this.Port.Close();
        }

        /// <summary>
        /// Starting is ignored if a thread already exists. Stopping aborts the thread and drops the
        /// reference, so a later start creates a new thread.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if(Active)
            {
                if(this.FProcess != null)
                    return;

                this.FProcess = new TThreadOfHostPort();
                this.FProcess.FOnwer = this;
                this.FProcess.Start();
            }
            else
            {
                if(this.FProcess != null)
                {
                    this.FProcess.Abort();
                    this.FProcess = null;
                }
            }
        }
    }
}
