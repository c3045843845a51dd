/*
 * ORDLIST reply carrying a page of ordInf rows, the page number (default 1), the total count and
 * the searchInf used. add creates the list on first use. next walks the list once and returns null
 * at the end, and reset rewinds it.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brOrdList : brData
	{
		public brOrdList ()
		{
			dataType = bnType.ORDLIST;
		}

		public List<ordInf> mOrd;
		public int mPage = 1;
		public int mTotal = 0;

		public searchInf mSk;
		/// <summary>
		/// This read cursor belongs to next and reset only. add does not touch it.
		/// </summary>
		int mAddrIdx = 0;


		public brOrdList (int page, int total, searchInf sk)
		{
			dataType = bnType.ORDLIST;
			mPage = page;
			mTotal = total;
			mSk = sk;
		}

		public void add (ordInf o)
		{
			if (mOrd == null) {
				mOrd = new List<ordInf> ();
			}
			mOrd.Add (o);
		}

		public ordInf next ()
		{
			if (mOrd != null && mOrd.Count > mAddrIdx) {
				return mOrd [mAddrIdx++];
			} else {
				return null;
			}
		}

		public void reset ()
		{
			mAddrIdx = 0;
		}
	}
}
