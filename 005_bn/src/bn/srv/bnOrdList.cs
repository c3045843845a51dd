/*
 * Order list request holding a page number, a page size and a searchInf filter. The full
 * constructor copies the search terms into mSk and the sort column and direction into mColOrd,
 * which the class inherits. setOrder changes only the sort settings and leaves the filter alone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using alrimex.com;
using alrimex.util;
using sn.srv;

namespace bn.srv
{
	//--- 주문리스트
	[Serializable]
	public class bnOrdList : bnData
	{
		public int							mCpp;
		/// <summary>
		/// Pages start at 1; mCpp stays 0 unless the full constructor sets it.
		/// </summary>
		public int							mPage = 1;
		/// <summary>
		/// Each instance gets its own filter object, so the constructor can fill it directly.
		/// </summary>
		public searchInf					mSk = new searchInf();

		public bnOrdList() { dataType = bnType.ORDLIST; }

		public bnOrdList(int page, int cpp, 
			string skAgent, string skStart, string skEnd, 
			string skStore, bool isPtStore, bool isOurStore, 
			string skCarrier, bool isPtCarrier, bool isOurCarrier, 
			ordState skState, string col, string dir)
		{
			dataType = bnType.ORDLIST;
			mPage = page;
			mCpp = cpp;
			mSk.mSkAgent = skAgent;
			mSk.mSkStartDate = skStart;
			mSk.mSkEndDate = skEnd;
			mSk.mSkStore = skStore;
			mSk.mSkCarrier = skCarrier;
			mSk.mSkState = skState;
			mColOrd.mCol = col;
			mColOrd.mDir = dir;

			// check pt list
			mSk.mIsPtCarrier = isPtCarrier;
			mSk.mIsPtStore = isPtStore;

			// check our list
			mSk.mIsOurCarrier = isOurCarrier;
			mSk.mIsOurStore = isOurStore;
		}

		public void setOrder(string col, string dir)
		{
			mColOrd.mCol = col;
			mColOrd.mDir = dir;
		}
	}
}
