/*
 * ESTM3 reply built like brEstm, except that its gs and store lists hold estmInf3 rows while the
 * branch list still holds estmBrInf. Rows go in through the add methods and come out in order
 * through the next methods, which return null once a list is exhausted.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brEstm3 : brData
	{
		public string mStart;
		public string mEnd;
		public string mType;
		public List<estmInf3> mGsEstm = new List<estmInf3> ();
		public List<estmInf3> mStoreEstm = new List<estmInf3> ();
		public List<alrimex.com.estmBrInf> mBrEstm = new List<alrimex.com.estmBrInf> ();

		/// <summary>
		/// These are independent read positions for the three lists, so reading one list does not
		/// move the others.
		/// </summary>
		int mGsIdx = 0;
		int mStoreIdx = 0;
		int mBrIdx = 0;

		public brEstm3 ()
		{
			dataType = bnType.ESTM3;
		}

		public brEstm3 (string start, string end, string type)
		{
			dataType = bnType.ESTM3;
			mStart = start;
			mEnd = end;
			mType = type;
		}

		public brEstm3 (string type)
		{
			dataType = bnType.ESTM3;
			mType = type;
		}

		public void addGsEstm (estmInf3 e)
		{
			mGsEstm.Add (e);
		}

		public void addStoreEstm (estmInf3 e)
		{
			mStoreEstm.Add (e);
		}

		public void addBrEstm (estmBrInf e)
		{
			mBrEstm.Add (e);
		}

		public estmInf3 nextGsEstm ()
		{
			if (mGsEstm != null && mGsEstm.Count > mGsIdx) {
				return mGsEstm [mGsIdx++];
			}
			return null;
		}

		public estmInf3 nextStoreEstm ()
		{
			if (mStoreEstm != null && mStoreEstm.Count > mStoreIdx) {
				return mStoreEstm [mStoreIdx++];
			}
			return null;
		}

		public estmBrInf nextBrEstm ()
		{
			if (mBrEstm != null && mBrEstm.Count > mBrIdx) {
				return mBrEstm [mBrIdx++];
			}
			return null;
		}

		/// <summary>
		/// Rewinds all three lists at once. There is no way to rewind only one.
		/// </summary>
		public void reset ()
		{
			mBrIdx = mGsIdx = mStoreIdx = 0;
		}
	}
}
