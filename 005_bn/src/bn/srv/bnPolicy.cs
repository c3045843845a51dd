/*
 * Carries an office's operating policy: hours, night setting and pay amounts, all tagged as
 * POLICY.
 */
using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;

namespace bn.srv {
//#region 사업소 운행 정책
	/// <summary>
	/// 사업소 운행 정책 요청과 변경등의 요청
	/// </summary>
	[Serializable]
	public class bnPolicy : bnData {
		public int mStart;
		public int mEnd;
		public int mNight;
		public int mAgentPay;
		public int mCrpay;
		public int mDefDlPay;
		public bool mIsOverPay = false;
		public int mOverPay = 0;
		public int mOverPayPs = 0;
		public int mNightPay = 0;

		public bnPolicy() : base() {
			this.dataType = bnType.POLICY;
		}

		/// <summary>
		/// dlPay goes to mDefDlPay, and nightPay comes before overPayPs; mAgentPay and mCrpay are
		/// not set here and stay 0.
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
