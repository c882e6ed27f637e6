/*
 * Holds one decoded packet: an id, a kind code, and a payload array whose length is kept
 * separately in PayloadLength. CopyFrom copies the id, the length and the payload bytes but not
 * Kind, and it keeps the old Payload array when the source length is 0.
 */
using System;

namespace PacketModels
{
    internal class ReceivedPacket
    {
        public uint Id;
        public int Kind;
        public byte[] Payload;
        public int PayloadLength;
        
        public void AllocatePayload(int length)
        {
            PayloadLength = length;
            Payload = new byte[length];
        }
        
        public void CopyFrom(ReceivedPacket source)
        {
            Id = source.Id;
            PayloadLength = source.PayloadLength;
            
            if (source.PayloadLength > 0)
            {
                Payload = new byte[source.PayloadLength];
                source.Payload.CopyTo(Payload, 0);
            }
        }
    }
}
