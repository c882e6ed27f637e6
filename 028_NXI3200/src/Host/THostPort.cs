/*
 * Owns one NTX port connection, its channel list and a polling thread. OpenPort closes any earlier
 * connection, returns an error when no channel is enabled, and opens a COM or LAN link from the
 * stored settings. SetProcess starts TThreadOfHostPort, which loops until terminated; every
 * FInterval milliseconds it sends queued fast on/off values to each channel, then has each channel
 * read and post its data. PauseReadData skips both steps without stopping the thread.
 */
using System;
using System.Collections.Generic;

using FenveDor;
using CSTX;

using CPub;
using CPubN611;
using CPubN611.APIInstrument;
using CPub.Host;
using CPub.DataFile;

namespace NXI3200.Host
{
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort()
        {
            // The interval comes from GetSpeedCLK, and a negative setting is clamped to 0, meaning
            // a cycle runs on every loop pass.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
                FInterval = 0;
        }

        protected override void Execute()
        {
            FStartTime = DateTime.Now;
            FRecTickCount = System.Environment.TickCount;
            while (!ThreadTerminated)
            {
                // A cycle runs once TickCount has advanced by FInterval since the previous cycle
                // ended, so the period is cycle time plus interval; for example, a 100 ms interval
                // and a 30 ms cycle give about 130 ms.
                if ((System.Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = System.Environment.TickCount;
                }
                // With an interval of 0 and no debug TX run, the loop never sleeps and polls back
                // to back.
                bool v = (FInterval > 0);
                if (!v)
                {
                    v = CPub.G_DebugInfo.DebugTXRun;
                }
                if (v)
                {
                    Sleep(1);
                }
            }

        }


        public void DoExecute(DateTime AStartTime)
        {

            try
            {
                //暂停数据读取,跳过读取过程
                if (FOwner.PauseReadData==false)
                {
                    //快速发送ON_OFF指令  
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        // On/off requests for all channels are sent before any channel is read in
                        // the same cycle, and termination is checked after each channel.
                        FOwner.ChlList[i].ThreadFastOnOff();
                        if (ThreadTerminated)
                        {
                            break;
                        }
                    }

                    //逐个设备读取数据
                    for (int i = 0; i < FOwner.ChlList.Count; i++)
                    {
                        FOwner.ChlList[i].ReadData(AStartTime);
                        if (ThreadTerminated)
                        {
                            break;
                        }
                    }
                }

                
            }
            catch (Exception e)
            {
                // An exception ends only the current cycle; Execute keeps looping and calls again
                // after the next interval.
                G_DebugInfo.DebugOutputString("Thread Execute Exp="+ e.Message);
            }

        }

    }

    struct THostPortTXCS
    {
        public string  CardID { get; set; }
    }

    class THostPort
    {
        TNTXPort FPort;

        public List<THostPortTXCS> FTXCSList;

        /// <summary>
        /// Compared with ctxCOM in OpenPort: that value opens a serial link, and any other value
        /// opens a LAN link.
        /// </summary>
        public int FTXMode;

        public int FLPOrBoudrate;
        public int FComCheck;
        public int FDefSysID;

        THostChlList FChlList;

        TThreadOfHostPort FProcess;

        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        public void Free()
        {
            // The saved card list is emptied before the port object is freed.
            this.ClearTXCS();
            FPort.Free(false);
        }


        /// <summary>
        /// 返回绑定的端口
        /// </summary>
        public TNTXPort NTXPort
        {
            get { return FPort; }
        }


        public string PortName { get; set; }

        public THostChlList ChlList
        {
            get { return FChlList; }
        }

        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        //通道是否使能
        private bool ChlIsEnabled()
        {
            bool result = false;

            for (int i = 0; i < this.FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    result = true;
                    return result;
                }
            }

            return result;
        }


        /// <summary>
        /// Returns reOK when connected and -1 when opening left the port unconnected. It returns
        /// reNoENABLE without opening anything when every channel is disabled.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();

            if (!ChlIsEnabled())
            {
                return (int)TMyThreadExitERROR.reNoENABLE;
            }

            if (FTXMode == (int)THostChlTXMode.ctxCOM)
            {
                NTXPort.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else
            {
                NTXPort.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            }

            if (NTXPort.Connected == false)
            {
                return -1;
            }
            else
            {
                return (int)TMyThreadExitERROR.reOK;
            }

        }


        public void ClosePort()
        {
            NTXPort.Close();
        }

        /// <summary>
        /// Starting is ignored while a thread exists; stopping aborts it and drops the reference,
        /// so a later start creates a new thread.
        /// </summary>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                if (FProcess != null)
                {
                    return;
                }

                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                if (FProcess != null)
                {
                    FProcess.Abort();
                    FProcess = null;
                }
            }



        }

        /// <summary>
        /// The thread reads this on each cycle. While it is true, neither fast on/off nor reads
        /// happen, but the thread keeps looping.
        /// </summary>
        public bool PauseReadData
        {
            get; set;
        }

    }


    class THostPortList : List<THostPort>
    {


    }


}
