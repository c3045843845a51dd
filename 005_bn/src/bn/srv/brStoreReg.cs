/*
 * Serializable brData message typed bnType.STOREREG that holds a success flag, a registration
 * number, a message and a modify flag.
 */
using System;

namespace bn.srv
{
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
}
