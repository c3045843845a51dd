using System;
using alrimex.com;

namespace bn.srv
{
	/// <summary>
	/// Prepay request; dataType is 1089 for the summary-only overload and 1090 otherwise.
	/// </summary>
	[Serializable]
	public class bnEstmPrepay : bnData
	{
		public bnEstmPrepay ()
		{
			dataType = bnType.ESTMPREPAY;
		}

		public bnEstmPrepay (bool isSummary)
		{
			dataType = bnType.ESTMSALARY;
			mIsSummary = isSummary;
		}
		
		/// <summary>
		/// The store filter in mStore narrows the result to one store.
		/// </summary>
		public bnEstmPrepay (string start, string end, bool isSummary, bool chargeOnly, string store)
		{
			dataType = bnType.ESTMPREPAY;
			mStart = start;
			mEnd = end;
			mChargeOnly = chargeOnly;
			mIsSummary = isSummary;
			mStore = store;
		}
		/// <summary>
		/// 선불총액을 조회하기 위한 요청
		/// </summary>
		/// <param name="start">조회 시작일</param>
		/// <param name="end">조회 종료일</param>
		/// <param name="allCharge">true : 전체 충전, false : 결제까지 하여 충전금으로 표시</param>
		public bnEstmPrepay (string start, string end, bool allCharge)
		{
			// This overload always sets chargeOnly, clears summary and store, and only then
			// applies allCharge.
			dataType = bnType.ESTMPREPAY;
			mStart = start;
			mEnd = end;
			mChargeOnly = true;
			mIsSummary = false;
			mStore = null;
			mAllCharge = allCharge;
		}

		public string mStart;
		public string mEnd;
		public bool mChargeOnly;
		public bool mIsSummary;
		public string mStore;
		public bool mAllCharge;
	}
}
