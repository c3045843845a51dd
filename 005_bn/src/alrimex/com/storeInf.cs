namespace alrimex.com{
using System;
using System.Xml.Serialization;

[Serializable]
public class storeInf{
	public String mSeq;
	public String mId;
	public String mPw;
	public String mName;
	public String mAddr;
	public String mTel;
	public String mHp;
	/// <summary>
	/// The remaining cancel count; 1 means one more cancel is allowed.
	/// </summary>
	public int mRemain;          // 취소 가능 여부. 1이면 한 번 취소 가능
	public String mReg;
	public bool mEnable;        // 주문 받는치.  현재 오픈중인가.
	public bool mCard;
	public String mReceipt;       // 4대보험 준수 가맹으로 세금계산서 발행 가능. O-가능. X-불가.
	public bool mNight;        // 심야 영업 유무?
	public String mPapId;         // With PAPYLESS database
	public String mBizId;         // With PAPYLESS database

	public bool mPrePay;    // It needs deposit before sending Orders
	public int mCookTime;    // 음식 조리 시간
	public String mGpsAddr1;
	public String mGpsAddr2;
	public double mLon;	// Store's position for using GPS
	public double mLat;	// Store's position for using GPS
	public int mLimit;  // 배달 가능 최대 건수
	public bool mNoOver;      // 관외 배달 가능 여부
	public int mFixPay;    // 고정 배달비. 0 - Disable.
	public String mMemo;
	public int mPayTbl;     // 결제 테이블 : 0 - list, 1 - default pay
	public String mPayTblName;
	public officeState mDelayState;
	public int mDelay;    // 지연 레벨 정보.
	public int mDayCatch;	// 일 매출 조건.
	public int mGsFee;    // GS fee 값.
	public int mAddPay;	// 추가 배달비 지급 조건.
	public bool mSharable;
	public int mShareDayCount; // 몇 번 이상 불가능
	public int mShareStart;  // 시작 시
	public int mShareEnd;  // 종료 시
	public int mSalePay; // 할인 배달비. 0 - Disable.
	public String mPayer; // 배달비 지급 대상. 없으면 고객.
	public int mDayLimit; // 하루 배달비 리미트
	public int mDayPay; // 하루 배달비 총합.
	public cardInfo mCardInfo;
	public int mOverArea;	// 업체 추가 수수료 지역.
	public int mOverDist; // 업체 추가 지역 반경.
	public String mHowDist;	// 추가 배달비 계산 방법. 
							// Distance - 업체 위치 거리(반경)에 의한 추가.
							// Route - 지형(도로명, 주소 등)에 의한 추가.
	public cardInfo mCadInfo;
	public String mOfcName; // 소속되어 있는 지사.
	public String mOfcSeq; // 소속되어 있는 지사.

	// Stuff for owners.
	public String mFailReg;	// 배달 실패 등록. null-등록 없음.
	public int mFailPay;


	public storeInf(){}
	public storeInf(String seq,String id,String name,String addr,String tel,String hp
			,int remain,String reg,bool prePay
			,int cookTime,String gpsAddr1,String gpsAddr2,double lon, double lat
			,int limit,bool noOver
			,int fixPay,String memo,int payTbl,String payTblName
			,officeState delayState,int delay,int dayCatch
			,int gsFee,int addPay
			,bool sharable,int shareDay,int shareStart,int shareEnd
			,int salePay, String payer, int dayLimit, int dayPay
			,cardInfo ci, int overArea, int overDist, String howDist
			,cardInfo cardinfo, String ofcName, String ofcSeq
			, String failReg, int failPay){
		mId=id;
		mSeq=seq;
		mName=name;
		mAddr=addr;
		mTel=tel;
		mHp=hp;
		mRemain=remain;
		mReg=reg;

		mPrePay=prePay;
		mCookTime=cookTime;
		mGpsAddr1=gpsAddr1;
		mGpsAddr2=gpsAddr2;
		mLon=lon;
		mLat=lat;
		mLimit=limit;
		mNoOver=noOver;
		mFixPay=fixPay;
		mMemo=memo;
		mPayTbl=payTbl;
		mPayTblName=payTblName;
		mDelayState = delayState;
		mDelay=delay;
		mDayCatch=dayCatch;
		mGsFee=gsFee;
		mAddPay=addPay;
		mSharable=sharable;
		mShareDayCount=shareDay;
		mShareStart=shareStart;
		mShareEnd=shareEnd;
		mSalePay=salePay;
		mPayer=payer;
		mDayLimit=dayLimit;
		mDayPay = dayPay;
		mCardInfo=ci;
		mOverArea=overArea;
		mOverDist = overDist;
		mHowDist=howDist;
		mCadInfo=cardinfo;
		mOfcName=ofcName;
		mOfcSeq = ofcSeq;
		mFailReg=failReg;
		mFailPay=failPay;
		}

	/// <summary>
	/// True only when this store has a non-empty office sequence that differs from the given one; a
	/// store with no office is never treated as belonging to another office.
	/// </summary>
	public Boolean isOtherOfc(String ofcSeq){
		if(mOfcSeq!=null && mOfcSeq.Length > 0 && mOfcSeq != ofcSeq ) return true; 
		return false;
		}
	}
}
