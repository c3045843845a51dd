/*
 * Connects to a server over IPv4 TCP, reads replies on a thread started by connCallback, and
 * passes each srData from srData.desr to the receive handler. Sends go through send or the
 * length-prefixed writeUTF8. Unlike brClientxx, a single mLock guards the stop flag and both
 * handlers, so setting a handler waits for any delivery in progress. Any exception in run ends the
 * receive loop.
 */
namespace alrimex.cli{
using System;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Text;
using System.Collections;
using System.Threading;
using sn.srv;
/*
  server socket wrappering client socket
*/
public class snClientxx{
	public static int BUFSIZE = 1024;
	private Socket mSocket = null;
	/// <summary>
	/// Socket.Select takes microseconds, so mWait * 1000 gives a 2000-microsecond poll.
	/// </summary>
	private int mWait = 2;	// 2 sec.
	private UTF8Encoding mUtf8 = new UTF8Encoding();
	private onRecv mRecv=null;
	private onConn mConn=null;
	private onSend mSend=null;
	private Object mLock=new Object();
	private cliBuff mBuff=new cliBuff();
	private Thread mThread=null;
	private bool mStop=false;

	public delegate void onRecv(srData data);
	public delegate void onConn(bool suc);
	public delegate void onSend(bool suc);

	public snClientxx(onRecv recv){
		mRecv=recv;
		}

	private bool init(){
		try{
			lock(mLock){
				mStop=false;
				}
			mSocket = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			mSocket.Blocking=false;
			return true;
			}catch(Exception){
				mSocket=null;
				}
		return false;
		}
	public void setOnRecv(onRecv recv){
		lock(mLock){
			mRecv=recv;
			}
		}
	public void setOnSend(onSend sended){
		lock(mLock){
			mSend=sended;
			}
		}
	/// <summary>
	/// The socket is blocking only during Connect. This overload starts no run thread and never
	/// calls mConn. On failure the socket is closed and mSocket set to null.
	/// </summary>
	public bool connect(String host, int port){
		init();
		try{
			mSocket.Blocking=true;
			mSocket.Connect(host,port);
			mSocket.Blocking=false;
			return true;
		}catch(Exception e){
			Debug.WriteLine(e.ToString());
			if(mSocket!=null) mSocket.Close();
			mSocket=null;
			}
		return false;
		}

	/// <summary>
	/// Returns true once an asynchronous connect to the first IPv4 address has started;
	/// connCallback reports the outcome to connected. With no IPv4 address, false is returned and
	/// connected never runs.
	/// </summary>
	public bool connect(String host, int port, onConn connected){
		init();
		try{
			mConn=connected;
			IPHostEntry entry = Dns.GetHostEntry(host);
			for(int i =0 ;i < entry.AddressList.Length;++i){
				if(entry.AddressList[i].AddressFamily == AddressFamily.InterNetwork){
					IPEndPoint point = new IPEndPoint(entry.AddressList[i],port);
					mSocket.BeginConnect(point, new AsyncCallback(connCallback),mSocket);
					return true;
					}
				}
		}catch(Exception e){
			Debug.WriteLine(e.ToString());
			mSocket=null;
			}
		return false;
		}

	public void close(){
		lock(mLock){
			mStop=true;
			}
		if(mSocket!=null) mSocket.Close();
		}

	/// <summary>
	/// Starts run on a new thread after a successful EndConnect. If either step fails, the socket
	/// is closed and mSocket cleared, and then mConn gets the result.
	/// </summary>
	public void connCallback(IAsyncResult ar){
		bool suc=false;
		Socket s = (Socket)ar.AsyncState;
		try{
			if(s!=null){
				s.EndConnect(ar);
				suc = true;
				}
		}catch(Exception e){
			s.Close();
			mSocket=null;
			suc = false;
			Debug.WriteLine ("connect fail. " + e.ToString ());
			//인터넷  연결 문제
			}

		try{
			if(suc){
				mThread = new Thread(run);
				mThread.Start();
				}
			}catch(Exception){
				mSocket.Close();
				mSocket=null;
				mThread=null;
				suc=false;
				}
		if(mConn!=null)
			mConn(suc);
		}

	public void run(){
		ArrayList list = new ArrayList();
		list.Add(mSocket);

		// The try wraps the whole loop, so a Select or recv exception is logged and ends run.
		// mStop is checked only after a pass, and a replaced socket does not stop the loop.
		try{
			while(true){
				ArrayList check = (ArrayList)list.Clone();
				Socket.Select(check, null, null, mWait*1000);
				if(check.Count>0){
					recv();
					}
				lock(mLock){
					if(mStop) break;
					}
				}
		}catch(Exception e){
			Debug.WriteLine (e.ToString ());
			}
		}

	private class recvState{
		public byte[]buf;
		public Socket socket;
		public recvState(byte[] buffer, Socket s){
			buf=buffer;
			socket=s;
			}
		}

	private void beginRecv(){
		byte[] buf=new byte[clientImpl.BUFSIZE];
		mSocket.BeginReceive(buf, 0, buf.Length, SocketFlags.None
			, new AsyncCallback(endRecv), new recvState(buf,mSocket));
		}

	private void endRecv(IAsyncResult ar){
		int len=0;
		recvState state=(recvState)ar.AsyncState;
		if((len=state.socket.EndReceive(ar))>0){
			if(mBuff.recv(state.buf,len)){
				do{
					String data = mBuff.getStr ();
					srData res=srData.desr(data);
					lock(mLock){
						if(mRecv!=null){
							mRecv(res);
							}
						}
					}while(mBuff.parse());
				}
		}
		}
	/// <summary>
	/// Receive returns 0 when the peer closes, and that calls close. Each string is logged, parsed
	/// by srData.desr and passed to mRecv as returned, null included.
	/// </summary>
	private void recv(){
		String data=null;
		byte[] buf=new byte[clientImpl.BUFSIZE];
		int len=mSocket.Receive(buf);
		if(len>0){
			if(mBuff.recv(buf,len)){
				do{
					data=mBuff.getStr();
					Debug.WriteLine("server reply.");
					Debug.WriteLine(data);
					srData res=srData.desr(data);
					lock(mLock){
						if(mRecv!=null){
							mRecv(res);
							}
						}
					}while(mBuff.parse());
				}
		}else{
			close();
			}
		}

	/// <summary>
	/// Sends unframed UTF-8. Returns true only when Send reports all bytes written, and false on
	/// any exception.
	/// </summary>
	public bool send(String data){
		try{
			byte[] temp = mUtf8.GetBytes(data);
			return mSocket.Send(temp)==temp.Length;
		}catch(Exception){}
		return false;
		}

	/// <summary>
	/// Frames the data as a 4-byte big-endian length plus the UTF-8 bytes without a byte-order mark
	/// and sends it asynchronously; for example, 2 bytes of text become 00 00 00 02 followed by the
	/// text. onSended reports the outcome.
	/// </summary>
	public bool writeUTF8(String data){
		try{
			UTF8Encoding utf8WithoutPreamble=new UTF8Encoding(false);
			
			byte[] temp=utf8WithoutPreamble.GetBytes(data);
			

			if( mSocket!=null){
				int nHigh = temp.Length;
				byte[] high = BitConverter.GetBytes(nHigh);
				if(BitConverter.IsLittleEndian){ Array.Reverse (high); }

				byte[] sendTemp = new byte[temp.Length + high.Length];
				System.Array.Copy(high,0,sendTemp,0,high.Length);
				System.Array.Copy(temp, 0, sendTemp,high.Length, temp.Length);

				this.mSocket.BeginSend(sendTemp, 0, sendTemp.Length, 0, new AsyncCallback(onSended), mSocket);
				return true;
				}
			}catch(Exception){}
		return false;
		}

	public void onSended(IAsyncResult ar){
		Socket s = (Socket)ar.AsyncState;
		try{
			s.EndSend(ar);
			lock(mLock){
				if(mSend!=null){
					mSend(true);
					}
				}
		}catch(Exception e){
			Debug.WriteLine(e.ToString());
			lock(mLock){
				if(mSend!=null)
					mSend(false);
				}
			}
		}
	}
}
