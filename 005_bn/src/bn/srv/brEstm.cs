/*
 * ESTM reply carrying start, end and type strings and three row lists: two of estmInf and one of
 * estmBrInf. Producers append rows with the add methods. Consumers read each list in order through
 * its next method, which returns null at the end, and reset rewinds all three cursors together.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brEstm : brData
	{
		public brEstm ()
		{
			dataType = bnType.ESTM;
		}

		public brEstm (string start, string end, string type)
		{
			dataType = bnType.ESTM;
			mStart = start;
			mEnd = end;
			mType = type;
		}

		public brEstm (string type)
		{
			dataType = bnType.ESTM;
			mType = type;
		}

		public string mStart;
		public string mEnd;
		public string mType;
		public List<estmInf> mGsEstm = new List<estmInf> ();
		public List<estmInf> mStoreEstm = new List<estmInf> ();
		public List<estmBrInf> mBrEstm = new List<estmBrInf> ();

		/// <summary>
		/// Each cursor counts the rows its next method has handed out. For a list of 3, next
		/// returns rows 0, 1 and 2, then null until reset.
		/// </summary>
		int mGsIdx = 0;
		int mStoreIdx = 0;
		int mBrIdx = 0;

		public void addGsEstm (estmInf e)
		{
			mGsEstm.Add (e);
		}

		public void addStoreEstm (estmInf e)
		{
			mStoreEstm.Add (e);
		}

		public void addBrEstm (estmBrInf e)
		{
			mBrEstm.Add (e);
		}

		public estmInf nextGsEstm ()
		{
			// The null check covers a list that a caller has replaced with null.
			if (mGsEstm != null && mGsEstm.Count > mGsIdx) {
				return mGsEstm [mGsIdx++];
			}
			return null;
		}

		public estmInf nextStoreEstm ()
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

		public void reset ()
		{
			mBrIdx = mGsIdx = mStoreIdx = 0;
		}
	}
}
