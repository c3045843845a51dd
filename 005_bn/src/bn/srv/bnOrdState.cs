/*
 * ORDSTATE message pairing an order number and an assign number with a changeState value.
 */
using alrimex.com;

namespace bn.srv
{
	public class bnOrdState : bnData
	{
		public int mOrder;
		public int mAssign;
		public changeState mState;

		public bnOrdState ()
		{
			dataType = bnType.ORDSTATE;
		}

		public bnOrdState (int order, int assign, changeState state)
		{
			dataType = bnType.ORDSTATE;
			mOrder = order;
			mAssign = assign;
			mState = state;
		}
	}
}
