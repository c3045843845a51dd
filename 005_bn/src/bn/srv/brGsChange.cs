/*
 * GSCHANGE reply carrying a result flag, a seq, from and to numbers with their names, a message
 * and an office seq string. Unlike bnGsChange, it carries no order number.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class brGsChange : brData
	{
		public bool mResult;
		public int mSeq;
		public int mFrom;
		public string mFromName;
		public int mTo;
		public string mToName;
		public string mMsg;
		public string mOfcSeq;

		public brGsChange (bool suc, int seq, int from, string fromName, int to, string toName, string msg, string ofcSeq)
		{
			dataType = bnType.GSCHANGE;
			mResult = suc;
			mSeq = seq;
			mFrom = from;
			mTo = to;
			mMsg = msg;
			mFromName = fromName;
			mToName = toName;
			mOfcSeq = ofcSeq;
		}

		public brGsChange ()
		{
			dataType = bnType.GSCHANGE;
		}
	}
}
