using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace IrisNetworkControllerMC
{
    /// <summary>
    /// The C runtime, Winsock and native object calls of CommandMC and StreamMC. Winsock is written
    /// over System.Net.Sockets: a socket is a uint handle into a table, INVALID_SOCKET
    /// (uint.MaxValue) on failure. Addresses and ports are in network byte order, as inet_addr and
    /// htons give them.
    /// </summary>
    internal static class NativeMethods
    {
        private const uint INVALID_SOCKET = uint.MaxValue;
        private const int SOCKET_ERROR = -1;

        private static readonly Dictionary<uint, Socket> sockets = new Dictionary<uint, Socket>();
        private static uint nextSocket = 1;

        internal static Socket GetSocket(uint handle)
        {
            lock (sockets)
            {
                Socket s;
                return sockets.TryGetValue(handle, out s) ? s : null;
            }
        }

        internal static uint socket(int af, int type, int protocol)
        {
            try
            {
                Socket s = new Socket((AddressFamily)af, (SocketType)type, (ProtocolType)protocol);
                lock (sockets)
                {
                    sockets[nextSocket] = s;
                    return nextSocket++;
                }
            }
            catch (SocketException)
            {
                return INVALID_SOCKET;
            }
        }

        internal static int closesocket(uint s)
        {
            Socket socket;
            lock (sockets)
            {
                if (!sockets.TryGetValue(s, out socket))
                    return SOCKET_ERROR;
                sockets.Remove(s);
            }
            socket.Close();
            return 0;
        }

        internal static int WSACleanup()
        {
            return 0;
        }

        internal static unsafe uint inet_addr(sbyte* cp)
        {
            IPAddress address;
            if (!IPAddress.TryParse(new string(cp), out address) || address.AddressFamily != AddressFamily.InterNetwork)
                return uint.MaxValue;
            return BitConverter.ToUInt32(address.GetAddressBytes(), 0);
        }

        internal static ushort htons(ushort hostshort)
        {
            return (ushort)IPAddress.HostToNetworkOrder((short)hostshort);
        }

        internal static ushort ntohs(ushort netshort)
        {
            return (ushort)IPAddress.NetworkToHostOrder((short)netshort);
        }

        private static IPEndPoint EndPoint(uint addr, ushort port)
        {
            return new IPEndPoint(new IPAddress(addr), ntohs(port));
        }

        internal static int connect(uint s, uint addr, ushort port)
        {
            try
            {
                GetSocket(s).Connect(EndPoint(addr, port));
                return 0;
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is NullReferenceException)
            {
                return SOCKET_ERROR;
            }
        }

        internal static unsafe int send(uint s, byte* buf, int len, int flags)
        {
            try
            {
                byte[] data = new byte[len];
                Marshal.Copy((IntPtr)buf, data, 0, len);
                return GetSocket(s).Send(data, 0, len, (SocketFlags)flags);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is NullReferenceException)
            {
                return SOCKET_ERROR;
            }
        }

        /// <summary>
        /// Returns the bytes received, 0 when the peer closed, SOCKET_ERROR on error or when the
        /// socket was closed meanwhile.
        /// </summary>
        internal static unsafe int recv(uint s, byte* buf, int len, int flags)
        {
            try
            {
                byte[] data = new byte[len];
                int n = GetSocket(s).Receive(data, 0, len, (SocketFlags)flags);
                Marshal.Copy(data, 0, (IntPtr)buf, n);
                return n;
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is NullReferenceException)
            {
                return SOCKET_ERROR;
            }
        }

        /// <summary>
        /// Reads exactly size bytes; false when the peer closed or the socket failed.
        /// </summary>
        internal static unsafe bool Receive(uint s, byte[] buffer, int size)
        {
            fixed (byte* p = buffer)
            {
                for (int got = 0, n; got < size; got += n)
                {
                    n = recv(s, p + got, size - got, 0);
                    if (n <= 0)
                        return false;
                }
            }
            return true;
        }

        [DllImport("msvcrt.dll", CharSet = CharSet.Ansi)]
        internal static extern unsafe _iobuf* fopen(string path, string mode);

        internal static unsafe int fclose(_iobuf* file)
        {
            return Module1.fclose(file);
        }

        internal static unsafe void delete(void* pointer)
        {
            Module1.delete(pointer);
        }

        /// <summary>
        /// Finalizes the decoder without freeing it; the caller deletes the memory.
        /// </summary>
        internal static unsafe void* DestroyDecoder(Decoder* decoder)
        {
            return Module1.DestroyDecoder(decoder, 0u);
        }

        internal static unsafe void* DestroyDDraw(DDraw* ddraw)
        {
            return Module1.DestroyDDraw(ddraw, 0u);
        }

        /// <summary>
        /// The current picture as an HBITMAP; a black one before the first picture.
        /// </summary>
        internal static unsafe void* GetSurfaceImage(DDraw* ddraw)
        {
            return (void*)DirectDrawStandIn.From(ddraw->helper.directDraw).GetHbitmap();
        }
    }
}
