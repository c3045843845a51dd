/*
 * Message tagged bnType.ADDRREG by both constructors, carrying a result flag, address, pay amount,
 * modify flag, sequence and text message.
 */
namespace bn.srv {
using alrimex.com;
using System;

[Serializable]
public class brAddrReg : brData {
	public bool mResult;
	public String mAddr;
	public int mPay;
	public bool mModify;
	public int mSeq;
	public String mMsg;

	public brAddrReg(bool suc, String addr, int pay,bool modify,int seq, String msg){
		dataType=bnType.ADDRREG;
		mResult=suc;
		mAddr=addr;
		mPay=pay;
		mModify=modify;
		mSeq=seq;
		mMsg=msg;
		}
	public brAddrReg(){ dataType=bnType.ADDRREG; } //for Serialization.
	}
}
