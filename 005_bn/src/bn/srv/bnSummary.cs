using System;
using alrimex.com;

namespace bn.srv {
//#region 통계 리스트 받기 
	/// <summary>
	/// 검색조건과 일치하는지 확인을 요청 하거나  리스트 결과 받기
	/// </summary>
	[Serializable]
	public class bnSummary : bnData { 
		/// <summary>
		/// Created up front so the constructor can fill the search fields without a null check.
		/// </summary>
		public searchInf mSk = new searchInf();

		public bnSummary() : base() {
			this.dataType = bnType.SUMMARY;
		}
		public bnSummary(string skAgent, string skStart, string skEnd,  string skStore, string skCarrier, ordState state) : base() {
			this.dataType = bnType.SUMMARY;
			this.mSk.mSkAgent = skAgent;
			this.mSk.mSkStartDate = skStart;
			this.mSk.mSkEndDate = skEnd;
			this.mSk.mSkStore = skStore;
			this.mSk.mSkCarrier = skCarrier;
			this.mSk.mSkState = state;
		}
	}
//#endregion
}
