/*
 * Serializable settlement totals for one entry, with every field defaulting to 0 or null. The
 * constructor's parameters follow a different order from the fields. usedCall and limitCall come
 * before payOnly, cashIn, cashOut and charge, and those four go to mCrPay, mCrExpCashIn,
 * mCrExpCashOut and mCrCharge.
 */
using System;

namespace alrimex.com
{
	[Serializable]
	public class estmInf
	{
		public int							mSeqNo = 0;
		public string						mSeqSo = null;
		public string						mId = null;
		public string						mName = null;
		public int							mTotal = 0;
		public int							mAssign = 0;
		public int							mCancel = 0;
		public int							mMoney = 0;
		public int							mPrepay = 0;
		public long							mCrExp = 0L;

		/// <summary>
		/// Filled from the constructor's payOnly argument.
		/// </summary>
		public long							mCrPay = 0L;
		public long							mCrExpCashIn = 0L;
		public long							mCrExpCashOut = 0L;
		public long							mCrCharge = 0L;

		public int							mUseCall = 0;
		public int							mCallLimit = 0;

		public estmInf() { }
		public estmInf(int seqNo, string seqSo, string id, string name, int total, int assign, int cancel,
			int money, int prePay, long crExp, int usedCall, int limitCall,
			long payOnly, long cashIn, long cashOut, long charge)
		{
			mSeqNo = seqNo;
			mSeqSo = seqSo;
			mId = id;
			mName = name;
			mTotal = total;
			mAssign = assign;
			mCancel = cancel;
			mMoney = money;
			mPrepay = prePay;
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
