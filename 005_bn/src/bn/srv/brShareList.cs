/*
 * SHARELIST message holding a start and end string, an mGs number and an office sequence; the
 * constructor never sets mList, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using alrimex.com;

namespace bn.srv {
	/// <summary>
	/// 대행 범위
	/// </summary>
	[Serializable]
	public class brShareList : brData {
		public string mStart;
		public string mEnd;
		public int mGs;
		public string mOfc;
		public List<ordInf> mList;

		public brShareList() : base() {
			this.dataType = bnType.SHARELIST;
		}
		public brShareList(string start, string end, int gs, string ofcSeq) : base() {
			this.dataType = bnType.SHARELIST;
			this.mStart = start;
			this.mEnd = end;
			this.mGs = gs;
			this.mOfc = ofcSeq;
		}

	}
}
