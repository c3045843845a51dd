using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace bn.srv {
//#region 배정
	[Serializable]
	public class brSu : brData {
		/// <summary>
		/// The defaults mean that an instance created without arguments reads as a failure with no
		/// ids.
		/// </summary>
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

//#region 신규 주문 받기
	/// <summary>
	/// 주문 입력 후에 서버와 통신할때 다음 형태로 통신한다.
	/// 상점 배정 번호가 -1 이면 사업소에 보내야 한다.
	/// </summary>
	public class brNew : brData { 
		/// <summary>
		/// The summary comment says an order whose store assignment number is -1 has to be sent to
		/// the agency.
		/// </summary>
		public ordInf mOrder;
		 
		public brNew(ordInf newOrd) : base() {
			this.dataType = bnType.NEW;
			this.mOrder = newOrd;
		}
		public brNew() : base() {
			this.dataType = bnType.NEW;
		}
	}
//#endregion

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

//#region 사업소 운행 정책
	/// <summary>
	/// 사업소 운행 정책 요청과 변경등의 요청
	/// </summary>
	[Serializable]
	public class bnPolicy : bnData {
		/// <summary>
		/// mAgentPay and mCrpay are not set by either constructor, so they stay 0 unless assigned
		/// directly.
		/// </summary>
		public int mStart;
		public int mEnd;
		public int mNight;
		public int mAgentPay;
		public int mCrpay;
		public int mDefDlPay;
		/// <summary>
		/// The over-pay fields and night pay default to off and zero, so a bare instance carries no
		/// surcharge.
		/// </summary>
		public bool mIsOverPay = false;
		public int mOverPay = 0;
		public int mOverPayPs = 0;
		public int mNightPay = 0;

		public bnPolicy() : base() {
			this.dataType = bnType.POLICY;
		}

		/// <summary>
		/// The order of the parameters differs from the order of the fields: nightPay comes before
		/// overPayPs.
		/// </summary>
		public bnPolicy(int start, int end, int night, int
		 dlPay, bool isOverPay, int overPay, int nightPay, int overPayPs) : base() {
			this.dataType = bnType.POLICY;
			this.mStart = start;
			this.mEnd = end;
			this.mNight = night;
			this.mDefDlPay = dlPay;
			this.mIsOverPay = isOverPay;
			this.mOverPay = overPay;
			this.mNightPay = nightPay;
			this.mOverPayPs = overPayPs;
		}
	}
//#endregion
}
