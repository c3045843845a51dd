/*
 * ORDLIST reply holding ordInf rows that next returns in order, with null past the end. reset
 * rewinds the cursor to the first row.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srOrdList : srData
	{
		public const int TYPE = 7;
		/// <summary>
		/// Because the cursor is NonSerialized, a freshly deserialized instance gets the default 0
		/// and reads from the first order.
		/// </summary>
		[NonSerialized]
		int mOrdIdx = 0;

		public List<ordInf> mOrd = null;

		public srOrdList ()
		{
			dataType = snType.ORDLIST;
		}

		public ordInf next ()
		{
			if (mOrd != null && mOrd.Count> mOrdIdx) {
				return mOrd [mOrdIdx++];
			}
			return null;
		}

		public void reset ()
		{
			mOrdIdx = 0;
		}
	}
}
