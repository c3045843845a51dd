/*
 * Config reply typed snType.CFG with a cursor over Items: add appends, next returns the items in
 * order and then null, and rewind starts again.
 */
using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	[Serializable]
	public class srCfg : srData
	{
		public const int TYPE = 25;
		int Idx = 0;
		public List<cfgItem>				Items = new List<cfgItem>();

		public srCfg() { dataType = snType.CFG; }

		public void add(cfgItem item) {
			Items.Add(item);
		}

		public cfgItem next() {
			// A null list or a cursor at the end gives null, and Idx advances only when an item is
			// returned.
			if (Items != null && Idx < Items.Count)
				return Items[Idx++];
			return null;
		}

		public void rewind() {
			Idx = 0;
		}
	}
}
