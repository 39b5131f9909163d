using System;
using System.Net;
using System.Net.Sockets;
using Villain.Networking.Packets;

namespace Villain.Networking
{
    public class Client : IDisposable
    {
        Socket _socket;
        public IPEndPoint RemoteIPEndPoint;

        /// <summary>
        /// One read fills at most 1024 bytes, so a larger packet arrives over several reads.
        /// </summary>
        byte[] _buffer = new byte[1024];

        IPacket _incompletePacket;
        public bool IsConnected = true;

        public Action<IPacket> OnRecieve;
        public Action<Client> OnDisconnect;

        /// <summary>
        /// Create a new client, given a <see cref="Socket"/>.
        /// </summary>
        /// <param name="socket">The <see cref="Socket"/> for this client.</param>
        public Client(Socket socket)
        {
            _socket = socket;
            RemoteIPEndPoint = (IPEndPoint)socket.RemoteEndPoint;
        }

        /// <summary>
        /// Destructor; disconnects the client if this class is disposed.
        /// </summary>
        ~Client() => Dispose();


        /// <summary>
        /// Dispose of this class' resources.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
            _socket.Dispose();
        }

        /// <summary>
        /// Disconnect from the client.
        /// </summary>
        public void Disconnect()
        {
            // OnDisconnect fires only on the first call; later calls do nothing.
            if (IsConnected)
            {
                IsConnected = false;
                _socket.Close();

                OnDisconnect?.Invoke(this);
            }
        }

        /// <summary>
        /// Start recieving packets. Call it once the subclass and OnRecieve are set up, or the
        /// first bytes may reach a half-built client.
        /// </summary>
        public void BeginRecieve()
        {
            if (!IsConnected)
                return;

            try
            {
                _socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, Recieve, null);
            }
            catch
            {
                Disconnect();
            }
        }

        void Recieve(IAsyncResult asyncResult)
        {
            if (!IsConnected)
                return;

            int bytesReceived = _socket.EndReceive(asyncResult, out var socketError);
            // Zero bytes means the peer closed the connection.
            if (socketError != SocketError.Success || bytesReceived <= 0)
            {
                Disconnect();
            }
            else
            {
                // Copied out of _buffer, which the next read reuses, as many bytes as were
                // received.
                var data = new byte[bytesReceived];
                Array.Copy(_buffer, data, data.Length);

                Recieve(data);

                // The next read starts only after this chunk is parsed, so chunks are handled in
                // arrival order.
                BeginRecieve();
            }
        }

        public virtual void Recieve(byte[] data)
        {
            // Bytes first complete a pending packet. AppendMissingData returns the leftover (an
            // empty array when it took everything), and that leftover is parsed as the start of a
            // new packet.
            if (_incompletePacket != null)
            {
                data = _incompletePacket.AppendMissingData(data);
                if (_incompletePacket.MissingDataLength == 0)
                {
                    Recieve(_incompletePacket);
                    _incompletePacket = null;
                }
            }

            if (data.Length > 0)
            {
                var packet = CreatePacket(data);
                if (packet.MissingDataLength > 0)
                {
                    _incompletePacket = packet;
                }
                else
                {
                    // ExtraData is detached before dispatch so the handler sees only this packet's
                    // bytes. The rest is then parsed recursively, one level per packet joined in
                    // the same read.
                    byte[] extraData = null;
                    if (packet.ExtraData?.Length > 0)
                    {
                        extraData = packet.ExtraData;
                        packet.ExtraData = null;
                    }
                    Recieve(packet);

                    if (extraData != null)
                    {
                        Recieve(extraData);
                    }
                }
            }
        }

        public virtual void Recieve(IPacket packet) => OnRecieve?.Invoke(packet);

        /// <summary>
        /// Send a <see cref="IPacket"/> to the client.
        /// </summary>
        /// <param name="packet">The <see cref="IPacket"/> to send.</param>
        public virtual void Send(IPacket packet) => Send(packet.GetData());

        /// <summary>
        /// Send data to the client.
        /// </summary>
        /// <param name="data">The data to send.</param>
        public virtual void Send(byte[] data) => _socket.Send(data);

        /// <summary>
        /// Create the packet to use for this client. Override this method to use a different packet format.
        /// </summary>
        /// <param name="data">The data used to generate the packet.</param>
        /// <returns></returns>
        public virtual IPacket CreatePacket(byte[] data) => new Packet(data);
    }
}
