using System;

namespace bn.srv {
//#region 선불 설정 변경 요청
	/// <summary>
	/// 선불 설정 변경 요청
	/// </summary>
	[Serializable]
	public class bnSetPpay : bnData {
		public string mStore;
		public string mBizId;
		public string mPapId;
		public string mKey;
		public string mValue;

		public bnSetPpay() : base() {
			this.dataType = bnType.PPAYSET;
		}
		/// <summary>
		/// Only one key and value pair is changed per message.
		/// </summary>
		public bnSetPpay(string store, string bizId, string papId, string key, string val) : base() {
			this.dataType = bnType.PPAYSET;
			this.mStore = store;
			this.mBizId = bizId;
			this.mPapId = papId;
			this.mKey = key;
			this.mValue = val;
		}
	}
//#endregion
}
