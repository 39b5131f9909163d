/*
 * Exception raised when handler registration fails; Handler holds the offending method and its
 * attribute only when the two-argument constructor is used.
 */
using System;
using Villain.Reflection;

namespace Villain.Networking.Packets
{
    public class PacketHandlerException : Exception
    {
        public MethodByAttribute Handler;

        public PacketHandlerException() : base() { }
        public PacketHandlerException(string message) : base(message) { }
        public PacketHandlerException(string message, MethodByAttribute handler) : base(message)
        {
            Handler = handler;
        }
    }
}
