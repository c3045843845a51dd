/*
 * Password change message; the constructor stores pw in Pw and chrPw in ChrPw under bnType.PW.
 */
using System;
using System.Xml.Serialization;

namespace bn.srv {
	/// <summary>
	/// 비밀번호 변경 요청
	/// </summary>
	[Serializable]
	public class bnPw : bnData {
		public string Pw;
		public string ChrPw;

		public bnPw() : base() {
			this.dataType = bnType.PW;
		}
		public bnPw(string pw, string chrPw) : base() {
			this.dataType = bnType.PW;
			this.Pw = pw;
			this.ChrPw = chrPw;
		}
	}
}
