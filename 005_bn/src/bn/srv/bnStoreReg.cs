/*
 * Store registration message under bnType.STOREREG whose long constructor copies each argument
 * into the matching public field without checking it. The parameterless constructor leaves every
 * field at its default value, for callers that fill fields one by one.
 */
using System;
using System.Xml.Serialization;
using alrimex.util;
using alrimex.com;

 namespace bn.srv {
//#region 상점 등록 요청
	/// <summary>
	/// 상점 등록, 상점정보 변경, 상점삭제 요청
	/// </summary>
	[Serializable]
	public class bnStoreReg : bnData { 
		public string mName;
		public string mId;
		public string mPw;
		public string mTel;
		public string mHp;
		public string mAddr;
		public string mCat;
		public string mRegNo;
		public bool mModify;
		public string mReceipt;
		public bool mNight;
		public bool mCard;
		public bool mDefAddr;
		public bool mPrePay;
		public int mCookTime;
		public string mGpsAddr1;
		public string mGpsAddr2;
		/// <summary>
		/// Longitude comes before latitude both here and in the constructor, so callers must pass
		/// lon first.
		/// </summary>
		public double mLon;
		public double mLat;
		public int mLimit;
		public bool mNoOver;
		public int mFixPay;
		public string mMemo;
		public int mPayTbl;
		public officeState mDelayState;
		public int mDelay;
		public int mDayCatch;
		public int mGsFee;
		public int mAddPay;
		public bool mSharable;
		public int mShareDayCount;
		public int mShareStart;
		public int mShareEnd;
		public int mSalePay;
		public string mPayer;
		public int mDayLimit;
		public int mDayPay;

		public int mOverArea;
		public int mOverDist;
		public string mHowDist;

		public string mFailReg;
		public int mFailPay;

		public bnStoreReg() : base() {
			this.dataType = bnType.STOREREG;
		}

		/// <summary>
		/// Parameter order differs from field order: id and pw come before name, and modify follows
		/// card. Many neighbouring arguments share a type, such as the bools night, card, modify,
		/// addDefAddr and prePay or the ints shareDayCount through salePay, so a swapped pair still
		/// compiles and silently lands in the wrong fields.
		/// </summary>
		public bnStoreReg(string id, string pw, string name, string tel, string
		hp, string addr, string cat, string regNo, string receipt, bool night, bool
		card, bool modify, bool addDefAddr, bool prePay, int cookTime, string gpsAddr1,
			string gpsAddr2, double lon, double lat, int limit, bool noOver, int fixPay, string
			memo, int payTbl, officeState delayState, int delay, int dayCatch, int gsFee, int addPay,
			bool sharable, int shareDayCount, int shareStart, int shareEnd, int salePay, string payer,
			int dayLimit, int dayPay,
			int overArea, int overDist, string howDist,
			 string failReg, int failPay
) : base() {
			this.dataType = bnType.STOREREG;
			this.mId = id;
			this.mPw = pw;
			this.mName = name;
			this.mTel = tel;
			this.mHp = hp;
			this.mAddr = addr;
			this.mCat = cat;
			this.mRegNo = regNo;
			this.mReceipt = receipt;
			this.mNight = night;
			this.mCard = card;
			this.mModify = modify;
			// The addDefAddr argument is stored in mDefAddr.
			this.mDefAddr = addDefAddr;
			this.mPrePay = prePay;
			this.mCookTime = cookTime;
			this.mGpsAddr1 = gpsAddr1;
			this.mGpsAddr2 = gpsAddr2;
			this.mLon = lon;
			this.mLat = lat;
			this.mLimit = limit;
			this.mNoOver = noOver;
			this.mFixPay = fixPay;
			this.mMemo = memo;
			this.mPayTbl = payTbl;
			this.mDelayState = delayState;
			this.mDelay = delay;
			this.mDayCatch = dayCatch;
			this.mGsFee = gsFee;
			this.mAddPay = addPay;
			this.mSharable = sharable;
			this.mShareDayCount = shareDayCount;
			this.mShareStart = shareStart;
			this.mShareEnd = shareEnd;
			this.mSalePay = salePay;
			this.mPayer = payer;
			this.mDayLimit = dayLimit;
			this.mDayPay = dayPay;
			this.mOverArea = overArea;
			this.mOverDist = overDist;
			this.mHowDist = howDist;
			this.mFailReg = failReg;
			this.mFailPay = failPay;

		}
		 
	}
//#endregion
 }
