/*
 * Edit request carrying a start and an end string; both constructors tag it with bnType.EDITREQ.
 */
using System;
using System.Xml.Serialization;

namespace bn.srv {
	[Serializable]
	public class bnEditReq : bnData {
		public string mStart;
		public string mEnd;

		public bnEditReq() : base() {
			this.dataType = bnType.EDITREQ;
		}
		public bnEditReq(string start, string end) : base() {
			this.dataType = bnType.EDITREQ;
			this.mStart = start;
			this.mEnd = end;
		}
	}
}
