/*
 * Manages one instrument connection that several THostChl channels share, opened over serial or
 * LAN according to TXMode. SetProcess(true) starts a TThreadOfHostPort that keeps calling ReadData
 * on each channel in ChlList, and SetProcess(false) aborts it. PauseReadData skips rounds without
 * stopping the thread. LoadDevConfig reads a board option once and copies it into every channel,
 * while each channel takes the port lock itself for every register access.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CPub;
using FenveDor;

using CSTX;

using IXSATRA.APIInstrument;

using CPubBattery.APIInstrument;


namespace IXSATRA.Host
{
    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOwner;

        public TThreadOfHostPort()
        {
            // The poll interval in ms comes from GetSpeedCLK; a negative value is clamped to 0,
            // which polls on every pass of the loop.
            FInterval = TAppPublic.GetSpeedCLK();
            if (FInterval < 0)
            {//默认
                FInterval = 0;
            }
        }

        protected override void Execute()
        {
            FStartTime = DateTime.Now;

            FRecTickCount = System.Environment.TickCount;
            while (!ThreadTerminated)
            {
                // A round runs once at least FInterval ms have passed since the previous round
                // ended, so the real period is FInterval plus the time the round takes.
                if ((System.Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    DoExecute(FStartTime);
                    FRecTickCount = System.Environment.TickCount;
                }

                if ((FInterval > 0) || G_DebugInfo.DebugTXRun)
                {//<=1MS 的时候如果还调用Sleep的话，UI会图像模糊，也会闪
                    Sleep(1);
                }
            }
        }

        public void DoExecute(System.DateTime AStartTime)
        {
            try
            {
                if (!this.FOwner.PauseReadData)
                {
                    // Channels are read one after another in list order, and termination is
                    // checked after each one, so shutdown does not wait for the whole round.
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
                // An exception ends the current round for the remaining channels, but the loop
                // keeps running.
                G_DebugInfo.DebugOutputString("Thread Execute Exp=" + e.Message);
            }
        }
    }  // END CLASS: TThreadOfHostPort

    struct THostPortTXCS
    {
        public string CardID { get; set; }
    }

    class THostPort
    {
        private TNTXPort FNTXPort;
        public List<THostPortTXCS> FTXCSList;
        public int LPOrBoudrate;
        public int FComCheck;
        public int FDefSysID;

        public int TXMode { get; set; }
        private THostChlList FChlList;
        private TThreadOfHostPort FProcess;

        public THostPort()
        {
            FNTXPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        public void Free()
        {
            ClearTXCS();
            NTXPort.Free();
        }

        public TNTXPort NTXPort
        {
            get
            {
                return FNTXPort;
            }
        }

        /// <summary>
        /// Can,IP
        /// </summary>
        public String PortName { get; set; }

        /// <summary>
        /// THostChl
        /// </summary>
        public THostChlList ChlList
        {
            get
            {
                return FChlList;
            }
        }

        /// <summary>
        /// 清除TXCSBoard列表
        /// </summary>
        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        /// <summary>
        /// 判断通道下任何一个表位打开，返回True
        /// </summary>
        /// <returns></returns>
        private bool ChlIsEnabled()
        {
            bool Result = false;//Ini 配置文件里面可能都是0，所以不加载。
            for (int i = 0; i < this.FChlList.Count; i++)
            {
                if (this.FChlList[i].Enabled)
                {
                    Result = true;
                    return Result;
                }
            }
            return Result;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public int OpenPort()
        {
            // The port is closed first, so calling OpenPort again reconnects starting from a
            // closed state.
            ClosePort();

            if (!ChlIsEnabled())
            {
                return 10;//与配置文件里面的定义是一致的
            }
            // TXMode 1 opens a serial port with LPOrBoudrate, FComCheck and FDefSysID; any other
            // mode opens LAN with LPOrBoudrate and FDefSysID.
            if (this.TXMode == 1)
            {
                FNTXPort.OpenCom(this.PortName, this.LPOrBoudrate, this.FComCheck, this.FDefSysID);
            }
            else
            {
                FNTXPort.OpenLan(this.PortName, this.LPOrBoudrate, this.FDefSysID);
            }
            // Returns 1 when connected, -1 when the open did not connect, and 10 (returned
            // earlier) when no channel is enabled.
            if (!FNTXPort.Connected) return -1;
            return 1;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void ClosePort()
        {
            FNTXPort.Close();
        }

        /// <summary>
        /// 读CAN多机  AProcess读长数据，False返回最新采样数据
        /// </summary>
        /// <param name="Active"></param>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                //有分配成功
                if (FProcess != null)
                {
                    // A thread is already running, so a second start is ignored.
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
                    // Aborts the thread and drops the reference, so a later SetProcess(true)
                    // creates a new thread.
                    FProcess.Abort();
                    FProcess = null;
                }
            }
        }

        public bool PauseReadData { get; set; }

        public void LoadDevConfig()
        {
            // Locks with ID 0 rather than a channel's FSysID.
            this.FNTXPort.LockOP(0);
            try
            {
                // Register 2 is read only on firmware 1.13 or later and only if the port reports
                // that it exists. A value of 1 turns the test-delay option on for every channel,
                // and any other value turns it off.
                if (this.FNTXPort.ReadFirmwareVER(2) >= 1.13)
                {
                    if (FNTXPort.RegAddrExist(2))
                    {
                        int AValueInt = 0;
                        FNTXPort.ReadInteger(2, out AValueInt);
                        for (int i = 0; i < this.FChlList.Count; i++)
                        {
                            this.FChlList[i].IsTXBoardTestDelay = (AValueInt == 1);
                        }
                    }
                }
           
            }
            finally
            {
                this.FNTXPort.UnlockOP();
            }
        }
    }  // END CLASS: THostPort

    class THostPortList : List<THostPort>
    {
    }

}
