/*
 * Message of type GSCHARGE reporting a charge against an id, with an integer amount, a success
 * flag and a message.
 */
using System;

using alrimex.util;

namespace bn.srv
{
	[Serializable]
	public class brGsCharge : brData
	{
		public string mId;
		public int mMoney;
		public bool mResult;
		public string mMsg;
		public brGsCharge(string gsId, int money, bool suc, string msg):base()
		{
			dataType = bnType.GSCHARGE;
			mId = gsId;
			mMoney = money;
			mResult = suc;
			mMsg = msg;
		}
        public brGsCharge() { dataType = bnType.GSCHARGE; }
	}
}
