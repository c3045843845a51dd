using System;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 대행관계 확정 요청
	/// </summary>
	[Serializable]
	public class brShareFin : brData {

		/// <summary>
		/// 대행 시키는 사람 seq
		/// </summary>
		public string mFrom;
		public string mFromName;
		/// <summary>
		/// 대행 받는 사람 seq
		/// </summary>
		public string mTo;
		public string mToName;

		public brShareFin() : base() {
			this.dataType = bnType.SHAREFIN;
		}
		/// <summary>
		/// This constructor does not chain to base() explicitly, but the type code is still set.
		/// </summary>
		public brShareFin(string from, string fromName, string to, string toName) {
			this.dataType = bnType.SHAREFIN;
			this.mFrom = from;
			this.mFromName = fromName;
			this.mTo = to;
			this.mToName = toName;
		}

	}
}
