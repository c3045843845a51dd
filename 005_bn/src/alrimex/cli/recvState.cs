/*
 * Bundles a packet buffer with the client socket it belongs to; the constructor stores both
 * references as given, without copying the buffer.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using alrimex.util;

namespace alrimex.cli
{
	internal class recvState
	{
		public byte[] buf;              // received packet
		public Socket socket;           // socket to client
		public recvState(byte[] buffer, Socket s)
		{
			buf = buffer;
			socket = s;
		}
	}
}
