/*
 * STORELIST request for one page of results. It carries a page number, a count per page and a ppay
 * flag, and the constructor writes the sort column and direction into the inherited mColOrd.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnStoreList : bnData
	{
		public bnStoreList ()
		{
			dataType = bnType.STORELIST;
		}

		public bnStoreList(int page, int cpp, bool ppay, string ordCol, string ordDir)
		{
			dataType = bnType.STORELIST;
			this.mPage = page;
			this.mCpp = cpp;
			this.mColOrd.mCol = ordCol;
			this.mColOrd.mDir = ordDir;
			this.mPpay = ppay;
		}

		public int mPage;
		public int mCpp;
		public bool mPpay;
	}
}
