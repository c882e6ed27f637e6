/*
 * Holds one communication port. It opens a serial or network link through a TNTXPort and owns the
 * channels that share that link. It also starts or stops a TThreadOfHostPort worker, which refers
 * back to the port through FOwner. OpenPort refuses to open when no channel is enabled. When
 * IsN83524() is true, LoadDevConfig copies a port-wide test-delay flag into every channel.
 */
using System.Collections.Generic;
using FenveDor;
using CSTX;
using N8352.APIInstrument;
using CPubBattery.APIInstrument;

namespace N8352.Host
{
    internal struct THostPortTXCS
    {
        /// <summary>
        /// 转换板序列号
        /// </summary>
        public string CardID { get; set; }
    }

    /// <summary>
    /// 主机端口对象
    /// </summary>
    internal class THostPort
    {
        private N8352.APIInstrument.TNTXPort FNTXPort;              //设备通讯对象
        public List<THostPortTXCS> FTXCSList;                  //端口转换调用
        //------------------------------------------------------------------
        //端口属性
        public int FTXMode;                         //通讯模式
        public int FLPOrBoudrate;                   //设备的监听端口号/波特率
        public int FComCheck;                       //校验
        public int FDefSysID;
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
            FNTXPort.Free(false);
        }

        public TNTXPort NTXPort
        {
            get { return FNTXPort; }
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

        /// <summary>
        /// 指示端口内部至少具有一个有效通道，否则不创建
        /// </summary>
        private bool ChlIsEnabled()
        {
            bool Result = false;
            for (int AIndex = 0; AIndex < FChlList.Count; AIndex++)
            {
                if (FChlList[AIndex].Enabled)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        public int OpenPort()
        {
            // Closes first, so calling it again reopens cleanly. It returns 10 when no channel is
            // enabled, -1 when the connection failed, and 1 on success. FTXMode 1 opens a serial
            // line with baud rate and check; any other value opens a network link with
            // FLPOrBoudrate as the port number.
            this.ClosePort();
            if (!ChlIsEnabled())
            {//2018-11-3端口和所有通道全部关闭时则认为状态是空的 
                return 10;
            }
            if (FTXMode == 1)
            {//串口
                FNTXPort.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else
                FNTXPort.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            if (!FNTXPort.Connected)
            {
                return -1;
            }
            else
                return 1;//同步命令，不能返回0
        }

        public void ClosePort()
        {
            FNTXPort.Close();
        }

        public void SetProcess(bool Active)
        {
            if (Active)
            {
                // A second activation is ignored, so each port runs at most one worker.
                if (FProcess != null) return;
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else if (FProcess != null)
            {
                // FProcess is reset to null after Abort, so a later SetProcess(true) starts a new
                // thread.
                FProcess.Abort();
                FProcess = null;
            }
        }


        public bool PauseReadData { get; set; }

        public void LoadDevConfig()
        {
            _NB108_2();
        }

        private void _NB108_2()
        {
            if (G_AppGlobal.IsN83524())
            {
                // Locks with 0 rather than a channel's FSysID. The flag is read only when firmware
                // is at least 1.12 and register 2 exists; otherwise every channel's flag is left
                // unchanged.
                FNTXPort.LockOP(0);
                try
                {

                    if (this.FNTXPort.ReadFirmwareVER(2) >= 1.12)
                    {
                        if (FNTXPort.RegAddrExist(2))
                        {
                            int AValue = 0;
                            FNTXPort.ReadInteger(2, out AValue);
                            for (int index = 0; index < this.FChlList.Count; index++)
                            {
                                // All channels on the port receive the same value.
                                FChlList[index].IsTXBoardTestDelay = AValue == 1;
                            }
                        }
                    }
                }
                finally
                {
                    FNTXPort.UnlockOP();
                }
            }
           
        }
    }

    /// <summary>
    /// 主机端口对象列表夹 
    /// </summary>
    internal class THostPortList : List<THostPort>
    {
    }
}
