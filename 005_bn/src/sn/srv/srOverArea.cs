/*
 * Message typed snType.OVERAREA whose overArea list is created only when add is first called.
 */
using System;
using System.Collections.Generic;
using alrimex.com;
using System.Xml.Serialization;

namespace sn.srv
{
	[Serializable]
	public class srOverArea : srData
	{
		public List<overArea>				mList;

		public srOverArea() {
			dataType = snType.OVERAREA;
		}

		public void add(overArea oa)
		{
			if (mList == null)
				mList = new List<overArea>();
			mList.Add(oa);
		}

		public bool hasItem()
		{
			// Returns false both when add was never called and the list is still null, and when
			// the list is empty.
			return mList != null && mList.Count > 0;
		}
	}
}
