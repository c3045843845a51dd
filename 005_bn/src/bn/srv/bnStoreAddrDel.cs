/*
 * Request to delete saved addresses by their sequence numbers, which are kept as strings;
 * mStoreAddr is false unless given.
 */
using System;
using System.Collections.Generic;

namespace bn.srv
{
	[Serializable]
	public class bnStoreAddrDel : bnData
	{
		public bool							mStoreAddr = false;
		public List<string>					mSeq = new List<string>();

		public bnStoreAddrDel() { dataType = bnType.STOREADDRDEL; }

		public bnStoreAddrDel(bool storeAddr) { dataType = bnType.STOREADDRDEL; mStoreAddr = storeAddr; }

		/// <summary>
		/// add(42) stores "42"; repeated numbers are kept.
		/// </summary>
		public void add(int seq) { mSeq.Add(seq.ToString()); }
	}
}
