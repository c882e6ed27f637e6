/*
 * Represents one communication port shared by several host channels, opening it as serial or LAN
 * and polling those channels on a background thread. OpenPort closes the port first, refuses when
 * no channel is enabled, and reports success from Port.Connected. SetProcess starts or aborts the
 * polling thread. The thread calls ReadData on each channel in list order every FInterval
 * milliseconds, passing one start time so all samples share the same time base.
 */
using System;
using System.Collections.Generic;

using CPub;
using FenveDor;
using N3918.APIInstrument;

namespace N3918.Host
{
    // 端口列表类
    public class THostPortList : List<THostPort>
    {
        public THostPortList() : base() { }

    }

    // 端口类   
    public class THostPort
    {
        //  定义状态    
        // 内部使用属性
        public List<THostPortTXCS> FTXCSList;
        // 端口设置属性
        public int FTXMode;        // 驱动应用模式
        /// <summary>
        /// Passed as the baud rate to OpenCom when FTXMode is 1, otherwise as the second argument
        /// to OpenLan.
        /// </summary>
        public int FLPOrBoudrate;  // 端口号或者波特率
        public int FComCheck;      // 串口校验方式
        public int FDefSysID;      // 设备默认系统编号

        private THostChlList FHostChannels;
        private TThreadOfHostPort FProcess;
        private string FPortName;        // 实际指向的端口名称，调用DLL传递的参数
        public TNTXPort Port;

        public THostPort() : base()
        {
            Port = new TNTXPort();
            FHostChannels = new THostChlList();
            FTXCSList = new List<THostPortTXCS>();
        }

        /// <summary>
        /// Clears the request list before releasing the port object.
        /// </summary>
        public void Free()
        {
            ClearTXCS();
            Port.Free(false);
        }

        public string PortName { get => FPortName; set => FPortName = value; }

        public THostChlList HostChannels { get => FHostChannels; }

        // 清空通讯命令请求列表
        private void ClearTXCS()
        {
            FTXCSList.Clear();
        }
        
        // 检查通道中是否有被启用的通道
        private bool ChlIsEnabled()
        {
            bool fRet = false;
            for (int I = 0; I < FHostChannels.Count; I++)
            {
                if (FHostChannels[I].Enabled)
                {
                    fRet = true;
                    return fRet;
                }
            }
            return fRet;
        }

        /// <summary>
        /// Returns 10 when no channel is enabled, -1 when the port did not connect, and 1 on
        /// success. ClosePort runs first, so reopening starts from a closed port.
        /// </summary>
        public int OpenPort()
        {
            ClosePort();
            if (!ChlIsEnabled())
            {
                // 未启用任何设备通道
                return 10;
            }
            // 打通讯通道
            if (FTXMode == 1)
            {
                Port.OpenCom(PortName, FLPOrBoudrate, FComCheck, FDefSysID);
            }
            else
            {
                Port.OpenLan(PortName, FLPOrBoudrate, FDefSysID);
            }
            if (!Port.Connected)
            {
                // 端口通讯失败
                return -1;    // 端口开启失败
            }
            return 1;
        }

        public void ClosePort()
        {
            // In DebugTXRun the port is left as it is, so the close at the start of OpenPort does
            // nothing there.
            if (G_DebugInfo.DebugTXRun)
            {
                return;
            }
            Port.Close();
        }

        public void SetProcess(bool Active)
        {
            if (Active) // 激活
            {
                // A second activation while a thread exists is ignored, so at most one polling
                // thread runs per port.
                if (FProcess != null)
                {
                    return;
                }
                // 创建一个独立的线程用于数据采集
                FProcess = new TThreadOfHostPort();
                FProcess.FOnwer = this;
                FProcess.Start();
            }
            else
            {
                if (FProcess != null)
                {
                    // FProcess is cleared here, so a later activation starts a new thread.
                    FProcess.Abort();
                    FProcess = null;
                }
            }
        }
    }


    class TThreadOfHostPort : TCustomMyThread
    {
        public THostPort FOnwer;

        public TThreadOfHostPort() : base()
        {
            FInterval = TAppPublic.GetSpeedCLK();
            // A negative speed setting is clamped to 0, which makes the loop read on every pass
            // and skip the sleep unless DebugTXRun is set.
            if (FInterval < 0)
            {
                FInterval = 0;
            }
        }


        protected override void Execute()
        {
            FStartTime = DateTime.Now;
            bool fDebug = false;
            FRecTickCount = Environment.TickCount;
            while (!ThreadTerminated)
            {
                // 记录时间到达后执行一系列中断通讯 
                // 直接循环执行命令
                if ((Environment.TickCount - FRecTickCount) >= FInterval)
                {
                    for (int I = 0; I < FOnwer.HostChannels.Count; I++)
                    {
                        FOnwer.HostChannels[I].ReadData(FStartTime);
                        if (ThreadTerminated)
                        {
                            break;  // 发生异常或被屏蔽时直接跳出
                        }
                    }
                    FRecTickCount = Environment.TickCount;   // 更新记录时间
                }
                // Sleeping only when an interval is set or in debug runs means a zero interval
                // with debug off keeps looping without any pause.
                fDebug = FInterval > 0;
                if (!fDebug)
                {
                    fDebug = G_DebugInfo.DebugTXRun;
                }
                if (fDebug)
                {
                    Sleep(1);   // 保持循环间隔为1ms,基本可以保证即时关闭
                }
            }

        }





    }
    
}
