/*
 * CRMSG message pairing an order number with one crMsg record.
 */
using System;
using alrimex.com;

namespace bn.srv
{
	[Serializable]
	public class brCrMsg : brData
	{
		public int mOrder;
		public crMsg mMsg;

		public brCrMsg ()
		{
			dataType = bnType.CRMSG;
		}

		public brCrMsg (int order, crMsg msg)
		{
			dataType = bnType.CRMSG;
			mOrder = order;
			mMsg = msg;
		}
	}
}
