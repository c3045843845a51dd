/*
 * Reply carrying settlement orders. Each constructor sets either the GS number or the store and
 * clears the other one.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brEstmOrdlist : brData
	{
		public string mType;
		public List<ordInf> mData;
		public int mGs;
		public string mStore;

		public brEstmOrdlist() 
		{
			dataType = bnType.ESTMORDLIST;
		}

		public brEstmOrdlist(string type, int gs)
		{
			dataType = bnType.ESTMORDLIST;
			mType = type;
			mGs = gs;
			mStore = null;
		}

		public brEstmOrdlist(string type, string store)
		{
			dataType = bnType.ESTMORDLIST;
			mType = type;
			mStore = store;
			mGs = 0;
		}

		public void add(ordInf o)
		{
			// The list is created on the first add, so a reply with no orders keeps mData null;
			// hasData covers both null and empty.
			if (mData == null)
				mData = new List<ordInf>();
			mData.Add(o);
		}

		public bool hasData()
		{
			return mData != null && mData.Count > 0;
		}
	}
}
