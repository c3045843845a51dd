/*
 * GSCHANGE request carrying a seq, an order number, and from and to numbers with their names. The
 * constructor's order argument is stored in mOrd.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class bnGsChange : bnData
	{
		public int mSeq;
		public int mOrd;
		public int mFrom;
		public string mFromName;
		public int mTo;
		public string mToName;

		public bnGsChange ()
		{
			dataType = bnType.GSCHANGE;
		}

		public bnGsChange (int seq, int order, int from, string fromName, int to, string toName)
		{
			dataType = bnType.GSCHANGE;
			mSeq = seq;
			mFrom = from;
			mTo = to;
			mFromName = fromName;
			mToName = toName;
			mOrd = order;
		}
	}
}
