/*
 * STOREAREA reply with two store address strings and two lists, gpsAddr items and distPay entries,
 * each filled through its own add method. Both lists are created by initializers, so add never
 * finds null unless a caller replaces a list.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srStoreArea : srData
	{
		public string mStoreAddr1;
		public string mStoreAddr2;
		public List<gpsAddr> mItems = new List<gpsAddr> ();
		public List<distPay> mPays = new List<distPay>();

		public srStoreArea ()
		{
			dataType = snType.STOREAREA;
		}

		public srStoreArea (string storeAddr, string storeaddr2)
		{
			dataType = snType.STOREAREA;
			mStoreAddr1 = storeAddr;
			mStoreAddr2 = storeaddr2;
		}

		public void add (gpsAddr addr)
		{
			mItems.Add (addr);
		}
		public void addPay(distPay pay)
		{
			mPays.Add(pay);
		}
	}
}
