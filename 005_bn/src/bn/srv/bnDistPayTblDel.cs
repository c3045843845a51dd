using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Request deleting the distance pay table with sequence mSeq.
	/// </summary>
	[Serializable]
	public class bnDistPayTblDel : bnData
	{
		public bnDistPayTblDel ()
		{
			dataType = 1074;
		}

		public bnDistPayTblDel(int tblSeq)
		{
			dataType = 1074;
			mSeq = tblSeq;
		}

		public int mSeq;
	}
}
