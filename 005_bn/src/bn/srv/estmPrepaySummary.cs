/*
 * Serializable settlement detail item holding a name, a sequence, an amount and a prepay flag; the
 * constructor stores its remain argument in mMuch.
 */
using System;

namespace bn.srv
{
	//--- 정산상세 아이템
	[Serializable]
	public class estmPrepaySummary
	{
		public string mName;
		public string mSeq;
		public int mMuch;
		public bool mIsPrepay;

		public estmPrepaySummary() { }

		public estmPrepaySummary(string name, string seq, int remain, bool isPrepay) {
			mName = name;
			mSeq = seq;
			mMuch = remain;
			mIsPrepay = isPrepay;
		}
	}
}
