/*
 * Reply to an order state change. The full constructor fills every field except mCcler, which
 * keeps its default value.
 */
using System;
using alrimex.com;

namespace bn.srv
{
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
}
