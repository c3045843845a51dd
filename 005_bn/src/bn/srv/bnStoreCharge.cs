/*
 * STCHARGE request carrying a store id, an amount and a comment. The amount is a long, so it can
 * exceed int range.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnStoreCharge : bnData
	{
		public bnStoreCharge ()
		{
			dataType = bnType.STCHARGE;
		}

		public bnStoreCharge (string storeId, long money, string comment)
		{
			dataType = bnType.STCHARGE;
			mId = storeId;
			mMoney = money;
			mComment = comment;
		}

		public string mId;
		public long mMoney;
		public string mComment;
	}
}
