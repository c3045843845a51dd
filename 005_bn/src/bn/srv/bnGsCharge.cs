/*
 * A request holding an id, an integer amount and an optional comment. Each constructor sets
 * bnType.GSCHARGE, and the two-argument form leaves mComment null.
 */
using System;

namespace bn.srv {
	[Serializable]
	public class bnGsCharge:bnData {

		//
		public String mId;
		//
		public int mMoney;
		//
		public String mComment;
		
		//
		public bnGsCharge() {
			// Code 1011, which the type table maps back to this class.
			dataType = bnType.GSCHARGE;
		}

		//
		public bnGsCharge(String gsId, int money) {
			dataType = bnType.GSCHARGE;
			mId = gsId;
			mMoney = money;
		}
		//
		public bnGsCharge(String gsId, int money,String comment) {
			dataType = bnType.GSCHARGE;
			mId = gsId;
			mMoney = money;
			mComment = comment;
		}
	}
}                
