/*
 * ESTMPREPAY message with a date range, two flags and two result lists; addSummary fills
 * mSummaryData and add fills mData.
 */
using System;
using System.Net.Sockets;
using alrimex.util;
using alrimex.com;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace bn.srv {
	[Serializable]
	public class brEstmPrepay : brData {
		public string mStart;
		public string mEnd;
		public List<estmPrepaySummary> mSummaryData;
		public List<estmPrepayItem> mData;
		public bool mIsSummary;
		public bool mChargeOnly;
		
		public brEstmPrepay() : base() {
			this.dataType = bnType.ESTMPREPAY;
		}

		public brEstmPrepay(bool isSummary, bool chargeOnly) : base() {
			this.dataType = bnType.ESTMPREPAY;
			this.mIsSummary = isSummary;
			this.mChargeOnly = chargeOnly;
		}

		/// <summary>
		/// Each list is created only on its first add, so a message with no rows of one kind keeps
		/// that list null rather than empty.
		/// </summary>
		public void addSummary(estmPrepaySummary i) {
			if (mSummaryData == null) {
				mSummaryData = new List<estmPrepaySummary>();
			}
			mSummaryData.Add(i);
		}

		public void add(estmPrepayItem o) {
			if (mData == null) {
				mData = new List<estmPrepayItem>();
			}
			mData.Add(o);
		}
	}
}
