/*
 * A request for entries between start and end strings for one store, with mChargeOnly. Note that
 * the constructor takes store before start and end.
 */
using System;

namespace bn.srv {
	[Serializable]
	public class bnPrepayList : bnData {
			public string mStart;
			public string mEnd;
			public string mStore;
      public bool mChargeOnly;
			
			//
			public bnPrepayList() {
				dataType = bnType.PREPAYLIST;
			}
			//
			public bnPrepayList(string store, string start, string end,bool chargeOnly) {
				dataType = bnType.PREPAYLIST;
        mStart = start;
        mEnd = end;
        mStore = store;
        mChargeOnly = chargeOnly;
			}
	}
}                
