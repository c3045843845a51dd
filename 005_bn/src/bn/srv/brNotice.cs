/*
 * Notice list reply. add creates the list on first use, and next returns the items in order
 * through the private cursor mIdx.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
// plus ---------------

	[Serializable]
	public class brNotice : brData
	{
		public List<noticeItem> mList;
		public int mPage = 1;
		int mIdx = 0;
		public brNotice(int page) { dataType = bnType.NOTICE; mPage = page; }
		public void add(noticeItem n)
		{
			if (mList == null)
				mList = new List<noticeItem>();
			mList.Add(n);
		}
		public noticeItem next()
		{
			// Returns null once every item has been read; nothing resets mIdx, so the list can be
			// walked only once per instance.
			if (mList != null && mIdx < mList.Count)
				return mList[mIdx++];
			return null;
		}

		public brNotice() { dataType = bnType.NOTICE; }
	}
}
