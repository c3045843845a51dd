namespace bn.srv{
using System;
using alrimex.util;
using alrimex.com;

[Serializable]
public class shgEstmOfc{
	public String mOfcSeq;		// 지사 시퀀스
	public String mOfcName;		// 지사 명
	public int mCashCall;	// 현금 손님 배달(업체 입금건)
	public int mCashPay;		// 현금 내 배달(지점 입금건)
	public int mPreCall;		// 선결제 손님 배달(업체 입금건)
	public int mPrePay;			// 선결제 내 배달(지사 입금건)

	public shgEstmOfc(){}
	public shgEstmOfc(String ofcSeq
			, String ofcName
			, int cashCall, int cashPay
			,int preCall, int prePay){
		mOfcSeq = ofcSeq;
		mOfcName = ofcName;
		mCashCall = cashCall;
		mCashPay = cashPay;
		mPreCall = preCall;
		mPrePay = prePay;
		}
	}
}
