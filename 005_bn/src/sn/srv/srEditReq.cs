/*
 * Serializable srData message carrying a success flag, a message, a new ordInf and an order
 * sequence number; both constructors tag it as snType.EDITREQ.
 */
using System;
using alrimex.com;
namespace sn.srv{
	[Serializable]public class srEditReq:srData{
		public const int TYPE = 37;
		public bool mSuc;
		public string mMsg;
		public ordInf mNew;
		public int mOrdSeq;
        public srEditReq(){
            dataType = snType.EDITREQ;
        }
        public srEditReq(bool suc, string msg, ordInf o, int ordSeq){
            dataType = snType.EDITREQ;
            mSuc = suc;
            mMsg = msg;
            mNew = o;
            mOrdSeq = ordSeq;
        }
	}
}
