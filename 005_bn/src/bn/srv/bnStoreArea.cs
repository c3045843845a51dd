/*
 * Request for a store's areas: it names the store and collects the area strings in the order they
 * are added.
 */
using System;
using System.Collections.Generic;

namespace bn.srv
{
	[Serializable]
	public class bnStoreArea : bnData
	{
		public string						mStore;
		public List<string>					mItems = new List<string>();

		public bnStoreArea() { dataType = bnType.STOREAREA; }

		public bnStoreArea(string store) { dataType = bnType.STOREAREA; mStore = store;}

		public void add(string addr) { mItems.Add(addr); }
	}
}
