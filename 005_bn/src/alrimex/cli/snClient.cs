/*
 * Adapts the base client's connection callbacks into five optional delegates supplied by the
 * caller, turning each received string into an srData through srData.desr before handing it on.
 * The constructor registers only the receive handler; setEvent replaces all five at once, so
 * passing null for one of them clears it. Outgoing snData objects are sent as their ToString text
 * through writeUTF8, and a null object returns false without writing.
 */
using System;
using System.Diagnostics;
using sn.srv;

namespace alrimex.cli {
	public class snClient : clientImpl {
		public delegate void onClose(cliCloseType close);
		public delegate void onConn(bool suc);
		public delegate void onError(cliFailType reason, Exception e);
		public delegate void onRecv(srData data);
		public delegate void onSend(bool suc);

		private onRecv mRecv = null;
		private onConn mConn = null;
		private onSend mSend = null;
		private onClose mClosed = null;
		private onError mError = null;
		private object mRecvLock = new object();
		private object mSendLock = new object();

		public snClient(onRecv recv) {
			this.mRecv = recv;
		}

		public void setEvent(onConn conn, onRecv recv, onSend send, onClose close, onError error) {
			this.mConn = conn;
			this.mRecv = recv;
			this.mSend = send;
			this.mClosed = close;
			this.mError = error;
		}

		public void setRecv(onRecv recv) {
			this.mRecv = recv;
		}

		protected override void onConnected(bool suc) {
			if (mConn != null) {
				mConn(suc);
			}
		}

		protected override void onRecved(string data) {
			srData res = srData.desr(data);
			if (res != null) {
				// Receive callbacks run while holding mRecvLock, so two parsed messages are never
				// delivered to mRecv at the same time; a string that desr cannot parse is only
				// logged.
				lock (mRecvLock) {
					if (mRecv != null) {
						mRecv(res);
					}
				}
			} else {
				Debug.WriteLine("Fail to parse res. " + data);
			}
		}

		protected override void onSended(cliFailType result) {
			// Only successful sends reach mSend, and always with true; any other cliFailType
			// produces no callback here.
			if (result == cliFailType.success) {
				lock (mSendLock) {
					if (mSend != null) {
						mSend(true);
					}
				}
			}
		}

		protected override void onClosed(cliCloseType close) {
			if (mClosed != null) {
				mClosed(close);
			}
		}

		protected override void onException(cliFailType reason, Exception e) {
			if (mError != null) {
				mError(reason, e);
			}
		}

		public bool send(snData data) {
			if (data == null) return false;
			return writeUTF8(data.ToString());
		}
	}
}
