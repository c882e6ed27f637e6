/*
 * Holds a first-in first-out queue of channel command items guarded by a critical section. List
 * and Clear do no locking themselves, so callers bracket queue access with Lock and Unlock.
 */
using System.Collections.Generic;
using FenveDor;

namespace ALSAVIA.Host
{
    /// <summary>
    /// 主机控道命令列表
    /// </summary>
    internal class THostChlCmdList
    {
        private TCriticalSection FLockObj;
        private Queue<THostChlCmdItem> FList;

        public THostChlCmdList()
        {
            FList = new Queue<THostChlCmdItem>();
            FLockObj = new TCriticalSection();
        }
        public Queue<THostChlCmdItem> List
        {
            get { return FList; }
        }
        public void Lock() { FLockObj.Enter(this); }
        public void Unlock() { FLockObj.Leave(); }
        public void Clear()
        {
            while (FList.Count > 0)
            {
                FList.Dequeue();
            }
        }
    }
}
