/*
 * Adapts the base Villain client to Fiesta packets. Incoming bytes become InPacket objects. When
 * encryption is enabled, they are decrypted with this connection's own XOR scheme. Each packet
 * then has its type read and is passed to OnRecieve.
 */
using Fiesta.Networking.Encryption;
using Fiesta.Networking.Packets;
using System;
using System.Net.Sockets;
using Villain.Networking.Packets;

namespace Fiesta.Networking
{
    public class Client : Villain.Networking.Client
    {
        public IEncryption Encryption;

        public bool UseEncryption = true;

        public Action<InPacket> OnRecieve;
        /// <summary>
        /// Hides the base OnDisconnect so listeners receive this Fiesta Client; the constructor
        /// forwards the base event to it.
        /// </summary>
        public new Action<Client> OnDisconnect;

        public Client(Socket socket) : base(socket)
        {
            Encryption = new XorEncryption();

            base.OnDisconnect = (client) =>
            {
                //additional action before passing
                OnDisconnect?.Invoke(this);
            };
        }

        public override void Recieve(IPacket packet)
        {
            Recieve((InPacket)packet);
        }

        public void Recieve(InPacket packet)
        {
            //Decrypts
            if (UseEncryption)
            {
                packet.Decrypt(Encryption);
            }

            // Runs after decryption because Decrypt leaves only the length prefix plain, and the
            // type bytes follow that prefix.
            packet.ReadType();

            //Passes the received packet too to the OnRecieve action
            OnRecieve?.Invoke(packet);
        }

        public override IPacket CreatePacket(byte[] data)
        {
            return new InPacket(data);
        }
    }
}
