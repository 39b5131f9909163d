/*
 * Tags a method as a packet handler for the handler whose ID equals ForID, with Key choosing the
 * packet.
 */
using System;

namespace Villain.Networking.Packets
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PacketHandlerAttribute : Attribute
    {
        public string ForID { get; private set; }
        public object Key { get; private set; }

        public PacketHandlerAttribute(string forID, object key)
        {
            ForID = forID;
            Key = key;
        }
    }
}
