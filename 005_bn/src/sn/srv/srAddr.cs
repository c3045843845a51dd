/*
 * ADDR reply holding the search text and a list of addrInf results. add creates the list on first
 * use. next returns entries in order and null past the end, and reset moves the cursor back to the
 * first entry.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srAddr : srData
	{
		public srAddr (string search)
		{
			dataType = snType.ADDR;
			mSearch = search;
		}

		public List<addrInf> mAddr;
		public string mSearch = null;

		int mAddrIdx = 0;

		public void add (addrInf addr)
		{
			if (mAddr == null) {
				mAddr = new List<addrInf> ();
			}
			mAddr.Add (addr);
		}

		public addrInf next ()
		{
			if (mAddr != null && mAddr.Count > mAddrIdx) {
				return mAddr [mAddrIdx++];
			} else {
				return null;
			}
		}

		public void reset ()
		{
			mAddrIdx = 0;
		}
		public srAddr()
		{
			dataType = snType.ADDR;
		}
	}
}
