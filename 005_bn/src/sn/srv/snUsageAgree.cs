using System.Xml.Serialization;

namespace sn.srv {
	/// <summary>
	/// 약관동의 여부
	/// </summary>
	public class snUsageAgree:snData {

		/// <summary>
		/// 사업자 번호
		/// </summary>
		public string mBizNo;
		/// <summary>
		/// 사업자 대표자명
		/// </summary>
		public string mBizCeo;
		/// <summary>
		/// 사업장명
		/// </summary>
		public string mBizName;
		/// <summary>
		/// 동의여부 (동의 또는 미동의)
		/// </summary>
		public string mAgree;

		public snUsageAgree() : base() {
			this.dataType = snType.USAGEAGREE;
		}
		/// <summary>
		/// The arguments come in the order number, name, CEO, but the name and CEO are stored in
		/// different field orders, so callers must match the parameter names.
		/// </summary>
		public snUsageAgree(string bizNo, string bizName, string bizCeo, string agree) : base() {
			this.dataType = snType.USAGEAGREE;
			this.mBizNo = bizNo;
			this.mBizCeo = bizCeo;
			this.mBizName = bizName;
			// mAgree is free text, not a bool, so the receiver has to compare the exact wording.
			this.mAgree = agree;
		}
	}
}
