/*
 * One row with a date string, a name, an integer mMuch and a comment, set all at once by the
 * four-argument constructor.
 */
using System;
using System.Xml.Serialization;
using alrimex.util;

namespace bn.srv {
	[Serializable]
	public class estmPrepayItem {
		public string mDate;
		public string mName;
		public int mMuch;
		public string mCmt;
		public estmPrepayItem() {
		}
		public estmPrepayItem(string date, string name, int much, string cmt) {
			this.mDate = date;
			this.mName = name;
			this.mMuch = much;
			this.mCmt = cmt;
		}
	}
}
