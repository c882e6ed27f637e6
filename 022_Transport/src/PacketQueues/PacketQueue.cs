/*
 * A packet queue whose Lock and Unlock hold its own monitor, so threads that share it can guard
 * each operation. Flush and ClearAll empty it without taking that lock.
 */
using System.Collections.Generic;
using System.Threading;
using PacketModels;

namespace PacketQueues
{
    // generic Queue 이름 변경
    internal class
        PacketQueue
        : Queue< ReceivedPacket >
    {
        public void Flush()
        {
            ClearAll();
        }

        public void Lock()
        {
            Monitor.Enter(this);
        }

        public void Unlock()
        {
            Monitor.Exit(this);
        }

        public void ClearAll()
        {
            Clear();
        }
    }
}
