/*
 * STOREADDR message with two lists created at construction: store strings and storeAddr entries.
 * The two add overloads choose the list by argument type.
 */
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	public class bnStoreAddr : bnData
	{
		public List<string> mStore = new List<string> ();
		public List<storeAddr> mAddr = new List<storeAddr> ();

		public bnStoreAddr ()
		{
			dataType = bnType.STOREADDR;
		}

		public void add (string store)
		{
			mStore.Add (store);
		}

		public void add (storeAddr a)
		{
			mAddr.Add (a);
		}
	}
}
