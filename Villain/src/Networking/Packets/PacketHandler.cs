/*
 * Base for dispatchers that, when constructed, scan the loaded assemblies for methods tagged with
 * a PacketHandlerAttribute whose ForID matches this handler's ID, and index those methods by the
 * attribute's key. Subclasses implement Handle and can use GetCallback to wrap a found method and
 * its arguments in a parameterless Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Villain.Reflection;

namespace Villain.Networking.Packets
{
    public abstract class PacketHandler
    {
        protected Dictionary<object, MethodInfo> _handlers = new Dictionary<object, MethodInfo>();
        public string ID { get; private set; }

        public PacketHandler(string id)
        {
            ID = id;
            GetHandlers();
        }

        private void GetHandlers()
        {
            var methods = Reflector.FindMethodsByAttribute<PacketHandlerAttribute>();
            methods = methods.Where(x => ((PacketHandlerAttribute)x.Attribute).ForID == ID);

            foreach (var method in methods)
            {
                var attribute = (PacketHandlerAttribute)method.Attribute;

                object key = attribute.Key;

                // Enum keys become their underlying integral value, e.g. a byte-backed enum
                // becomes a byte, so lookups must use that integral type, and two enums with equal
                // numbers collide.
                if (key is Enum)
                {
                    key = Convert.ChangeType(key, ((Enum)key).GetTypeCode());
                }

                if (!_handlers.ContainsKey(key))
                {
                    _handlers.Add(key, method.MethodInfo);
                }
                else
                {
                    // A second method with the same ForID and key aborts construction.
                    throw new PacketHandlerException("Duplicate packet handler", method);
                }
            }
        }

        protected static Action GetCallback(MethodInfo methodInfo, params object[] parameters)
        {
            // Invoke is given a null target, so only static handler methods can run.
            return () => methodInfo.Invoke(null, parameters);
        }

        public abstract bool Handle(Client client, IPacket packet);
    }
}
