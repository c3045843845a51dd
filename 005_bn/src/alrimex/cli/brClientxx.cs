/*
 * Connects to a server over IPv4 TCP, reads replies on a background thread and hands each parsed
 * brData to the receive handler. The three-argument connect starts an asynchronous connect, and
 * connCallback then starts run. run polls with Select and calls recv, which feeds cliBuff and
 * parses messages. Sending goes either directly through send, or with a length prefix and
 * asynchronously through writeUTF8, reported via onSended. The socket, the stop flag and the
 * handlers are shared by the caller, the receive thread and the socket callbacks.
 */
namespace alrimex.cli{
using System;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Collections;
using System.Threading;
using System.Text;
using bn.srv;

public class brClientxx{
	public static int BUFSIZE = 1024;
	private Socket mSocket = null;
	private Object mStopLock=new Object();
	private Object mRecvLock=new Object();
	private Object mSendLock=new Object();
	/// <summary>
	/// run passes mWait * 1000 to Socket.Select, whose timeout is in microseconds, so each poll
	/// waits up to 2000 microseconds.
	/// </summary>
	private int mWait = 2;	// 2 sec.
	private UTF8Encoding mUtf8 = new UTF8Encoding();
	private onRecv mRecv=null;
	private onConn mConn=null;
	private onSend mSend=null;
	private cliBuff mBuff=new cliBuff();
	private Thread mThread=null;
	private bool mStop=false;

	public delegate void onRecv(brData data);
	public delegate void onConn(bool suc);
	public delegate void onSend(bool suc);

	public brClientxx(onRecv recv){
		mRecv=recv;
		}

	/// <summary>
	/// The socket is non-blocking; the synchronous connect makes it blocking only while it connects.
	/// A new connection clears the stop flag a previous close set.
	/// </summary>
	private bool init(){
		try{
			lock(mStopLock){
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
		lock(mRecvLock){
			mRecv=recv;
			}
		}
	public void setOnSend(onSend sended){
		lock(mSendLock){
			mSend=sended;
			}
		}
	/// <summary>
	/// The socket is blocking only during Connect. This overload starts no run thread and does not
	/// call mConn; only connCallback starts the receive loop. On failure mSocket is closed and set
	/// to null.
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
	/// True means the connect was started, not that it succeeded; connected learns the outcome from
	/// connCallback. Only the first IPv4 address that DNS returns is tried, and with none, false is
	/// returned and connected never runs.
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
		lock(mStopLock){
			mStop=true;
			}
		if(mSocket!=null) mSocket.Close();
		}

	/// <summary>
	/// After a successful EndConnect this starts run on a new thread. If EndConnect or the thread
	/// start fails, the socket is closed and mSocket cleared. mConn then gets the final result.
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

	/// <summary>
	/// Polls the single socket with Select and reads only when data is ready; errors from Select or
	/// recv are logged and the loop keeps running until close sets mStop (recv calls close when the
	/// server closes the connection) or a new connect replaces the socket.
	/// </summary>
	public void run(){
		ArrayList list = new ArrayList();
		list.Add(mSocket);
		while(true){
			// Select strips non-readable sockets from the list it is given, so each pass polls a
			// copy and list keeps the socket.
			ArrayList check = (ArrayList)list.Clone();
			try{
				Socket.Select(check, null, null, mWait*1000);
			}catch(Exception e){
				Debug.WriteLine (e.ToString ());
				}
			if(check.Count>0){
				try{
					recv();
				}catch(Exception e){
					Debug.WriteLine(e.ToString());
					}
				}
			lock(mStopLock){
				if(mStop || list[0]!=mSocket) break;
				}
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
					String message = mBuff.getStr ();
					brData parsed = brData.desr(message);
					if(parsed!=null){
						lock(mRecvLock){
							if(mRecv!=null){
								mRecv(parsed);
								}
							}
					}else{
							Debug.WriteLine ("Fail to parse res. " + message);
						}
					}while(mBuff.parse());
				}
		}
		}
	/// <summary>
	/// Runs after Select reports the socket readable, so Receive returns data, or 0 when the peer
	/// has closed. Each string from cliBuff is parsed by desr; results go to mRecv under mRecvLock,
	/// and failures are only logged.
	/// </summary>
	private void recv(){
		String data=null;
		byte[] buf=new byte[clientImpl.BUFSIZE];
		int len=mSocket.Receive(buf);
		if(len>0){
			if(mBuff.recv(buf,len)){
				do{
					data=mBuff.getStr();
					brData res=brData.desr(data);
					if(res!=null){
						lock(mRecvLock){
							if(mRecv!=null)
								mRecv(res);
							}
					}else{
						Debug.WriteLine ("brClient.recv. parsing brdata is null. " + data);
						}
				}while(mBuff.parse());
				}
		}else{
			close();
			}
		}

	/// <summary>
	/// Sends with no length prefix. Returns true only if Send reports every byte written; any
	/// exception, a null socket included, gives false.
	/// </summary>
	public bool send(String data){
		try{
			byte[] temp = mUtf8.GetBytes(data);
			return mSocket.Send(temp)==temp.Length;
		}catch(Exception){}
		return false;
		}

	/// <summary>
	/// Sends a 4-byte big-endian length, then the UTF-8 bytes without a byte-order mark. True means
	/// the send started, and onSended reports the outcome. Example: "abc" goes out as 00 00 00 03
	/// 61 62 63.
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

	/// <summary>
	/// mSend gets true when EndSend completes and false when it throws.
	/// </summary>
	public void onSended(IAsyncResult ar){
		Socket s = (Socket)ar.AsyncState;
		try{
			s.EndSend(ar);
			lock(mSendLock){
				if(mSend!=null)
					mSend(true);
				}
		}catch(Exception e){
			Debug.WriteLine(e.ToString());
			lock(mSendLock){
				if(mSend!=null)
					mSend(false);
				}
			}
		}
	}
}
