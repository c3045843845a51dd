/*
 * CASHPROC message with order and mCrSeq numbers, mMuch, a type, an allow flag and a source;
 * constructor arguments run ordSeq, type, much, crSeq, which differs from the field order.
 */
using System;
using System.Xml.Serialization;

namespace sn.srv {
	[Serializable]
	public class snCashProcAnswer : snData {
		public int mOrd;
		public int mMuch;
		public int mCrSeq;
		public string mType;
		public bool mAllow;
		public string mSource;
		public snCashProcAnswer() : base() {
			this.dataType = snType.CASHPROC;
		}
		public snCashProcAnswer(int ordSeq, string type, int much, int crSeq, bool allow, string source ) : base() {
			this.dataType = snType.CASHPROC;
			this.mOrd = ordSeq;
			this.mMuch = much;
			this.mCrSeq = crSeq;
			this.mType = type;
			this.mAllow = allow;
			this.mSource = source;
		}
	}
}
