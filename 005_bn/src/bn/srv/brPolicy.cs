/*
 * Message tagged POLICY that carries start, end and night values, delay state, over and night pay,
 * a password, and a call-stop flag with its message.
 */
namespace bn.srv{
using System;

[Serializable]
public class brPolicy : brData {
	public int mStart;
	public int mEnd;
	public int mNight;
	public int mDefDlPay;
	public alrimex.com.officeState mOfcState;
	public int mOfcDelay;		 // 지사 배달 지연 설정
	public String mChrPw;
	public bool mCallStop;
	public String mCallStopMsg;
	public bool mIsOverPay=false;
	public int mOverPay=0;
	public int mOverPayPs=0;
	public int mNightPay=0;	// 야간 추가 배달비.

	/// <summary>
	/// Parameter order differs from field order: overPayPs comes last, after callStopMsg. mDefDlPay
	/// is never set here and stays 0.
	/// </summary>
	public brPolicy(int start, int end, int night, alrimex.com.officeState stat, int ofcDelay, bool isOverpay, int overPay, int nightPay, String chrPw, bool callStop, String callStopMsg, int overPayPs){
		dataType=bnType.POLICY;
		mStart=start; mEnd=end; mNight=night;
		mOfcState=stat;
		mOfcDelay=ofcDelay;
		mIsOverPay = isOverpay; mOverPay = overPay;
		mNightPay=nightPay;
		mChrPw=chrPw;
		mCallStop=callStop;
		mCallStopMsg=callStopMsg;
		mOverPayPs=overPayPs;
		}
	public brPolicy(){
		dataType=bnType.POLICY;
		}
	}
}
