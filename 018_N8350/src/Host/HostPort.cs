/*
 * Groups the channels that share one communication link and owns that link and its polling thread.
 * OpenPort closes any previous connection, then opens a serial or LAN connection from the
 * configured fields. SetProcess starts or aborts the TThreadOfHostPort that calls ReadData on each
 * channel in ChlList. PauseReadData stops reading without stopping the thread.
 */
namespace N8350.Host
{
    using CSTX;
    using N8350.APIInstrument;
    using FenveDor;
    using System.Collections.Generic;



    /// <summary>
    /// TXCSCard控卡，用于记录通讯需要实表时间等参数.
    /// </summary>
    struct THostPortTXCS
    {
        /// <summary>
        /// 控卡在仪器后面板的编码ID
        /// </summary>
        public string CardID { get; set; }

        /// <summary>
        /// 控卡的适配版本
        /// </summary>
        public double Ver { get; set; }
    }

    /// <summary>
    /// 仪器端口(串口LAN或COM)的串行处理操作。(实现多串口多仪器)
    /// 运行时的重要核心。串口+该线程需要统一管理好。
    /// </summary>
    class THostPort
    {
        /// <summary>
        /// The single TNTXPort shared by every channel in FChlList; THostChl reaches it through
        /// OwnerPort for both locking and I/O.
        /// </summary>
        TNTXPort FPort;

        /// <summary>
        /// 端口下的控卡列表
        /// </summary>
        public List<THostPortTXCS> FTXCSList;

        public int FTXMode; //1=串口,其他=LAN
        /// <summary>
        /// Passed as the second argument to both OpenCom and OpenLan.
        /// </summary>
        public int FLPOrBoudrate;
        public int FComCheck;
        /// <summary>
        /// Passed to the open call in either mode.
        /// </summary>
        public int FDefSysID;

        THostChlList FChlList;
        public THostPort()
        {
            FPort = new TNTXPort();
            FChlList = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }
        public void Free()
        {
            ClearTXCS();
            // Free does not touch FProcess; the polling thread is stopped only through
            // SetProcess(false).
            Port.Free(false);
        }

        public TNTXPort Port
        {
            get { return FPort; }
        }

        /// <summary>
        /// 串口端口或IP地址
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 一个端口下的多仪器通道
        /// </summary>
        public THostChlList ChlList { get { return FChlList; } }

        void ClearTXCS()
        {
            FTXCSList.Clear();
        }

        /// <summary>
        ///使能的芯片是否至少有一个可用
        /// </summary>
        /// <returns></returns>
        bool ChlIsEnabled()
        {
            // True as soon as one channel is enabled; an empty list gives false, and OpenPort then
            // returns 10.
            bool Result = false;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].Enabled)
                {
                    Result = true;
                    return Result;//有一个可用返回
                }
            }

            return Result;
        }
        /// <summary>
        /// 打开通讯端口
        /// </summary>
        /// <returns>
        /// 打开结果代码:
        /// -1=打开通讯端口错误
        /// 1=OK
        /// 10=芯片全被禁用,暂时不用打开端口
        /// </returns>
        public int OpenPort()
        {
            // Closing first lets OpenPort serve for reconnects and leaves the port closed when 10
            // is returned.
            ClosePort();
            if (!ChlIsEnabled())
            {
                return 10;
            }

            if (FTXMode == 1)//串口
            {
                Port.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else //LAN
            {
                Port.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            }

            // Success is judged only by Connected after the open call.
            if (!Port.Connected)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void ClosePort()
        {
            Port.Close();
        }

        /// <summary>
        /// 从仪器总类开始，直接上送仪器芯片数据
        /// </summary>
        TThreadOfHostPort FProcess;

        /// <summary>
        /// 启动或停止数据处理线程
        /// </summary>
        /// <param name="Active"></param>
        public void SetProcess(bool Active)
        {
            if (Active)
            {
                // A second start while a thread exists is ignored.
                if (FProcess != null) { return; }
                FProcess = new TThreadOfHostPort();
                FProcess.FOwner = this;
                FProcess.Start();
            }
            else
            {
                if (FProcess != null)
                {
                    // After aborting, FProcess is reset, so SetProcess(true) can start a
                    // new thread.
                    FProcess.Abort();
                    FProcess = null;
                }
            }
        }

        /// <summary>
        /// 暂停读仪器数据
        /// </summary>
        public bool PauseReadData { get; set; }
    }


    class THostPortList : List<THostPort>
    {
    }
}
