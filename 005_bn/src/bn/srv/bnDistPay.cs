/*
 * A request carrying a sequence, a name, an update flag and a list of distPay items. Every
 * constructor sets bnType.DISTPAY, and getType reads code 1065 into this class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

//
using alrimex.com;
//
namespace bn.srv {
	//
	[Serializable]
	public class bnDistPay:bnData {
		//
		public int mSeq;
		//
		public string mName;
		//
		public bool mUpdate = false;
		//
		public List<distPay> mItems = new List< alrimex.com.distPay>();

		//
		public bnDistPay() {
			dataType = bnType.DISTPAY;
		}
		//
		public bnDistPay(int seq,string name) { 
			dataType = bnType.DISTPAY;
			mSeq = seq;
			mName = name;
		}
		public bnDistPay(bool update) {
			dataType = bnType.DISTPAY;
			mUpdate = update;
		}

		//
		public void add(distPay item) {
			// mItems starts as an empty list, so add needs no null check.
			this.mItems.Add(item);
		}
	}
}
