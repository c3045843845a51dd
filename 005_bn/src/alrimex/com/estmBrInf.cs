/*
 * Holds one serializable record with a registration string, two integer amounts, a comment and a
 * manager string, set by the five-argument constructor.
 */
using System;
using alrimex.cli;
namespace alrimex.com
{
	//견적서 송부 은행정보.
	[Serializable]public class estmBrInf{
        public string mReg;//은행+계좌.
		public int mMoney;
		public int mRmn;//remained money.
		public string mCmt;
		public string mMngr;
		public estmBrInf(){}
		public estmBrInf(string reg, int money, int remain, string cmt, string mngr){
			mReg = reg;
			mMoney = money;
			mRmn = remain;
			mCmt = cmt;
			mMngr = mngr;
		}
	}
}
