/*
 * EDITCALL request holding a list of editItem entries. The list stays null until add creates it on
 * first use.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnEditCall : bnData
	{
		public List<editItem> mItems;

		public bnEditCall ()
		{
			dataType = bnType.EDITCALL;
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
