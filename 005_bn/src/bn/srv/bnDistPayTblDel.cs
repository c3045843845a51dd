/*
 * DISTPAYTBLDEL request carrying one table sequence number. The empty constructor leaves it at
 * zero.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnDistPayTblDel : bnData
	{
		public bnDistPayTblDel ()
		{
			dataType = bnType.DISTPAYTBLDEL;
		}

		public bnDistPayTblDel(int tblSeq)
		{
			dataType = bnType.DISTPAYTBLDEL;
			mSeq = tblSeq;
		}

		public int mSeq;
	}
}
