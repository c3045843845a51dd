/*
 * SETBIZ reply naming a store id with a result flag. The flag defaults to true when the empty
 * constructor is used.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class brSetBizInfo : brData
	{
		public brSetBizInfo ()
		{
			dataType = bnType.SETBIZ;
		}

		public brSetBizInfo (string storeId, bool result)
		{
			dataType = bnType.SETBIZ;
			this.mStore = storeId;
			this.mResult = result;
		}

		public string mStore;
		public bool mResult = true;
	}
}
