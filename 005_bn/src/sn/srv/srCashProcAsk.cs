using System;

namespace sn.srv
{
	/// <summary>
	/// The server asks the store to allow a cash transfer (code 41); the store answers with
	/// snCashProcAnswer carrying the same values.
	/// </summary>
	[Serializable]
	public class srCashProcAsk : srData
	{
		public int mOrd;
		public string mType;
		public int mMuch;
		public int mCrSeq;
		public string mSource;

		public srCashProcAsk()
		{
			dataType = snType.CASHPROCASK;
		}
		public srCashProcAsk(int ordSeq, string type, int much, int crSeq, string source)
		{
			dataType = snType.CASHPROCASK;
			mOrd = ordSeq;
			mType = type;
			mMuch = much;
			mCrSeq = crSeq;
			mSource = source;
		}
	}
}
