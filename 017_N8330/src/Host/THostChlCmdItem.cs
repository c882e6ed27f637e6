/*
 * THostChlCmdItem carries one channel's control request: an output command, voltage and current
 * setpoints, and a range. THostChlCmdList holds these requests in a first-in, first-out queue, and
 * that queue object also serves as the lock. Threads that share List should wrap each access in
 * matching Lock and Unlock calls.
 */
using FenveDor;
using System.Collections.Generic;
using System.Threading;

namespace N8330.Host
{
    /// <summary>
    /// 此类是多发送序列 控制参数
    /// </summary>
    internal class THostChlCmdItem
    {

        /// <summary>
        /// 面板控制指令.用于监控.
        /// </summary>
        public TDevID DevID
        { get; set; }


        /// <summary>
        /// 输出指令
        /// </summary>
        public int Cmd
        { get; set; }

        /// <summary>
        /// 恒压设置
        /// </summary>
        public double SetU
        { get; set; }

        /// <summary>
        /// 恒流设置
        /// </summary>
        public double SetI
        { get; set; }

        /// <summary>
        /// 档位选择
        /// </summary>
        public int ARange
        { get; set; }
    }

    /// <summary>
    /// 通道控制类
    /// </summary>
    internal class THostChlCmdList
    {
        private Queue<THostChlCmdItem> FList;

        public THostChlCmdList()
        {
            FList = new Queue<THostChlCmdItem>();
        }

        public Queue<THostChlCmdItem> List
        {
            get { return FList; }
        }

        public void Lock()
        {
            // Monitor.Enter is re-entrant on one thread, so each Lock needs a matching Unlock on
            // the same thread; Exit on a thread that does not hold the lock throws
            // SynchronizationLockException.
            Monitor.Enter(FList);
        }

        public void Unlock()
        {
            Monitor.Exit(FList);
        }

        /// <summary>
        /// 清空内部发送队列
        /// </summary>
        public void Clear()
        {
            // Clear does not take the lock itself, so a caller sharing the queue should hold Lock
            // around it.
            while (FList.Count > 0)
            {
                FList.Dequeue();
            }
        }
    }
}
