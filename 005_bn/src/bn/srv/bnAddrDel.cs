using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace bn.srv {
//#region 고객 삭제 요청
	/// <summary>
	/// 고객 정보 삭제요청
	/// </summary>
	[Serializable]
	public class bnAddrDel : bnData {
		public string mStore;
		/// <summary>
		/// When true, the deletion targets the store's own addresses.
		/// </summary>
		public bool mStoreAddr = false;
		/// <summary>
		/// Order numbers are kept as strings, so add converts each int with ToString.
		/// </summary>
		public List<string> mSeq = new List<string>();
		public bnAddrDel() : base() {
			this.dataType = bnType.ADDRDEL;
		}

		public void add(int seq) {
			this.mSeq.Add(seq.ToString());
		}
	}
//#endregion
}
