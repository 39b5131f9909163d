using System;
using System.Net;
using System.Net.Sockets;

namespace Villain.Networking.Packets
{
    /// <summary>
    /// Defines a mechanism for listening for connections.
    /// </summary>
    public class Listener : IDisposable
    {
        private bool _isListening = false;
        private Socket _socket;
        public Action<Socket> OnConnect;

        /// <summary>
        /// Destructor - disposes the <see cref="Listener"/>.
        /// </summary>
        ~Listener() => Dispose();

        /// <summary>
        /// Disposes the <see cref="Listener"/>.
        /// </summary>
        public void Dispose()
        {
            _isListening = false;
            _socket?.Dispose();
        }

        /// <summary>
        /// Listen for connections on the specified port. This method binds the ipAddress to <see cref="IPAddress.Any"/>.
        /// </summary>
        /// <param name="port">The port to listen on.</param>
        public void Listen(int port) => Listen(IPAddress.Any, port);

        /// <summary>
        /// Listen for connections on the specified IP address and port.
        /// </summary>
        /// <param name="ipAddress">The string IP address of the adapter to listen on.</param>
        /// <param name="port">The port to listen on.</param>
        public void Listen(string ipAddress, int port)
            => Listen(new IPEndPoint(IPAddress.Parse(ipAddress), port), 10);

        /// <summary>
        /// Listen for connections on the specified IP address and port.
        /// </summary>
        /// <param name="ipAddress">The IP address of the adapter to listen on.</param>
        /// <param name="port">The port to listen on.</param>
        public void Listen(IPAddress ipAddress, int port) => Listen(new IPEndPoint(ipAddress, port), 10);


        /// <summary>
        /// Listen for connections on the specified IP address and port. 
        /// </summary>
        /// <param name="ipEndPoint">The end-point of where to listen on.</param>
        public void Listen(IPEndPoint ipEndPoint, int backlog = 10)
        {
            // Init the socket
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Only IPv4 sockets are created, so an IPv6 end point fails at Bind. NoDelay turns off
            // Nagle's algorithm, so small writes go out without waiting to be coalesced.
            _socket.NoDelay = true;

            // Bind, and listen
            _socket.Bind(ipEndPoint);
            // The backlog caps connections waiting to be accepted; the other overloads pass 10.
            _socket.Listen(backlog);
            _isListening = true;

            BeginAccept();
        }

        void BeginAccept()
        {
            // Once Dispose clears _isListening, no further accept is queued.
            if (_isListening)
            {
                _socket.BeginAccept(Accept, null);
            }
        }

        void Accept(IAsyncResult asyncResult)
        {
            // Dispose completes the pending accept on a closed socket, which has nothing to fetch.
            if (!_isListening)
                return;

            // Fetch the socket
            var handler = _socket.EndAccept(asyncResult);
            // The next accept is queued before OnConnect runs, so a slow handler does not hold up
            // further connections. The accepted socket is handed over and the listener keeps no
            // reference to it.
            if (_isListening)
            {
                BeginAccept();
            }

            OnConnect?.Invoke(handler);
        }
    }
}
