/*
 * Message of type STORECARRIER naming a store, with flags for deleting all and requesting the
 * list, and carrier numbers added one at a time.
 */
using System;
using System.Collections.Generic;

namespace bn.srv
{
	[Serializable]
	public class bnStoreCarrier:bnData
	{
		public string Store;
		public bool DelAll;
		public List<int> Carrier = new List<int>();
		public bool ReqList;

		public bnStoreCarrier(string store, bool delAll, bool reqList ) : base()
		{
			dataType = bnType.STORECARRIER;
			Store = store;
			DelAll = delAll;
			ReqList = reqList;
		}
        public bnStoreCarrier() { dataType = bnType.STORECARRIER; }

		/// <summary>
		/// Appends without checking for duplicates.
		/// </summary>
		public void add(int gs)
		{
            Carrier.Add(gs);
		}
	}
}
