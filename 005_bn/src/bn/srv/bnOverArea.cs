/*
 * Over-area request: mItems starts empty and add appends without checking for duplicates; mUpdate
 * is false unless set through the constructor.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class bnOverArea : bnData
	{
		public int							mSeq;
		public string						mName;
		public bool							mUpdate = false;
		public List<overArea>				mItems = new List<overArea>();

		public bnOverArea() { dataType = bnType.OVERAREA; }

		public bnOverArea(bool update) { 
			dataType = bnType.OVERAREA; 
			mUpdate = update;
		}

		public void add(overArea item)
		{
			mItems.Add(item);
		}
	}
}
