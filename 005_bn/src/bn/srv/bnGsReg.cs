/*
 * GSREG request carrying every field of one registration record in a single constructor call. The
 * long constructor takes its arguments in a different order from the fields: id comes before pw
 * and name, and callDelay, callShow and dayCall come before callExpPs. Callers must therefore
 * follow the parameter list, not the field layout.
 */
using System;

namespace bn.srv
{
	[Serializable]
	public class bnGsReg : bnData
	{
		public string mName;
		public string mId;
		public string mPw;
		public string mTel;
		public string mHp;
		public int mCallExp;
		public string mRegNo;
		public bool mEnable;
		public bool mModify;
		public int mCallExpPs;
		public int mDayExp;
		public int mDayExpPs;
		public string mMemo;
		public int mAsLimit;
		public bool mNoFling;
		public bool mSharable;
		public int mShareDayCount;
		public int mShareStart;
		public int mShareEnd;
		/// <summary>
		/// These three counters are set to zero explicitly. The other numbers and flags get the
		/// same default from the language.
		/// </summary>
		public int mCallDelay = 0;
		public int mCallShow = 0;
		public int mDayCall = 0;

		public bnGsReg ()
		{
			dataType = bnType.GSREG;
		}

		public bnGsReg (string id, string pw, string name, string hp, string tel, int callExp, string regNo, bool enable, bool modify, int callDelay, int callShow, int dayCall, int callExpPs, int dayExp, int dayExpPs, int asLimit, string memo, bool noFling, bool sharable, int shareDayCount, int shareStart, int shareEnd)
		{
			dataType = bnType.GSREG;
			mId = id;
			mPw = pw;
			mName = name;
			mHp = hp;
			mTel = tel;
			mRegNo = regNo;
			mModify = modify;
			mCallExp = callExp;
			mEnable = enable;
			mCallDelay = callDelay;
			mCallShow = callShow;
			mDayCall = dayCall;
			mCallExpPs = callExpPs;
			mDayExp = dayExp;
			mDayExpPs = dayExpPs;
			mMemo = memo;
			mAsLimit = asLimit;
			mNoFling = noFling;
			mSharable = sharable;
			mShareDayCount = shareDayCount;
			mShareStart = shareStart;
			mShareEnd = shareEnd;
		}
	}
}
