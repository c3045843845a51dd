/*
 * Serializable table with a seq, a name, a list of overArea entries and a type string. When it is
 * built from an overAreaTbl, it takes that table's list reference, so adds made through either
 * object reach the same list, and it sets the type to "A". add creates the list on first use.
 */
using System;
using System.Collections.Generic;
using alrimex.com;

namespace alrimex.com
{
	[Serializable]
	public class overAreaTbl2
	{
		public overAreaTbl2 ()
		{
		}

		public overAreaTbl2 (overAreaTbl tbl)
		{
			this.mSeq = tbl.mSeq;
			this.mName = tbl.mName;
			this.mPayList = tbl.mPayList;
			this.mType = "A";
		}

		public overAreaTbl2 (int seq, string name, string type)
		{
			this.mSeq = seq;
			this.mName = name;
			mType = type;
			this.mPayList = new List<overArea> ();
		}

		public void add (overArea item)
		{
			if (mPayList == null) {
				mPayList = new List<overArea> ();
			}
			mPayList.Add (item);
		}

		public int mSeq;
		public string mName;
		public List<overArea> mPayList;
		public string mType;
	}
}
