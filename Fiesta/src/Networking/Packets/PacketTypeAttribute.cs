using System;
using Villain.Data;

namespace Fiesta.Networking.Packets
{
    /// <summary>
    /// An attribute to set on a packet class that specifies it's packet type ID
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PacketTypeAttribute : Attribute
    {
        /// <summary>
        /// Stores the type in this property
        /// </summary>
        public ushort Type { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the PacketType attribute
        /// </summary>
        /// <param name="type">Type</param>
        public PacketTypeAttribute(ushort type)
        {
            Type = type;
        }
        
        /// <summary>
        /// Lets an enum constant be passed, since attribute arguments accept it as object. A
        /// non-Enum argument throws InvalidCastException.
        /// </summary>
        public PacketTypeAttribute(object type)
        {
            Type = ((Enum)type).GetValue<ushort>();
        }
    }
}
