using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using alrimex.com;
using alrimex.util;
using sn.srv;

namespace bn.srv
{
	//--------------------------------------------------------------   로컬 재정의

	[Serializable]
	public class lkiCashProc
	{
		public string Reg;
		public string StoreName;
		public string StoreSeq;
		public int Ord;
		public int Much;
		public string Cmt;

		public lkiCashProc() { }

		/// <summary>
		/// The parameter order (ord before much) differs from the assignment order; the values land
		/// in the matching fields.
		/// </summary>
		public lkiCashProc(string reg, string storeName, string storeSeq, int ord, int much, string cmt)
		{
			Reg = reg;
			StoreName = storeName;
			StoreSeq = storeSeq;
			Much = much;
			Cmt = cmt;
			Ord = ord;
		}
	}

	//--------------------------------------------------------------

	//--- 정산상세 아이템
	[Serializable]
	public class estmSalaryItem
	{
		public string mDate;
		public string mCat;
		public int mMuch;
		public string mCmt;

		public estmSalaryItem() { }

		public estmSalaryItem(string date, string cat, int much, string cmt){
			mDate = date;
			mCat = cat;
			mMuch = much;
			mCmt = cmt;
		}
	}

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

	[Serializable]
	public class brOrdState : brData
	{
		public bool mResult;
		public int mOrder;
		public int mAssign;
		public changeState mState;
		public bool mOnOff;
		public string mMsg;
		public string mTime;
		public entType mCcler;

		/// <summary>
		/// mCcler is left at its default here; only the other fields are set.
		/// </summary>
		public brOrdState(bool suc, int order, int assign, changeState state, bool onOff, string time, string msg)
		{
			dataType = bnType.ORDSTATE;
			mResult = suc;
			mOrder = order;
			mAssign = assign;
			mState = state;
			mMsg = msg;
			mTime = time;
			mOnOff = onOff;
		}

		public brOrdState()
		{
			dataType = bnType.ORDSTATE;
		}
	}

	[Serializable]
	public class brStoreReg : brData
	{
		public string						mRegNo;
		public string						mMsg;
		public bool							mModify;
		public bool							mResult = false;

		public brStoreReg(bool suc, string regNo, string msg, bool modify)
		{
			dataType = bnType.STOREREG;
			mResult = suc;
			mRegNo = regNo;
			mMsg = msg;
			mModify = modify;
		}

		public brStoreReg()
		{
			dataType = bnType.STOREREG;
		}
	}

	[Serializable]
	public class brGsReg : brData					// GS가 자가등록시
	{
		public string						mId;		// 등록요청한 아이디
		public string						mName;		// 실제 라이더 이름
		public string						mRegNo;		// 신고번호
		public string						mMsg;		// 오류 또는 제한메시지 
		public bool							mModify;	// 수정인가
		public bool							mResult = false;// 성공 여부

		public brGsReg(bool suc, string regNo, string msg, string tryId, string name, bool modify)
		{
			dataType = bnType.GSREG;
			mResult = suc;
			mId = tryId;
			mName = name;
			mRegNo = regNo;
			mMsg = msg;
			mModify = modify;
		}

		public brGsReg()
		{
			dataType = bnType.GSREG;
		}
	}

	/// <summary>
	/// mData stays null until the first add(), so callers should check with hasData() and not read
	/// mData directly.
	/// </summary>
	[Serializable]
	public class brEstmOrdlist : brData
	{
		public string mType;
		public List<ordInf> mData;
		public int mGs;
		public string mStore;

		public brEstmOrdlist() 
		{
			dataType = bnType.ESTMORDLIST;
		}

		public brEstmOrdlist(string type, int gs)
		{
			dataType = bnType.ESTMORDLIST;
			mType = type;
			mGs = gs;
			// Only one of mGs and mStore is meaningful; the other is reset to null or 0 according
			// to mType.
			mStore = null;
		}

		public brEstmOrdlist(string type, string store)
		{
			dataType = bnType.ESTMORDLIST;
			mType = type;
			mStore = store;
			mGs = 0;
		}

		public void add(ordInf o)
		{
			if (mData == null)
				mData = new List<ordInf>();
			mData.Add(o);
		}

		public bool hasData()
		{
			return mData != null && mData.Count > 0;
		}
	}

	//리스트에서 지역검색
	[Serializable]
	public class bnZipSearch2 : bnData
	{
		public string						mKwd;

		public bnZipSearch2() { dataType = bnType.ZIPSEARCH2; }
		public bnZipSearch2(string keyword) { dataType = bnType.ZIPSEARCH2; mKwd = keyword; }
	}

	//--- 주문리스트
	[Serializable]
	public class bnOrdList : bnData
	{
		public int							mCpp;
		public int							mPage = 1;
		public searchInf					mSk = new searchInf();

		public bnOrdList() { dataType = bnType.ORDLIST; }

		/// <summary>
		/// mColOrd is not declared here and is assumed to be initialized by bnData before this
		/// constructor runs.
		/// </summary>
		public bnOrdList(int page, int cpp, 
			string skAgent, string skStart, string skEnd, 
			string skStore, bool isPtStore, bool isOurStore, 
			string skCarrier, bool isPtCarrier, bool isOurCarrier, 
			ordState skState, string col, string dir)
		{
			dataType = bnType.ORDLIST;
			mPage = page;
			mCpp = cpp;
			mSk.mSkAgent = skAgent;
			mSk.mSkStartDate = skStart;
			mSk.mSkEndDate = skEnd;
			mSk.mSkStore = skStore;
			mSk.mSkCarrier = skCarrier;
			mSk.mSkState = skState;
			mColOrd.mCol = col;
			mColOrd.mDir = dir;

			// check pt list
			mSk.mIsPtCarrier = isPtCarrier;
			mSk.mIsPtStore = isPtStore;

			// check our list
			mSk.mIsOurCarrier = isOurCarrier;
			mSk.mIsOurStore = isOurStore;
		}

		public void setOrder(string col, string dir)
		{
			mColOrd.mCol = col;
			mColOrd.mDir = dir;
		}
	}

	[Serializable]
	public class bnOverArea : bnData
	{
		public int							mSeq;
		public string						mName;
		public bool							mUpdate = false;
		public List<overArea>				mItems = new List<overArea>();

		public bnOverArea() { dataType = bnType.OVERAREA; }

		public bnOverArea(bool update) { 
			dataType = bnType.OVERAREA; 
			mUpdate = update;
		}

		public void add(overArea item)
		{
			mItems.Add(item);
		}
	}

	/// <summary>
	/// mType is "GS" or "STORE" and tells which of mGs or mStore applies.
	/// </summary>
	[Serializable]
	public class bnEstmOrdlist : bnData                    // GS나 STORE의 금일/금주/금월 정산건
	{
		public string mType;						// GS or STORE
		/// <summary>
		/// The app sends the same day as both start and end; other callers may send a range.
		/// </summary>
		public string mStart;						// centry에서 YYYYMMDD 시작하여 
		public string mEnd;							// 끝을 잡을 수 있도록 수정(실제 앱에서는 시작과 끝값이 동일)
		public int mGs;
		public string mStore;

		public bnEstmOrdlist() { dataType = bnType.ESTMORDLIST; }
		public bnEstmOrdlist(string start, string end, int gs)
		{
			dataType = bnType.ESTMORDLIST;
			mType = "GS";
			mStart = start;
			mEnd = end;
			mGs = gs;
			mStore = null;
		}

		public bnEstmOrdlist(string start, string end, string store)
		{
			dataType = bnType.ESTMORDLIST;
			mType = "STORE";
			mStart = start;
			mEnd = end;
			mGs = 0;
			mStore = store;
		}
	}

// plus ---------------

	[Serializable]
	public class brNotice : brData
	{
		/// <summary>
		/// mIdx is private and not serialized, so a deserialized copy reads from the start; it is
		/// never reset.
		/// </summary>
		public List<noticeItem> mList;
		public int mPage = 1;
		int mIdx = 0;
		public brNotice(int page) { dataType = bnType.NOTICE; mPage = page; }
		public void add(noticeItem n)
		{
			if (mList == null)
				mList = new List<noticeItem>();
			mList.Add(n);
		}
		public noticeItem next()
		{
			if (mList != null && mIdx < mList.Count)
				return mList[mIdx++];
			return null;
		}

		public brNotice() { dataType = bnType.NOTICE; }
	}

	[Serializable]
	public class bnStoreArea : bnData
	{
		public string						mStore;
		public List<string>					mItems = new List<string>();

		public bnStoreArea() { dataType = bnType.STOREAREA; }

		public bnStoreArea(string store) { dataType = bnType.STOREAREA; mStore = store;}

		public void add(string addr) { mItems.Add(addr); }
	}

	[Serializable]
	public class bnStoreAddrDel : bnData
	{
		public bool							mStoreAddr = false;
		public List<string>					mSeq = new List<string>();

		public bnStoreAddrDel() { dataType = bnType.STOREADDRDEL; }

		public bnStoreAddrDel(bool storeAddr) { dataType = bnType.STOREADDRDEL; mStoreAddr = storeAddr; }

		/// <summary>
		/// Sequence numbers are sent as strings.
		/// </summary>
		public void add(int seq) { mSeq.Add(seq.ToString()); }
	}

	[Serializable]
	public class bnAlive : bnData
	{
		public int							mKey;

		public bnAlive() { dataType = bnType.ALIVE; }

		public bnAlive(int key) {
			dataType = bnType.ALIVE;
			mKey = key;
		}
	}
}
