using System;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 대행 관계 확정 보내기
	/// </summary>
	[Serializable]
	public class brAllowShare:brData {

		/// <summary>
		/// 대행 요청 타입
		/// </summary>
		public alrimex.com.shareType mType;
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
		/// <summary>
		/// 수락/거부 시 true/false
		/// </summary>
		public bool mAllow;
		/// <summary>
		/// 요청 사유
		/// </summary>
		public string mMsg;

		public brAllowShare() : base() {
			this.dataType = bnType.ALLOWSHARE;
		}

		/// <summary>
		/// mAllow is true when the request is accepted and false when it is refused; mMsg holds the
		/// reason.
		/// </summary>
		public brAllowShare(alrimex.com.shareType type, string from, string fromName, string to, string toName, bool allow, string msg) {
			this.dataType = bnType.ALLOWSHARE;
			this.mType = type;
			this.mFrom = from;
			this.mFromName = fromName;
			this.mTo = to;
			this.mToName = toName;
			this.mAllow = allow;
			this.mMsg = msg;
		}
	}
}
