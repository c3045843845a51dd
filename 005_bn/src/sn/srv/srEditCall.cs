/*
 * EDITCALL reply with a list of editItem entries. The list constructor keeps the caller's list
 * reference, while add creates a new list when none exists.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace sn.srv
{
	[Serializable]
	public class srEditCall : srData
	{
		public const int TYPE = 35;
		public List<editItem> mItems;

		public srEditCall()
		{
			dataType = snType.EDITCALL;
		}

		public srEditCall(List<editItem> itms)
		{
			dataType = snType.EDITCALL;
			mItems = itms;
		}

		public void add(editItem itm)
		{
			if(mItems == null)
			{
				mItems = new List<editItem>();
			}
			mItems.Add(itm);
		}
	}
}
