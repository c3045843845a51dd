/*
 * Serializable brData message typed bnType.SU with a result flag, a sequence and an id; the empty
 * constructor leaves these at false, null and null.
 */
using System;

namespace bn.srv {
//#region 배정
	[Serializable]
	public class brSu : brData {
		public bool mResult = false;
		public string mSeq = null;
		public string mId = null;

		public brSu(bool suc, string seq, string id) : base() {
			this.dataType = bnType.SU;
			this.mResult = suc;
			this.mSeq = seq;
			this.mId = id;
		}
		public brSu() : base() {
			this.dataType = bnType.SU;
		}
	} 
//#endregion
}
