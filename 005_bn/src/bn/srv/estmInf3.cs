/*
 * Serializable row of estimate figures for one entry, with ints for counts and money and longs for
 * the cr totals. The constructor fills sixteen fields. mCharge, mDayPay, mCollect, mCashCollect,
 * mFirm and mRemain stay 0 unless they are set directly. Some parameters map to differently named
 * fields: preMoney to mPrepay, payOnly to mCrPay, and cashIn, cashOut and charge to the
 * mCrExpCashIn, mCrExpCashOut and mCrCharge fields.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class estmInf3
	{
		public int mSeqNo = 0;
		public string mSeqSo = null;
		public string mId = null;
		public string mName = null;
		public int mTotal = 0;
		public int mAssign = 0;
		public int mCancel = 0;
		public int mMoney = 0;
		public int mPrepay = 0;
		public long mCrExp = 0;
		public long mCrPay = 0;
		public long mCrExpCashIn = 0;
		public long mCrExpCashOut = 0;
		public long mCrCharge = 0;
		public int mUseCall = 0;
		public int mCallLimit = 0;
		public int mCharge = 0;
		public int mDayPay = 0;
		public int mCollect = 0;
		public int mCashCollect = 0;
		public int mFirm = 0;
		public int mRemain = 0;

		public estmInf3 ()
		{
		}

		public estmInf3 (int seqNo, string seqSo, string id, string name, int total, int assign, int cancel, int money, int preMoney, long crExp, int usedCall, int limitCall, long payOnly, long cashIn, long cashOut, long charge)
		{
			mSeqNo = seqNo;
			mSeqSo = seqSo;
			mId = id;
			mName = name;
			mTotal = total;
			mAssign = assign;
			mCancel = cancel;
			mMoney = money;
			mPrepay = preMoney;
			mCrExp = crExp;
			mUseCall = usedCall;
			mCallLimit = limitCall;
			mCrPay = payOnly;
			mCrExpCashIn = cashIn;
			mCrExpCashOut = cashOut;
			mCrCharge = charge;
		}
	}
}
