/*
 * Message of type GSASSIGNCANCEL with result, sequence, carrier number, carrier name and message;
 * neither constructor sets mCrName.
 */
using alrimex.util;

namespace bn.srv
{
	public class brGsAssignCancel:brData
	{
        public bool mResult;
        public int mSeq;
        public int mCarrier;
        public string mCrName;
        public string mMsg;

        public brGsAssignCancel(bool suc, int seq, int carrier, string msg) : base()
		{
			dataType = bnType.GSASSIGNCANCEL;
			mResult = suc;
			mSeq = seq;
			mCarrier = carrier;
			mMsg = msg;
		}
        public brGsAssignCancel() { dataType = bnType.GSASSIGNCANCEL; }
	}
}
