using System.Net.Sockets;
namespace alrimex.cli
{
	//following class is for Asynchronous Connection Management for .net.
	internal class stateObject{
		public Socket mSocket;
		public byte[] mBuff;
		public int BUFSIZE = 1024;
		public stateObject(Socket s){
			mSocket = s;
			// Buffer length is fixed here; changing BUFSIZE afterwards doesn't resize mBuff.
			mBuff = new byte[BUFSIZE];
		}
	}
}
