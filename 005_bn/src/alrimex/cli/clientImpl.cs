#if UNITY_WINRT && !UNITY_EDITOR && !UNITY_WP8
#else
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using alrimex.util;
using System.Diagnostics;

namespace alrimex.cli {

	public class clientImpl {
		// about socket
		private Socket mSocket = null;
		private UTF8Encoding mUtf8 = new UTF8Encoding();

		// about receive
		private cliBuff mBuff = new cliBuff();
		protected ManualResetEvent mStop = new ManualResetEvent(false);

		// about state
		private volatile bool mIsConnect = false;
		private Exception mErr = null;

		// about debug
		private List<string> mSteps = new List<string>();

		public static int BUFSIZE = 1024;
		
		public clientImpl(){}

		private bool init() {
			try {
				mStop.Reset();
				mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				mSocket.Blocking = false;
				mSteps.Add("initialized");
				return true;
			}
			catch( Exception ) {
				mSocket = null;
			}
			return false;
		}

		public bool connect(string host, int port) {
			init();
			try {
				IPHostEntry hostEntry = Dns.GetHostEntry(host);
				for (int i = 0; i < hostEntry.AddressList.Length; i++) {
					if (AddressFamily.InterNetwork == hostEntry.AddressList[i].AddressFamily) {
						IPEndPoint remoteEP = new IPEndPoint(hostEntry.AddressList[i], port);
						mSteps.Add("Find host. "+remoteEP.ToString());
						mSocket.BeginConnect(remoteEP, new AsyncCallback(connCallback), mSocket);
						return true;
					}
				}
				selfClose();
				onException(cliFailType.dnsFail, null);
			}
			catch(Exception e) {
				mErr = e;
				mSteps.Add(e.ToString());
				Trace.WriteLine(e);

				selfClose();
				onException(cliFailType.dnsFail, e);
			}
			return false;
		}

		private void selfClose() {
			Socket s = Interlocked.Exchange(ref mSocket, null);
			if (s != null) {
				Trace.WriteLine("Close socket(self)");
				s.Close();
			}
			mIsConnect = false;
		}
		public void close() {
			Trace.WriteLine("Close clientImpl");
			mStop.Set();
			selfClose();
		}

		public void connCallback(IAsyncResult ar) {
			bool result = false;
			Socket srvsock = (Socket)ar.AsyncState;
			try {
				mSteps.Add("connection callback");
				if (srvsock != null) {
					mSteps.Add("End connection");
					srvsock.EndConnect(ar);
					result = true;
                }
			}
			catch(Exception e) {
				mErr = e;
				mSteps.Add(e.ToString());
				selfClose();
                result = false;
                Trace.WriteLine(e);
			}

            try {
                if (result)
                {
                    mSteps.Add("Begin receive");
                    // get ready to receive
                    stateObject so = new stateObject(mSocket);
                    mSocket.BeginReceive(so.mBuff, 0, so.BUFSIZE, 0, new AsyncCallback(recvBack), so);
                }
            }
            catch (Exception e)
            {
                mErr = e;
                Trace.WriteLine(e);
                mSteps.Add("Begin receive fail. " + e.ToString());
                selfClose();
                result = false;
            }

            mIsConnect = result;
			mSteps.Add("Connection callback done. result:"+(result ? "true" : "false"));
			onConnected(result);
		}

		private void recvBack(IAsyncResult ar) {
			stateObject so = (stateObject)ar.AsyncState;
			try {
				if (mStop.WaitOne(0, false)) {
					return;
				}

				int readSize = so.mSocket.EndReceive(ar);
				if (readSize > 0) {
					// parse stream data
					if (mBuff.recv(so.mBuff, readSize)) {
						do {
							string data = mBuff.getStr();
							if (data != null) {
								onRecved(data);
							}
							else {
								Trace.WriteLine("clientImpl.recvBack. data is null.");
							}
						} while (mBuff.parse());
                    }

                    // get ready to receive again
                    so.mSocket.BeginReceive(so.mBuff, 0, so.BUFSIZE, 0, new AsyncCallback(recvBack), so);
                }
				else {
					// socket was closed by remote
					// need to release resources
					selfClose();

					onClosed(cliCloseType.serverClosed);
				}
			}
			catch(Exception e) {
				mSteps.Add(e.ToString());
				if (!mStop.WaitOne(0, false)) {
					selfClose();
					onException(cliFailType.socketException, e);
				}
				Trace.WriteLine(e);
			}
		}

		#region send data to server

		public bool writeUTF8(string data) {
			if (mIsConnect) {
				try {
                    UTF8Encoding uc = new UTF8Encoding(false);
					byte[] buff = uc.GetBytes(data);
					if (mSocket != null) {
						// socket is usable
						int len = buff.Length;
						byte[] lenbuff = BitConverter.GetBytes(len);
						if (BitConverter.IsLittleEndian) {
							Array.Reverse(lenbuff);
						}
                        
                        byte[] newBuff = new byte[buff.Length + lenbuff.Length];
                        Array.Copy(lenbuff, 0, newBuff, 0, lenbuff.Length);
                        Array.Copy(buff, 0, newBuff, lenbuff.Length, buff.Length);

						mSocket.BeginSend(newBuff, 0, newBuff.Length, 0, new AsyncCallback(endSended), mSocket);
						return true;
					}
					else {
						onException(cliFailType.socketNotInited, null);
					}
				}
				catch( Exception e ) {
					Trace.WriteLine(e);
					if (!mStop.WaitOne(0, false)) {
						selfClose();
						onException(cliFailType.sendingException, e);
					}
				}
			}
			return false;
		}

		private void endSended(IAsyncResult ar) {
			Socket client = (Socket)ar.AsyncState;
			try {
				client.EndSend(ar);
				onSended(cliFailType.success);
			}
			catch( Exception e ) {
				mErr = e;
				Trace.WriteLine(e);
				onException(cliFailType.sendedException, e);
			}
		}
		#endregion

		// getter
		public Exception getError() {
			return mErr;
		}
		public List<string> getSteps() {
			return mSteps;
		}

		#region event polymorphism

		protected virtual void onConnected(bool suc) {
		}
		protected virtual void onRecved(string data) {
		}
		protected virtual void onSended(cliFailType result) {
		}
		protected virtual void onClosed(cliCloseType close) {
		}

		protected virtual void onException(cliFailType reason, Exception e) {
		}
		#endregion
	}

	public class brClient : clientImpl {
		public delegate void onConn(bool suc);
		public delegate void onRecv(bn.srv.brData data);
		public delegate void onSend(bool suc);
		public delegate void onClose(cliCloseType close);
		public delegate void onError(cliFailType reason, Exception e);

		private onRecv mRecv = null;
		private onConn mConn = null;
		private onSend mSend = null;
		private onClose mClosed = null;
		private onError mError = null;

		public brClient(onRecv recv) {
			mRecv = recv;
		}
		public void setEvent(
				onConn conn
			,	onRecv recv
			,	onSend send
			,	onClose close
			,	onError error
			) {
			mConn = conn;
			mRecv = recv;
			mSend = send;
			mClosed = close;
			mError = error;
		}

		public void setRecv(onRecv recv) {
			mRecv = recv;
		}

		protected override void onConnected(bool suc) {
			if (mConn != null) mConn(suc);
		}

		// data received from server
		object mRecvLock = new object(), mSendLock = new object();
		protected override void onRecved(string data) {
            bn.srv.brData d = bn.srv.brData.desr(data);
            if (d != null)
            {
                lock (mRecvLock)
                {
                    if (mRecv != null)
                    {
                        mRecv(d);
                    }
                }
            }
            else
            {
                Debug.WriteLine("Fail to parse res. " + data);
            }
		}

		protected override void onSended(cliFailType result) {
			if (result == cliFailType.success) {
				lock(mSendLock) {
					if (mSend != null) {
						mSend(true);
					}
				}
			}
		}

		protected override void onClosed(cliCloseType close) {
			// close connection(timeout|server closed)
			if (mClosed != null) {
				mClosed(close);
			}
		}
		protected override void onException(cliFailType reason, Exception e) {
			if (mError != null) {
				mError(reason, e);
			}
		}

		// action method
		public bool send(bn.srv.bnData data) {
			if (data != null) {
				string s = data.ToString();
				return writeUTF8(s);
			}
			return false;
		}
	}
}
#endif
