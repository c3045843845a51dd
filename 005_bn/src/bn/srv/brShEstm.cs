/*
 * SHAREESTM reply holding lists of office and gs estimates. getGsEstmCount returns 0 for a null
 * list and otherwise sums getRowCount over the gs entries whose mOfcEstm is set, skipping the
 * rest.
 */
using System;
using System.Collections.Generic;

namespace bn.srv
{
	[Serializable]
	public class brShEstm : brData
	{
		public List<sheEstm> mOfcEstm;
		public List<shgEstm> mGsEstm;

		public brShEstm ()
		{
			dataType = bnType.SHAREESTM;
		}

		public int getGsEstmCount ()
		{
			if (mGsEstm == null) {
				return 0;
			}
			int count = 0;
			foreach (shgEstm e in mGsEstm) {
				if (e.mOfcEstm != null) {
					count += e.getRowCount ();
				}
			}
			return count;
		}
	}
}
